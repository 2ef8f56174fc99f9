/*
 * Reactivates the menu objects when the video raises its stop event, and again every frame while
 * playback has reached its end.
 */
using UnityEngine;
using System.Linq;

public class VideoPlayback : MonoBehaviour
{
	public GameObject[] MenuGameObjects;

	private VideoPlaybackBehaviour _video;

	private void Start()
	{
		_video = GetComponent<VideoPlaybackBehaviour>();
		_video.StopVideoEvent += ShowMenuItems;
	}
	
	private void Update()
	{		
		// Selects only inactive objects, and only while the video's state is REACHED_END.
		foreach ( var gameObject in MenuGameObjects.Where(menuGameObject => !menuGameObject.activeSelf).Where(menuGameObject => (_video.CurrentState == VideoPlayerHelper.MediaState.REACHED_END)))
		{
			gameObject.SetActive(true);
		}
	}

	public void Play()
	{
		_video.VideoPlayer.Play(true, 0.0f);
	}

	public void ShowMenuItems()
	{
        Debug.Log("ShowMenuItems");
		foreach (var gameObject in MenuGameObjects) {
			gameObject.SetActive(true);
		}
	}
}
