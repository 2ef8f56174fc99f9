/*
 * Builds each kind of event handler on its own inactive object, with a Recorder as its only
 * action. Each test then drives the handler through object switching, state changes, key input,
 * engine messages, the GUI pass or the message manager. The test counts the calls its Recorder
 * receives. Input is set before each Frame call, and the asserts count what the handlers make of
 * that frame's input.
 */
using ACCESS.FSM;
using ACCESS.Message;
using UnityEngine;
using Xunit;

public class HandlerTests : Scene
{
    /// A handler of type T on a new inactive object, with a Recorder as its one action.
    static (T handler, Recorder rec) Handler<T>(string name = "handler") where T : AccessEventHandler
    {
        // Starting inactive keeps enable events from firing before the action list is filled.
        var go = Inactive(name);
        var handler = go.AddComponent<T>();
        var rec = go.AddComponent<Recorder>();
        handler.actions.Add(rec);
        // The recorder is both in the handler's action list and tied back to that handler.
        rec.InitInEditor(handler);
        return (handler, rec);
    }

    [Fact]
    public void EnabledAndDisabledFireWhenTheirObjectIsSwitched()
    {
        var (now, nowRec) = Handler<AccessOnEnabled>();
        var (later, laterRec) = Handler<AccessOnEnabled>();
        // With waitOneFrame set, this handler fires a frame late, so its recorder stays empty
        // until the Frame call below.
        later.waitOneFrame = true;
        var (off, offRec) = Handler<AccessOnDisabled>();

        now.gameObject.SetActive(true);
        later.gameObject.SetActive(true);
        off.gameObject.SetActive(true);
        Assert.Single(nowRec.calls);
        Assert.Empty(laterRec.calls);
        Frame();
        Assert.Single(laterRec.calls);
        Assert.Empty(offRec.calls);
        // The disabled handler fires on the switch-off alone; switching the object on left its
        // recorder empty.
        off.gameObject.SetActive(false);
        Assert.Single(offRec.calls);
    }

    [Fact]
    public void FsmHandlersFireOnTheirStatesAndUsingFsmHoldsBackAnyHandler()
    {
        var (on, onRec) = Handler<AccessOnFsmStateEnabled>();
        var (off, offRec) = Handler<AccessOnFsmStateDisabled>();
        var (timer, timerRec) = Handler<AccessOnTimer>();
        foreach (var h in new AccessEventHandler[] { on, off, timer })
        {
            // With usingFsm on and only CurrentPlane_Plan listed, even the timer fires only while
            // Plan is active: the first OnEvent is dropped and the second counts.
            h.usingFsm = true;
            h.fsmStates = new[] { FSMStates.CurrentPlane_Plan };
            h.gameObject.SetActive(true);
        }

        timer.OnEvent();
        FSMStates.CurrentPlane_Plan.SetActive(this);
        timer.OnEvent();
        // Setting CurrentPlane_Info turns Plan off, and that fires the state-disabled handler
        // once.
        FSMStates.CurrentPlane_Info.SetActive(this);

        Assert.Single(onRec.calls);
        Assert.Single(offRec.calls);
        Assert.Single(timerRec.calls);
    }

    [Fact]
    public void KeyHandlersFireOnTheirKeysAndAlternatives()
    {
        var (held, heldRec) = Handler<AccessOnInputGetKey>();
        var (down, downRec) = Handler<AccessOnInputGetKeyDown>();
        var (up, upRec) = Handler<AccessOnInputGetKeyUp>();
        held.key = down.key = up.key = KeyCode.Space;
        held.alternativeKeys = down.alternativeKeys = up.alternativeKeys = new[] { KeyCode.A, KeyCode.B };
        foreach (var h in new AccessEventHandler[] { held, down, up })
            h.gameObject.SetActive(true);

        // B is an alternative key. B held for two frames gives two held calls and one down, and
        // its release gives one up. Space pressed for one frame adds one held and one down, and
        // its release adds one up. That totals 3, 2 and 2.
        Input.SetKey(KeyCode.B, true);
        Frame();
        Frame();
        Input.SetKey(KeyCode.B, false);
        Frame();
        Input.SetKey(KeyCode.Space, true);
        Frame();
        Input.SetKey(KeyCode.Space, false);
        Frame();
        Frame();

        Assert.Equal(3, heldRec.calls.Count);
        Assert.Equal(2, downRec.calls.Count);
        Assert.Equal(2, upRec.calls.Count);
    }

    [Fact]
    public void EngineMessagesAndDirectEventsFire()
    {
        var (trigger, triggerRec) = Handler<AccessOnTriggerEnter>();
        var (mouse, mouseRec) = Handler<AccessOnMouseUpAsButton>();
        var (render, renderRec) = Handler<AccessOnRenderState>();
        foreach (var h in new AccessEventHandler[] { trigger, mouse, render })
            h.gameObject.SetActive(true);

        // The engine messages are sent by name, the trigger one carrying a collider from a
        // separate object.
        trigger.gameObject.SendMessage("OnTriggerEnter", new GameObject("other").AddComponent<BoxCollider>());
        mouse.gameObject.SendMessage("OnMouseUpAsButton");
        render.OnEvent("shown");

        Assert.Single(triggerRec.calls);
        Assert.Single(mouseRec.calls);
        // Each recorded call keeps its arguments, and the render payload arrives wrapped in an
        // object array, so "shown" is the first element of the first argument.
        Assert.Equal("shown", ((object[])renderRec.calls[0][0])[0]);
    }

    [Fact]
    public void GuiHandlersFireOnTheGuiPassAndTheWindowIsDragged()
    {
        var (gui, guiRec) = Handler<AccessOnGui>();
        var (window, windowRec) = Handler<AccessGuiWindow>();
        window.dragWindow = true;
        gui.gameObject.SetActive(true);
        window.gameObject.SetActive(true);

        // Screen y grows upward while GUI y grows downward, so Screen.height - 50 is 50 pixels
        // from the top.
        Input.SetMousePosition(new Vector3(50, Screen.height - 50));
        Input.SetMouseButton(0, true);
        Frame();
        Input.SetMousePosition(new Vector3(80, Screen.height - 70));
        Frame();
        Input.SetMouseButton(0, false);
        Frame();

        // Three frames give three GUI passes, one call per handler in each.
        Assert.Equal(3, guiRec.calls.Count);
        Assert.Equal(3, windowRec.calls.Count);
        // While held, the pointer moved 30 right and 20 down in GUI terms, and the window ends at
        // (40, 30), 256 by 256.
        Assert.Equal(new Rect(40, 30, 256, 256), window.windowRect);
    }

    [Fact]
    public void ReceiveMessageFiresOnItsMainAndExtraNamesUntilDisabled()
    {
        var (handler, rec) = Handler<AccessOnReceiveMessage>();
        handler.messageName = MessageName.Game_Start;
        handler.moreMessageNames = new[] { MessageName.Marker_Reset };
        handler.gameObject.SetActive(true);

        // Only Game_Start and Marker_Reset are listened for, so Game_End is ignored. The call
        // after the switch-off reaches nothing, which leaves two calls.
        Manager.MessageCall(this, MessageName.Game_Start);
        Manager.MessageCall(this, MessageName.Marker_Reset);
        Manager.MessageCall(this, MessageName.Game_End);
        handler.gameObject.SetActive(false);
        Manager.MessageCall(this, MessageName.Game_Start);

        Assert.Equal(2, rec.calls.Count);
    }
}
