/*
 * Draws an immediate-mode window on each OnGUI pass and raises the handler's event inside the
 * window callback, so whatever OnEvent draws lands in the window. Edit mode is skipped unless
 * executeInEditMode is set. guiSkin is swapped in only around the call, and the returned rect is
 * kept so dragging sticks.
 */
using UnityEngine;
using ACCESS.Attributes;

[ExecuteInEditMode]
[Group("Unity/GUI")]
public class AccessGuiWindow : AccessEventHandler
{
	public bool m_useGuiLayout = false;
	public bool executeInEditMode;
	
	public int windowId;
	
	public GUISkin guiSkin;
	public Rect windowRect = new Rect(10,10,256,256);
	public GUIContent windowContent = new GUIContent("ACCESS WINDOW");
	public GUIStyle windowStyle;
	public bool useCustomStyle=false;
	public bool dragWindow=false;
	
	void Start()
	{
		useGUILayout = m_useGuiLayout;
	}

	void OnGUI()
	{
		if(!executeInEditMode && !Application.isPlaying)
			return;
		
		GUISkin oldSkin = GUI.skin;
		if(guiSkin != null)
			GUI.skin = guiSkin;
		
		if(useCustomStyle)
			windowRect = GUI.Window(windowId, windowRect, Func, windowContent, windowStyle);
		else
			windowRect = GUI.Window(windowId, windowRect, Func, windowContent);
		
		if(guiSkin != null)
			GUI.skin = oldSkin;
	}
	
	void Func(int id)
	{
		OnEvent();
		if(dragWindow)
			GUI.DragWindow();
	}
}
