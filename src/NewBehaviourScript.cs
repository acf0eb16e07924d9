/*
 * Gives the Animator a random whole-number speed from 0 to 19999, then after 5.1 seconds sets it
 * to 6.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class NewBehaviourScript : MonoBehaviour {
	
	private Animator animator;
	
	public virtual IEnumerator Start ()
	{
		animator = GetComponent<Animator>();
		animator.speed = Random.Range(0, 20000);
		yield return new WaitForSeconds(5.1f);
		animator.speed = 6;
	}
		
	public virtual void Main ()
	{
	}
}
