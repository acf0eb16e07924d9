/*
 * Shows the idea renderer while something stays in the trigger and hides it on exit; pressing e,
 * joystick button 0 or mouse 0 inside plays the On clip with its sound.
 */
using UnityEngine;

[System.Serializable]
public class ActionButton : MonoBehaviour
{
	public Animation anim;
	public AudioClip soundAction;
	public AudioClip soundAdvice;
	public Renderer idea;
	
	public virtual void Start ()
	{
		idea.enabled=false;
	}
	
	public virtual void OnTriggerStay ()
	{
		if ((Input.GetKeyDown("e")||(Input.GetKeyDown("joystick button 0")||Input.GetKeyDown("mouse 0"))))
		{
			// Pressing again while On is running neither restarts the clip nor repeats the sound.
			if (!anim.IsPlaying("On"))
			{
				AudioSource.PlayClipAtPoint(soundAction, transform.position);
				anim = GetComponent<Animation>();
				anim.Play("On");
			}
		}
		idea.enabled=true;
	}
	
	public virtual void OnTriggerExit ()
	{
		idea.enabled=false;
	}
	
	public virtual void OnTriggerEnter ()
	{
		AudioSource.PlayClipAtPoint(soundAdvice, transform.position);
	}
	
	public virtual void Main ()
	{
	}
}
