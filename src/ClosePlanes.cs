/*
 * On click, makes CurrentPlane_Building active in the FSM, enables the AR camera or the free
 * camera depending on the AR view state, disables MyCamera and turns the orbit on.
 */
using UnityEngine;
using ACCESS;
using ACCESS.FSM;

public class ClosePlanes : MonoBehaviour
{
	public Camera MyCamera;
	public GameObject FreeCamera;
	public CameraOrbit _camOrbit;
	
	void Start(){
		_camOrbit = FreeCamera.GetComponent<CameraOrbit>();
	}
	
	void OnClick(){
		FSMCore.SetActive(FSMStates.CurrentPlane_Building,this);
		if(FSMCore.IsActive(FSMStates.ViewModel_ArView))
			QCARManager.Instance.ARCamera.camera.enabled=true;
		else
			FreeCamera.camera.enabled=true;
		MyCamera.enabled=false;
		
		_camOrbit.TurnOn();
	}
}
