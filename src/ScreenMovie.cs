/*
 * Puts the movie texture on this renderer's material and starts it playing at startup.
 */
using UnityEngine;

[System.Serializable]
public class ScreenMovie : MonoBehaviour
{
	public MovieTexture movTexture;
	
	public virtual void Start ()
	{
		GetComponent<Renderer>().material.mainTexture=movTexture;
		movTexture.Play();
	}
	
	public virtual void Main ()
	{
	}
}
