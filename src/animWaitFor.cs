/*
 * Plays the object's default animation once animWaitStart seconds have passed after Start runs.
 */
using UnityEngine;
using System.Collections;

public class animWaitFor : MonoBehaviour {
	
	public float animWaitStart = 1f;
	
	// Use this for initialization
	void Start () {
		StartCoroutine(Wait());
	}
	
	public IEnumerator Wait () {
		yield return new WaitForSeconds(animWaitStart);
		animation.Play();
	}
	
}
