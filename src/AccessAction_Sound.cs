/*
 * Plays, stops or toggles the handler's AudioSource, picking a random clip from randomSounds when
 * it has entries and audioClip otherwise; editor setup adds an AudioSource if none exists.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

public class AccessAction_Sound : AccessActionBase
{
	public ActionSoundType type;
	public AudioClip audioClip;
	public AudioClip[] randomSounds;
	
	#region ACTION_METHODS
	public override void InitInEditor ( AccessEventHandler handler )
	{
		base.InitInEditor ( handler );
		if ( handler.gameObject.GetComponent<AudioSource>() == null )
		{
			handler.gameObject.AddComponent<AudioSource>();
		}
	}
	
	public override void DoAction ( params object[] data)
	{
		// Integer Random.Range excludes its maximum, so three sounds give index 0, 1 or 2. The
		// clip is picked even for Stop.
		AudioClip _clip = ( randomSounds!=null && randomSounds.Length>0 )?randomSounds[Random.Range(0,randomSounds.Length)]:audioClip;
		
		switch ( type )
		{
			case ActionSoundType.Play:
				handler.audio.clip = _clip;
				handler.audio.Play ();
				break;
			case ActionSoundType.Stop:
				handler.audio.Stop ();
				break;
			// Stops a playing source, otherwise starts the chosen clip, so successive calls
			// alternate.
			case ActionSoundType.PingPong:
				if ( handler.audio.isPlaying ) handler.audio.Stop ();
				else
				{
					handler.audio.clip = _clip;
					handler.audio.Play ();
				}
				break;
		}
	}
	#endregion
}
