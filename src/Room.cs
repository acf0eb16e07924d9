/*
 * Hides the room object at start and shows it only while a collider stays inside this trigger.
 */
using UnityEngine;

[System.Serializable]
public class Room : MonoBehaviour
{
	public GameObject room;

	public virtual void Start ()
	{
		room.SetActive(false);
	}
	
	public virtual void OnTriggerStay ()
	{
		room.SetActive(true);
	}
	
	public virtual void OnTriggerExit ()
	{
		room.SetActive(false);
	}
	
	public virtual void Main ()
	{
	}
}
