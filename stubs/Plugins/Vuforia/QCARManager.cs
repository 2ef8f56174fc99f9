// Stand-in for Vuforia (AR camera and marker tracker, a device SDK): the manager that knows the AR camera object.
using UnityEngine;

public class QCARManager
{
	public static QCARManager Instance { get; } = new QCARManager();

	// The AR camera object; the host sets it when it builds the scene.
	public GameObject ARCamera;

	QCARManager()
	{
	}
}
