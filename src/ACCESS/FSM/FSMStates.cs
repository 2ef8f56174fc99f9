/*
 * Named states with explicit numbers. NONE = 0 is the value an unset field holds, and renaming or
 * reordering members leaves each member's number unchanged.
 */
namespace ACCESS.FSM
{
	public enum FSMStates
	{
		Action_Sleep = -259232896,
		Action_Work = 625655115,
		CurrentPlane_Building = 1290124981,
		CurrentPlane_Info = -1005117605,
		CurrentPlane_Plan = 706691397,
		Floor_Level1 = -1276057113,
		Floor_Level2 = 1126239136,
		Floor_Level3 = 1610931358,
		Floor_Level4 = 510408453,
		Floor_Level5 = -6144024,
		Floor_Level6 = -700911602,
		Floor_Level7 = 270415483,
		Floor_Level8 = 1854605458,
		MarkerStatus_Found = -1614168165,
		MarkerStatus_Lost = 405019897,
		Mouse_Mobile_OnDragDisable = 1,
		Mouse_Mobile_OnDragEnable = -2,
		NONE = 0,
		PointCloud_ExtendMap = 1817261704,
		ViewModel_ArView = 353268061,
		ViewModel_FreeView = -1268097339,
		PointCloud_Tracking = 634904763
	}
}
