/*
 * Raises the event on enable. With waitOneFrame set, it raises it one frame later through a
 * coroutine, and not at all in edit mode.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AccessOnEnabled : AccessEventHandler
{
    public bool waitOneFrame = false;
	internal override void AOnEnable()
	{
		if(!waitOneFrame)
			OnEvent();
		else if(Application.isPlaying)
			StartCoroutine("WaitOneFrame");
	}
	
	IEnumerator WaitOneFrame()
	{
		yield return null;
		OnEvent();
	}
}
