/*
 * Message identifiers, each with a fixed explicit number, so a message keeps its value when
 * members are renamed or reordered. NONE = 0 is the default, and no two members share a value, so
 * casting a number back to this type yields at most one name.
 */
namespace ACCESS.Message
{
	public enum MessageName
	{
		/// <summary>
		/// Members are listed by name, not by value, so the numeric groups are scattered through
		/// the list.
		/// </summary>
		Access_GUILayout_ComboButtonDown = 866140352,
		Access_GUILayout_ComboSelChanged = -1665097430,
		Access_GUILayout_ComboSelSet = -1342147721,
		/// <summary>
		/// Text input and scrollbar messages share the 1000 range: text at 1000–1001, vertical
		/// scrollbar at 1100–1106 and horizontal at 1110–1116.
		/// </summary>
		Access_GUILayout_ComboTextEnter = 1000,
		Access_GUILayout_HScrollbarAreaClick = 1116,
		Access_GUILayout_HScrollbarLButton = 1112,
		Access_GUILayout_HScrollbarLButtonDown = 1110,
		Access_GUILayout_HScrollbarLButtonUp = 1111,
		Access_GUILayout_HScrollbarRButton = 1115,
		Access_GUILayout_HScrollbarRButtonDown = 1113,
		Access_GUILayout_HScrollbarRButtonUp = 1114,
		Access_GUILayout_TextInputGetFocus = 1001,
		Access_GUILayout_VScrollbarAreaClick = 1106,
		Access_GUILayout_VScrollbarDButton = 1105,
		Access_GUILayout_VScrollbarDButtonDown = 1103,
		Access_GUILayout_VScrollbarDButtonUp = 1104,
		Access_GUILayout_VScrollbarUButton = 1102,
		Access_GUILayout_VScrollbarUButtonDown = 1100,
		Access_GUILayout_VScrollbarUButtonUp = 1101,
		Demo_Button_LButton = -57495457,
		Demo_Button_LButtonDown = -1712890333,
		Demo_Button_LButtonUp = 234416977,
		Demo_Button_RButton = 722827273,
		Demo_Button_RButtonDown = 557958097,
		Demo_Button_RButtonUp = -1646423113,
		Demo_Checkbox_ShowObjCheckChanged = 1118998066,
		Demo_List_BoxSelChanged = -759251731,
		Demo_List_BoxSelSet = -881947039,
		/// <summary>
		/// Slide panel messages run from 2000 to 2008: switching is 2000–2002, setting is
		/// 2003–2005, and add-page operations are 2006–2008.
		/// </summary>
		Demo_SlidePanel_SetPage1 = 2003,
		Demo_SlidePanel_SetPage2 = 2004,
		Demo_SlidePanel_SetPage3 = 2005,
		Demo_SlidePanel_SwitchPage1 = 2000,
		Demo_SlidePanel_SwitchPage2 = 2001,
		Demo_SlidePanel_SwitchPage3 = 2002,
		Demo_SlidePanelAddPage_AddBack = 2007,
		Demo_SlidePanelAddPage_AddFront = 2006,
		Demo_SlidePanelAddPage_Recreate = 2008,
		/// <summary>
		/// Game start and end take the small values 1 and 2, directly above NONE.
		/// </summary>
		Game_End = 2,
		Game_Start = 1,
		Marker_Reset = 1651057869,
		NONE = 0
	}
}
