/*
 * Plays the advice sound when a collider enters. While it stays, pressing e, joystick button 0 or
 * mouse 0 plays Action; otherwise Idle plays and the idea renderer shows.
 */
using UnityEngine;

[System.Serializable]
public class ActionCharacter : MonoBehaviour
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
			if (!anim.IsPlaying("Action"))
			{
				AudioSource.PlayClipAtPoint(soundAction, transform.position);
				anim = GetComponent<Animation>();
				anim.Play("Action");
			}
		}
		else
		{
			// Idle starts only when Action is not running, so a started action clip always
			// finishes before idle resumes.
			if (!anim.IsPlaying("Action"))
			{
				anim = GetComponent<Animation>();
				anim.Play("Idle");
			}
			idea.enabled=true;
		}
	}
	
	public virtual void OnTriggerExit ()
	{
		idea.enabled=false;
		anim = GetComponent<Animation>();
		anim.Play("Idle");
	}
	
	public virtual void OnTriggerEnter ()
	{
		AudioSource.PlayClipAtPoint(soundAdvice, transform.position);
	}
	
	public virtual void Main ()
	{
	}
}
