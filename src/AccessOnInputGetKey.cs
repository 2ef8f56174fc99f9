/*
 * Raises the event at most once per frame while key is held, or failing that while any of
 * alternativeKeys is held. key is checked first, and the scan stops at the first held alternative.
 */
using UnityEngine;
using ACCESS.Attributes;

[Group("Input")]
public class AccessOnInputGetKey : AccessEventHandler
{
    public KeyCode key = KeyCode.None;
    public KeyCode[] alternativeKeys;

    private void Update()
    {
        if(Input.GetKey(key))
            OnEvent();
        else
        {
            if(alternativeKeys == null)
                return;
            int max = alternativeKeys.Length;
            for(int i = 0; i < max; i++)
                if(Input.GetKey(alternativeKeys[i]))
                {
                    OnEvent();
                    break;
                }
        }
    }
}
