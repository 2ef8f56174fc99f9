/*
 * Raises the event at most once in the frame key goes down, or failing that when any of
 * alternativeKeys does. key is checked first, and the scan stops at the first match.
 */
using UnityEngine;
using ACCESS.Attributes;

[Group("Input")]
public class AccessOnInputGetKeyDown : AccessEventHandler
{
    public KeyCode key = KeyCode.None;
    public KeyCode[] alternativeKeys;

    private void Update()
    {
        if(Input.GetKeyDown(key))
            OnEvent();
        else
        {
            if(alternativeKeys == null)
                return;
            int max = alternativeKeys.Length;
            for(int i = 0; i < max; i++)
                if(Input.GetKeyDown(alternativeKeys[i]))
                {
                    OnEvent();
                    break;
                }
        }
    }
}
