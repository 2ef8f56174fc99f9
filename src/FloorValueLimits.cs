/*
 * Limit clamps the cached UISlider to MaxValue, but only while the CurrentPlane_Plan FSM state is
 * active.
 */
using UnityEngine;
using ACCESS.FSM;

public class FloorValueLimits : MonoBehaviour
{
	private UISlider _uiSlider;
	public float MaxValue;
	
	void Start()
	{
		_uiSlider = GetComponent<UISlider>();
	}
	
	void Update()
	{
	}
	
	public void Limit()
	{
		if(FSMCore.IsActive(FSMStates.CurrentPlane_Plan) && _uiSlider.value >= MaxValue)
		_uiSlider.value = MaxValue;
	}
}
