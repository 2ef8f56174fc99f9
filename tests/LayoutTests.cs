/*
 * Runs pointer input through a GUI root, where each element's rect places it on screen and its
 * handlers report to Recorders. Pointer sets the position and button, then steps one frame, so
 * each call is one frame of input. The tests check which element gets press, drag, release and
 * click, the hover and active states, text setting and the clamped dragging of a scroll panel.
 */
using UnityEngine;
using Xunit;

public class LayoutTests : Scene
{
    readonly AccessGuiScript root;

    public LayoutTests()
    {
        // The camera is set before the root is made; every test here gives rects and pointer
        // positions in the same pixel units.
        PixelCamera();
        root = Inactive("gui").AddComponent<AccessGuiScript>();
    }

    static Recorder Add<T>(GameObject go) where T : AccessEventHandler
    {
        // Each handler of type T gets its own recorder, so counts are kept per handler kind.
        var rec = go.AddComponent<Recorder>();
        go.AddComponent<T>().actions.Add(rec);
        return rec;
    }

    static void Pointer(float x, float y, bool down)
    {
        Input.SetMousePosition(new Vector3(x, y));
        Input.SetMouseButton(0, down);
        Frame();
    }

    [Fact]
    public void PointerDrivesTheHandlersOfTheElementUnderIt()
    {
        var button = Inactive("button", root.transform);
        button.AddComponent<AccessLayoutScript>().rect = new Rect(100, 100, 200, 50);
        var click = Add<AccessOnClick>(button);
        var press = Add<AccessOnPress>(button);
        var release = Add<AccessOnRelease>(button);
        var drag = Add<AccessOnMouseDrag>(button);
        var state = Add<AccessOnInteractionState>(button);
        button.SetActive(true);
        root.gameObject.SetActive(true);

        // (150, 120) lies inside the rect, which spans 100 to 300 by 100 to 150. The steps are
        // hover, press, a held move of (10, 5) that makes one drag, and a release over the button
        // that gives both release and click. The state handler sees HOVER, ACTIVE, then HOVER
        // again.
        Pointer(150, 120, false);
        Pointer(150, 120, true);
        Pointer(160, 125, true);
        Pointer(160, 125, false);
        Assert.Equal((1, 1, 1, 1), (press.calls.Count, drag.calls.Count, release.calls.Count, click.calls.Count));
        Assert.Equal(new object[] { AccessStyleState.HOVER, AccessStyleState.ACTIVE, AccessStyleState.HOVER },
            state.calls.ConvertAll(c => ((object[])c[0])[0]).ToArray());

        // Up elsewhere, or with the collider off, is no click; a forced click needs no pointer.
        Pointer(150, 120, true);
        Pointer(500, 500, false);
        button.GetComponent<Collider>().enabled = false;
        Pointer(150, 120, true);
        Pointer(150, 120, false);
        Assert.Single(click.calls);
        // The collider is back on before the forced click, so only the direct OnEvent(true) call
        // adds the second click.
        button.GetComponent<Collider>().enabled = true;
        button.GetComponent<AccessOnClick>().OnEvent(true);
        Assert.Equal(2, click.calls.Count);
    }

    [Fact]
    public void DragReleaseAndClickGoToThePressedElement()
    {
        var ok = Inactive("ok", root.transform);
        ok.AddComponent<AccessLayoutScript>().rect = new Rect(100, 100, 100, 50);
        var cancel = Inactive("cancel", root.transform);
        cancel.AddComponent<AccessLayoutScript>().rect = new Rect(300, 100, 100, 50);
        var okCalls = new[] { Add<AccessOnMouseDrag>(ok), Add<AccessOnRelease>(ok), Add<AccessOnClick>(ok) };
        var cancelCalls = new[] { Add<AccessOnPress>(cancel), Add<AccessOnMouseDrag>(cancel), Add<AccessOnRelease>(cancel), Add<AccessOnClick>(cancel) };
        ok.SetActive(true);
        cancel.SetActive(true);
        root.gameObject.SetActive(true);

        // The press is on ok, then the pointer moves onto cancel and releases there. Ok gets the
        // drag and release but no click, since the release was over cancel. Cancel gets nothing,
        // not even a press.
        Pointer(150, 120, true);
        Pointer(350, 120, true);
        Pointer(350, 120, false);

        Assert.Equal(new[] { 1, 1, 0 }, System.Array.ConvertAll(okCalls, r => r.calls.Count));
        Assert.All(cancelCalls, r => Assert.Empty(r.calls));
    }

    [Fact]
    public void SetTextActionShowsTheTextItIsFiredWith()
    {
        var go = Inactive("label", root.transform);
        var label = go.AddComponent<AccessTextScript>();
        var handler = go.AddComponent<AccessOnTimer>();
        var set = go.AddComponent<SetTextAction>();
        handler.actions.Add(set);
        go.SetActive(true);

        // Fired directly with a string, the timer passes it to SetTextAction. The asserts show it
        // reaching both the label and the object's TextMesh, even though textLabel was never set
        // here.
        handler.OnEvent("Hello");

        Assert.Equal("Hello", label.text);
        Assert.Equal("Hello", go.GetComponent<TextMesh>().text);
    }

    [Fact]
    public void DraggingAScrollPanelMovesItsAreaWithinBounds()
    {
        var panel = Inactive("panel", root.transform).AddComponent<AccessScrollPanelScript>();
        panel.rect = new Rect(0, 0, 1024, 768);
        var area = Inactive("area", panel.transform).AddComponent<AccessScrollAreaScript>();
        // The area is twice as wide as the panel and the same height, so only sideways moves can
        // change its place.
        area.Width = 2048;
        area.Height = 768;
        area.gameObject.SetActive(true);
        panel.gameObject.SetActive(true);
        root.gameObject.SetActive(true);
        // Recreate runs after everything is active so that the panel is built around its area.
        panel.Recreate();

        Pointer(500, 400, true);
        // A drag of (400, 50) moves the area to (400, 0): x follows the pointer and y stays at 0.
        // A further 200 would reach 600, but the asserts show it clamped to 512.
        Pointer(900, 450, true);
        Assert.Equal(new Vector2(400, 0), (Vector2)area.transform.localPosition);
        Pointer(1100, 450, true);
        Pointer(1100, 450, false);
        Assert.Equal(new Vector2(512, 0), (Vector2)area.transform.localPosition);
        // Moving with the button already up does not drag, so x stays at 512.
        Pointer(500, 400, false);
        Assert.Equal(512, area.transform.localPosition.x);
    }
}
