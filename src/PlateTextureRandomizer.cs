using UnityEngine;

[System.Serializable]
public class PlateTextureRandomizer : MonoBehaviour
{
	public virtual void Start ()
	{
		// Loads every Texture2D under a Resources/Plates folder, which must hold at least one
		// texture.
		object[] textures = Resources.LoadAll("Plates", typeof(Texture2D));
		// Integer Random.Range excludes its upper bound, so every index from 0 to Length-1 can be
		// picked.
		object tmp_0 = textures[Random.Range(0, ((System.Array) textures).Length)];
		if (!(tmp_0 is Texture2D)) tmp_0 = Boo.Lang.Runtime.RuntimeServices.Coerce(tmp_0, typeof(Texture2D));
		Texture2D randomTexture = (Texture2D) tmp_0;
		GetComponent<Renderer>().material.mainTexture = randomTexture;
	}
	public virtual void Main ()
	{
	}
}
