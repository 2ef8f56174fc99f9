// Stand-in for Vuforia (AR camera and marker tracker, a device SDK): a video player that shows nothing but keeps its state.
using System;
using UnityEngine;

public class VideoPlayerHelper
{
	public enum MediaState
	{
		REACHED_END,
		PAUSED,
		STOPPED,
		PLAYING,
		READY,
		NOT_READY,
		ERROR
	}

	// What the last Play asked for, so a host can check it.
	public bool fullScreen { get; private set; }
	public float seekPosition { get; private set; }
	// No real media: the player is ready at once.
	public MediaState CurrentState { get; internal set; } = MediaState.READY;

	public bool Play(bool fullScreen, float seekPosition)
	{
		if (CurrentState == MediaState.ERROR || CurrentState == MediaState.NOT_READY)
			return false;
		this.fullScreen = fullScreen;
		this.seekPosition = seekPosition;
		CurrentState = MediaState.PLAYING;
		return true;
	}
}

public class VideoPlaybackBehaviour : MonoBehaviour
{
	public VideoPlayerHelper VideoPlayer { get; } = new VideoPlayerHelper();
	public VideoPlayerHelper.MediaState CurrentState { get { return VideoPlayer.CurrentState; } }

	public event Action StopVideoEvent;

	// Stand-in only: the video plays to its end.
	public void PlayToEnd()
	{
		VideoPlayer.CurrentState = VideoPlayerHelper.MediaState.REACHED_END;
		StopVideoEvent?.Invoke();
	}
}
