/*
 * Writes a string from the action's call data into a text label and rebuilds it.
 */
using UnityEngine;

using ACCESS;
using ACCESS.Action;
using ACCESS.Attributes;

[Group("Label/SetText")]
public class SetTextAction : AccessActionBase
{
	public AccessTextScript textLabel;
	
	#region ACTION_METHODS
	public override void DoAction ( params object[] data)
	{
		// data[0] must be an object[]. When its first element is not a string, the label keeps its
		// text.
		object[] _call = (object[])data[0];
				
		if ( _call[0] is string )
		{
			SetTextInLabel ( (string)_call[0] );
		}
	}
	#endregion
	
	private void SetTextInLabel ( string text )
	{
		if ( textLabel == null )
		{
			// Falls back to an AccessTextScript on this object; Recreate then rebuilds the label
			// with the new text.
			textLabel = GetComponent<AccessTextScript>();
		}
		
		textLabel.text = text;
		textLabel.Recreate ();
	}
}
