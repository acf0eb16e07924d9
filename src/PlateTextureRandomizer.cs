/*
 * Loads every Texture2D in a Plates resources folder and puts one chosen at random on this
 * renderer's material.
 */
using UnityEngine;

[System.Serializable]
public class PlateTextureRandomizer : MonoBehaviour
{
	public virtual void Start ()
	{
		object[] textures = Resources.LoadAll("Plates", typeof(Texture2D));
		Texture2D randomTexture = (Texture2D) textures[Random.Range(0, textures.Length)];
		GetComponent<Renderer>().material.mainTexture = randomTexture;
	}
	public virtual void Main ()
	{
	}
}
