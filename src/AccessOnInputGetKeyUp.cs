/*
 * Raises the event at most once in the frame key is released, or failing that when any of
 * alternativeKeys is. key is checked first, and the scan stops at the first match.
 */
using UnityEngine;
using ACCESS.Attributes;

[Group("Input")]
public class AccessOnInputGetKeyUp : AccessEventHandler
{
    public KeyCode key = KeyCode.None;
    public KeyCode[] alternativeKeys;

    private void Update()
    {
        if(Input.GetKeyUp(key))
            OnEvent();
        else
        {
            if(alternativeKeys == null)
                return;
            int max = alternativeKeys.Length;
            for(int i = 0; i < max; i++)
                if(Input.GetKeyUp(alternativeKeys[i]))
                {
                    OnEvent();
                    break;
                }
        }
    }
}
