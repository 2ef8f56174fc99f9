/*
 * Tests the state machine and the message manager through their static entry points, judging both
 * by what listeners hear and by what the active-state list reports. The asserts expect one active
 * state per group, so a new floor turns the old one off, and bool listeners hear false before the
 * new state hears true. Save and load of active states is checked with and without a save. Message
 * listeners are checked by payload type, by unregistering and by a full clear.
 */
using System.Collections.Generic;
using ACCESS.FSM;
using ACCESS.Message;
using UnityEngine;
using Xunit;

public class FsmAndMessageTests : Scene
{
    [Fact]
    public void StateReplacesItsGroupAndListenersHearOffBeforeOn()
    {
        // Each entry names the listener and its value, so the list order is the order of
        // notification.
        var heard = new List<string>();
        FSMCore.RegisterForStateChange(this, (bool on) => heard.Add("3:" + on), FSMStates.Floor_Level3);
        FSMCore.RegisterForStateChange(this, (bool on) => heard.Add("7:" + on), FSMStates.Floor_Level7);
        FSMCore.RegisterForStateChange(this, (FSMStates s) => heard.Add("state " + s), FSMStates.Floor_Level7);

        FSMStates.Floor_Level3.SetActive(this);
        // The expected list holds one 7:True, so the two calls that set Level7 together notify
        // only once.
        FSM2VisualStudio.Floor.Level7.SetActive(this);
        FSMStates.Floor_Level7.SetActive(this);
        // The asserts show MarkerStatus_Found active beside Floor_Level7, and setting it adds
        // nothing to the heard list.
        FSMStates.MarkerStatus_Found.SetActive(this);

        Assert.Equal(new[] { "3:True", "3:False", "7:True", "state Floor_Level7" }, heard);
        Assert.False(FSMStates.Floor_Level3.IsActive());
        // True when at least one of the given states is on; here only Floor_Level7 is.
        Assert.True(FSMCore.IsAnyStateActive(new[] { FSMStates.Floor_Level1, FSMStates.Floor_Level7 }));
        var active = FSMCore.GetActiveFSMStatesList();
        Assert.Contains(FSMStates.Floor_Level7, active);
        Assert.Contains(FSMStates.MarkerStatus_Found, active);
        Assert.DoesNotContain(FSMStates.Floor_Level3, active);
    }

    [Fact]
    public void SavedStatesComeBackOnLoadAndTellTheirListeners()
    {
        FSMStates.MarkerStatus_Found.SetActive(this);
        FSMStates.Floor_Level2.SetActive(this);
        // The save holds Found and Level2; the two sets after it replace them in their groups
        // before the load.
        FSMHelper.SaveFsmStates();
        FSMStates.MarkerStatus_Lost.SetActive(this);
        FSMStates.Floor_Level5.SetActive(this);
        bool told = false;
        // The compound or only ever sets told, so a later false notification cannot clear it.
        FSMCore.RegisterForStateChange(this, (bool on) => told |= on, FSMStates.Floor_Level2);

        FSMHelper.LoadFsmStates();

        Assert.True(told);
        Assert.True(FSMStates.MarkerStatus_Found.IsActive());
        Assert.True(FSMStates.Floor_Level2.IsActive());
        Assert.False(FSMStates.Floor_Level5.IsActive());
    }

    [Fact]
    public void NothingSavedLoadsNone()
    {
        FSMStates.Floor_Level2.SetActive(this);
        // With nothing saved, loading leaves only NONE in the list, even though Floor_Level2 was
        // just set.
        FSMHelper.LoadFsmStates();
        Assert.Equal(new[] { FSMStates.NONE }, FSMCore.GetActiveFSMStatesList());
    }

    [Fact]
    public void MessagesReachTheirOwnListenersUntilUnregisteredOrCleared()
    {
        int starts = 0, ends = 0;
        string said = null;
        // The delegate is kept because unregistering needs the same instance that was registered.
        Manager.AllInOne onStart = () => starts++;
        Manager.MessageRegister(this, MessageName.Game_Start, onStart);
        Manager.MessageRegister(this, MessageName.Game_End, () => ends++);
        // Both listeners share the name "Say"; the string call reaches only the string listener,
        // so said ends as "hi".
        Manager.MessageRegister<string>(this, "Say", v => said = v);
        Manager.MessageRegister<int>(this, "Say", v => said = "int");

        Manager.MessageCall(this, MessageName.Game_Start);
        Manager.MessageCall(this, "Say", "hi");
        Assert.Equal((1, 0, "hi"), (starts, ends, said));
        // After the call returns, CurrentSender still holds the sender of the last call.
        Assert.Same(this, Manager.CurrentSender);

        Manager.MessageUnRegister(this, MessageName.Game_Start, onStart);
        Manager.MessageCall(this, MessageName.Game_Start);
        Assert.Equal(1, starts);

        var go = Inactive("handler");
        var handler = go.AddComponent<AccessOnDisabled>();
        var rec = go.AddComponent<Recorder>();
        handler.actions.Add(rec);
        go.SetActive(true);
        // Off and on again after a frame records one call, for the switch-off only.
        Frame();
        go.SetActive(false);
        go.SetActive(true);
        Assert.Single(rec.calls);
        FSMStates.Floor_Level1.SetActive(this);

        // The asserts show the clear also turns Floor_Level1 off and stops the disabled handler
        // from recording.
        Manager.ClearListeners();
        Manager.MessageCall(this, MessageName.Game_End);
        go.SetActive(false);

        Assert.Equal(0, ends);
        Assert.False(FSMStates.Floor_Level1.IsActive());
        Assert.Single(rec.calls);
    }
}
