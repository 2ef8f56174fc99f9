/*
 * Raises the event on every OnGUI call, skipping edit mode unless executeInEditMode is set.
 */
using UnityEngine;
using ACCESS.Attributes;

[ExecuteInEditMode]
[Group("Unity/GUI")]
public class AccessOnGui : AccessEventHandler
{
    public bool m_useGuiLayout = false;
	public bool executeInEditMode;
	
	void Start()
	{
		useGUILayout = m_useGuiLayout;
	}
	void OnGUI()
	{
		if(!executeInEditMode && !Application.isPlaying)
			return;
		OnEvent();
	}
}
