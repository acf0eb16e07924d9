/*
 * Scrolls the main texture sideways over time, since the offset is Time.time times scrollSpeed,
 * e.g. 4 seconds at 0.5 gives 2.0.
 */
using UnityEngine;

[System.Serializable]
public class UVMove : MonoBehaviour
{
	public float scrollSpeed = 0.5f;
	public Renderer rend;
	
	public virtual void Start ()
	{
		rend = GetComponent<Renderer>();
	}
	
	public virtual void Update ()
	{
		float offset = (Time.time * scrollSpeed);
		rend.material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
	}
	
	public virtual void Main ()
	{
	}
}
