/*
 * Plays the advice sound when a collider enters the trigger, shows the idea renderer while it
 * stays and hides it on exit; a press inside plays Action.
 */
using UnityEngine;

[System.Serializable]
public class ActionPlay : MonoBehaviour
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
		// GetKeyDown is true only in the frame of the press, so holding the key starts Action
		// once.
		if ((Input.GetKeyDown("e")||(Input.GetKeyDown("joystick button 0")||Input.GetKeyDown("mouse 0"))))
		{
			if (!anim.IsPlaying("Action"))
			{
				AudioSource.PlayClipAtPoint(soundAction, transform.position);
				anim = GetComponent<Animation>();
				anim.Play("Action");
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
