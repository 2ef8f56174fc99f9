/*
 * Draws an immediate-mode GUI button and sends the onClick message from this object on the frame
 * it is clicked.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;
using ACCESS.Message;

[Group("Unity/GUI")]
public class AccessActionUnityGuiButton : AccessActionBase 
{
	public Rect buttonRect = new Rect( 10,10,96,32);
	
	public GUIContent buttonContent = new GUIContent ( "Button" );
	
	public GUISkin skin;
	public GUIStyle customStyle;
	
	public MessageName onClick;
	
	#region ACTION_METHODS
	public override void DoAction ( params object[] data)
	{
		// GUI.Button only works during OnGUI, so this must run there on every GUI pass to keep the
		// button shown.
		if ( GUI.Button ( buttonRect, buttonContent ) )
		{
			Manager.MessageCall ( gameObject, onClick );
		}
	}
	#endregion
}
