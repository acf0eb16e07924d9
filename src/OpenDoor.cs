/*
 * Starts the door on Shut. A press of e, joystick button 0 or mouse 0 inside the trigger opens it
 * with a sound, and leaving plays Close.
 */
using UnityEngine;

[System.Serializable]
public class OpenDoor : MonoBehaviour
{
	public Animation anim;
	public AudioClip soundOpen;
	public AudioClip soundClose;
	public Renderer idea;
	
	public virtual void Start ()
	{
		anim = GetComponent<Animation>();
		anim.Play("Shut");
	}
	
	public virtual void OnTriggerStay ()
	{
		if ((Input.GetKeyDown("e")||(Input.GetKeyDown("joystick button 0")||Input.GetKeyDown("mouse 0"))))
		{
			if (!anim.IsPlaying("Open"))
			{
				AudioSource.PlayClipAtPoint(soundOpen, transform.position);
				anim = GetComponent<Animation>();
				anim.Play("Open");
			}
		}
		idea.enabled=true;
	}
	
	public virtual void OnTriggerExit ()
	{
		// These IsPlaying checks keep a running clip, and its sound, from being restarted.
		if (!anim.IsPlaying("Close"))
		{
			AudioSource.PlayClipAtPoint(soundClose, transform.position);
			anim = GetComponent<Animation>();
			anim.Play("Close");
		}
		idea.enabled=false;
	}
	
	public virtual void OnCollisionEnter ()
	{
		if (!anim.IsPlaying("Open"))
		{
			AudioSource.PlayClipAtPoint(soundOpen, transform.position);
			anim = GetComponent<Animation>();
			anim.Play("Open");
		}
		// The close sound plays on every collision, even when Open was already running and no new
		// clip started.
		AudioSource.PlayClipAtPoint(soundClose, transform.position);
	}
	
	public virtual void Main ()
	{
	}
}
