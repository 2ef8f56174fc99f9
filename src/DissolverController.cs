using UnityEngine;
using System.Collections;

public class DissolverController : MonoBehaviour
{

    //  array of floors, tags of floors are displayed in GUI as names of Buttons
    public DissolverTags[] floors;
    public UISlider FloorSlider;
    //  if true buttons from floors array will appear in run time
    public bool ShowGUIForWtihScript = false;
    //  delay time between items in coroutine
    public float delayTime = 0.2f;
    //  two variables to implement floor level transition logic
    private int currentFloor = 7;
    /// <summary>
    /// Both start at index 7. floors needs an entry for every index up to the highest floor
    /// requested.
    /// </summary>
    private int destFloor = 7;
    
    void Start()
    {
        if (FloorSlider == null)
        {
            Debug.LogError("You forgot 'UISlider' variable" + " in 'DissolverController' Component" + " on '" + gameObject.name + "'");
        }
    }
    
    void Update()
    {

    }
    

    IEnumerator showFloors()
    {
        // Shows each floor above the current one up to destFloor, one every delayTime.
        while (currentFloor != destFloor)
        {
            currentFloor++;
            floors[currentFloor].Dissolve(true);
            yield return new WaitForSeconds(delayTime);
        }
    }
    IEnumerator hideFloors()
    {
        // Hides down to, but not including, destFloor. Going from 7 to 4 hides 7, 6 and 5.
        while (currentFloor != destFloor)
        {
            floors[currentFloor].Dissolve(false);
            currentFloor--;
            yield return new WaitForSeconds(delayTime);
        }
    }

    public void SetFloorFromUISlider()
    {
        // Converts the step count into the highest index. With 8 steps, a value of 3/7 gives
        // floor 3.
        SetFloor(FloorSlider.value, FloorSlider.numberOfSteps - 1);
    }
    
    public void SetFloor(float inputValue, int steps)
    {
        if (1 < inputValue || inputValue < 0 || steps < 0)
        {
            Debug.LogError("Frong value from slider!");
            return ;
        }
        if (steps == 0)
        {
            Debug.LogError("Can't set floor with steps = 0!");
            return ;
        }
        // Rounded, as a slider step times the steps may come out just under a whole number.
        SetFloor((int)Mathf.Round(inputValue * steps));
    }

	private void setFloorFSM(int level)
	{
		// Levels outside 0 to 7 leave the FSM state unchanged.
		switch (level){
		case 0:  
           ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level1, this);
			break;
		case 1:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level2, this);
			break;
		case 2:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level3, this);
			break;
		case 3:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level4, this);
			break;
		case 4:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level5, this);
			break;
		case 5:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level6, this);
			break;
		case 6:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level7, this);
			break;
		case 7:  
             ACCESS.FSM.FSMCore.SetActive( ACCESS.FSM.FSMStates.Floor_Level8, this);
			break;			

		}
    }
	

	public void SetFloor(int floor)
	{
		Debug.Log("set floor " + floor);
        setFloorFSM(floor);
        
		
		// Stops any running transition first, so two coroutines never move currentFloor at once.
		// currentFloor keeps whatever value the stopped one had reached.
		StopAllCoroutines();
		destFloor = floor;
		
		// If floor equals currentFloor, no coroutine starts.
		if (floor < currentFloor)
		{
			StartCoroutine(hideFloors());
		}
		else if (floor > currentFloor)
		{
			StartCoroutine(showFloors());
		}
	}
	void OnGUI()
    {
        if (ShowGUIForWtihScript)
        {
            for (int i = 0; i < floors.Length; i++)
            {
                if (GUI.Button(new Rect(10, i * 60, 80, 40), floors[i].TagForDissolve))
                {
                    SetFloor(i);
                }
            }
        }
    }
}
