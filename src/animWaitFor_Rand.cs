/*
 * Plays the attached animation over and over: after animWaitStart seconds, then three more times
 * with a random gap between minStart and maxStart. Update draws a new gap every frame, so each
 * wait uses the value from the latest frame.
 */
using UnityEngine;
using System.Collections;

public class animWaitFor_Rand : MonoBehaviour {
	private float AnimRand;
	
	public float animWaitStart = 1f;
	public float minStart = .1f;
	public float maxStart = 1f;
	void Start () {
	AnimRand = Random.Range(minStart,maxStart);
	StartCoroutine(Wait());
		
	}
	
	public IEnumerator Wait(){
		while(true){
			yield return new WaitForSeconds(animWaitStart);
			animation.Play();
			yield return new WaitForSeconds(AnimRand);
			animation.Play();
			yield return new WaitForSeconds(AnimRand);
			animation.Play();
			yield return new WaitForSeconds(AnimRand);
			animation.Play();
		}
	
	}
	
	void Update(){
		AnimRand = Random.Range(minStart,maxStart);
	}
}
