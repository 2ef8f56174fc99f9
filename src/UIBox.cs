/*
 * Draws an empty GUI box at a fixed rect, using a background texture loaded from Resources at
 * construction.
 */
using UnityEngine;

public class UIBox : UIElement
{
    private Rect mRect;
    private GUIStyle mStyle;

    public UIBox(Rect rect, string path)
    {
        this.mRect = rect;
        this.mStyle = new GUIStyle();
        this.mStyle.normal.background = Resources.Load(path) as Texture2D;
    }

    public void Draw()
    {
        GUI.Box(this.mRect, string.Empty, this.mStyle);
    }
}
