/*
 * Checks the ACCESS action components from outside. Each test attaches actions to a handler object
 * and fires them through the handler's OnEvent, a GUI click or a direct DoAction. It then reads
 * back the engine stubs' state: children, bodies, audio and animations. The executor tests fill
 * private step tables by reflection through Step, so the order of steps and their argument records
 * can be checked without the editor.
 */
using System;
using System.Collections;
using ACCESS.Action;
using ACCESS.Message;
using UnityEngine;
using Xunit;

public class ActionTests : Scene
{
    /// A handler with one action of type T, the action given to it as the editor gives it.
    static (AccessOnTimer handler, T action) Fired<T>(Action<T> setup = null) where T : AccessActionBase
    {
        // Settings go in before SetActive(true), so the components are already configured when the
        // object becomes active.
        var go = Inactive("handler");
        var handler = go.AddComponent<AccessOnTimer>();
        var action = go.AddComponent<T>();
        handler.actions.Add(action);
        action.InitInEditor(handler);
        // Runs after InitInEditor, so the test's values replace whatever that call set.
        setup?.Invoke(action);
        go.SetActive(true);
        return (handler, action);
    }

    [Fact]
    public void CreateRandomCubesSpawnsBodiesWithinTheSphere()
    {
        var (handler, action) = Fired<AccessActionCreateRandomCubes>(a => { a.count = 20; a.sphereRadius = 5; a.objectsType = PrimitiveType.Cube; });
        handler.OnEvent();
        Frame();

        // The test expects each cube as a child of the handler, and its distance from the
        // never-moved handler to lie between 0.99 and 5.01: the radius 5 with a 0.01 margin, and a
        // centre cut-out of about 1.
        Assert.Equal(20, handler.transform.childCount);
        foreach (Transform cube in handler.transform)
        {
            Assert.False(cube.GetComponent<Rigidbody>().useGravity);
            Assert.InRange(cube.position.magnitude, 0.99f, 5.01f);
        }
    }

    [Fact]
    public void StopAllAnimationsStopsItselfOrItsChildrenToo()
    {
        var clip = new AnimationClip { name = "spin" };
        var parent = Inactive("parent");
        var own = parent.AddComponent<Animation>();
        // The child is switched on itself but stays inactive in the hierarchy until the parent is
        // activated below.
        var child = Inactive("child", parent.transform).AddComponent<Animation>();
        child.gameObject.SetActive(true);
        var handler = parent.AddComponent<AccessOnTimer>();
        var selfOnly = parent.AddComponent<AccessActionStopAllAnimations>();
        // This action is added to the handler without InitInEditor and runs through OnEvent; the
        // second one below uses InitInRuntime and a direct DoAction.
        selfOnly.inChildrens = false;
        handler.actions.Add(selfOnly);
        parent.SetActive(true);
        foreach (var a in new[] { own, child }) { a.clip = clip; a.Play(); }

        handler.OnEvent();
        Assert.False(own.isPlaying);
        Assert.True(child.isPlaying);

        // inChildrens keeps its default here, and the test expects that default to reach the child
        // too.
        var all = handler.gameObject.AddComponent<AccessActionStopAllAnimations>();
        all.InitInRuntime(handler);
        own.Play();
        all.DoAction();
        Assert.False(own.isPlaying);
        Assert.False(child.isPlaying);

        // A handler with no Animation of its own: nothing to stop, and no throw.
        var bare = Inactive("bare").AddComponent<AccessOnTimer>();
        var none = bare.gameObject.AddComponent<AccessActionStopAllAnimations>();
        none.inChildrens = false;
        none.InitInRuntime(bare);
        none.DoAction();
    }

    [Fact]
    public void GuiButtonClickSendsItsMessage()
    {
        var go = Inactive("gui");
        var onGui = go.AddComponent<AccessOnGui>();
        var button = go.AddComponent<AccessActionUnityGuiButton>();
        button.onClick = MessageName.Demo_Button_LButton;
        onGui.actions.Add(button);
        var receiver = go.AddComponent<AccessOnReceiveMessage>();
        receiver.messageName = MessageName.Demo_Button_LButton;
        var rec = go.AddComponent<Recorder>();
        receiver.actions.Add(rec);
        go.SetActive(true);

        // The two clicks differ only in x: at 200 the test expects no message and at 20 one;
        // Screen.height - 20 is 20 px from the top in GUI terms.
        Input.SetMousePosition(new Vector3(200, Screen.height - 20));
        // Press in one frame and release in the next, so the button sees a full click.
        Input.SetMouseButton(0, true);
        Frame();
        Input.SetMouseButton(0, false);
        Frame();
        Assert.Empty(rec.calls);

        Input.SetMousePosition(new Vector3(20, Screen.height - 20));
        Input.SetMouseButton(0, true);
        Frame();
        Input.SetMouseButton(0, false);
        Frame();
        Assert.Single(rec.calls);
        Assert.Same(go, Manager.CurrentSender);
    }

    [Fact]
    public void RigidbodyActionsAddWakeAndPushBodies()
    {
        var (h1, add) = Fired<AccessAction_AddRigidBody>(a => { a.mass = 3; a.useGravity = true; a.constraints = RigidbodyConstraints.FreezeRotation; });
        h1.OnEvent();
        var body = h1.GetComponent<Rigidbody>();
        Assert.Equal((3f, true, RigidbodyConstraints.FreezeRotation), (body.mass, body.useGravity, body.constraints));
        add.mass = 4; // fired again: the body already there takes the new settings
        h1.OnEvent();
        // Firing twice must not add a second body; the existing one is updated to mass 4.
        Assert.Equal((1, 4f), (h1.GetComponents<Rigidbody>().Length, body.mass));

        var go = Inactive("body");
        var target = go.AddComponent<Rigidbody>();
        target.Sleep();
        go.transform.rotation = Quaternion.Euler(0, 90, 0);
        var handler = go.AddComponent<AccessOnTimer>();
        var wake = go.AddComponent<AccessActionWakeUp>();
        wake.isKinematic = true;
        var world = go.AddComponent<AccessAction_AddForce>();
        world.force = new Vector3(0, 0, 1);
        world.forceMode = ForceMode.VelocityChange;
        var local = go.AddComponent<AccessAction_AddForce>();
        local.force = new Vector3(0, 0, 1);
        local.forceMode = ForceMode.VelocityChange;
        local.localForce = true;
        // Wake runs first, then the world push, then the local one; the stub's AddForce changes
        // velocity even on a kinematic body, so isKinematic does not cancel the pushes.
        foreach (AccessActionBase a in new AccessActionBase[] { wake, world, local })
        {
            handler.actions.Add(a);
            a.InitInEditor(handler);
        }
        go.SetActive(true);
        handler.OnEvent();

        Assert.Same(target, wake.targetRigidbody);
        Assert.False(target.IsSleeping());
        Assert.True(target.isKinematic);
        Assert.False(target.useGravity);
        // The local force is in the body's axes: its forward, turned 90 degrees about y, is world +x.
        Assert.True(target.velocity == new Vector3(1, 0, 1));
    }

    [Fact]
    public void RotatePerSecondTurnsByDeltaTime()
    {
        var (handler, rotate) = Fired<AccessAction_RotatePerSecond>(a => a.angles = new Vector3(0, 90, 0));
        // The frame sets deltaTime to 0.5 s before OnEvent: 90 degrees a second times 0.5 gives
        // 45.
        Frame(0.5f);
        handler.OnEvent();
        Assert.Equal(45f, handler.transform.eulerAngles.y, 3);
    }

    [Fact]
    public void SoundPlaysStopsTogglesAndPicksRandomClips()
    {
        var clip = new AudioClip { name = "beep" };
        var (handler, sound) = Fired<AccessAction_Sound>(a => a.audioClip = clip);
        var audio = handler.GetComponent<AudioSource>();

        // The default type plays the clip; PingPong then stops the source because it is playing;
        // with randomSounds set, the next event must pick one of the two clips; Stop ends it.
        handler.OnEvent();
        Assert.True(audio.isPlaying);
        Assert.Same(clip, audio.clip);
        sound.type = ActionSoundType.PingPong;
        handler.OnEvent();
        Assert.False(audio.isPlaying);
        sound.randomSounds = new[] { new AudioClip { name = "a" }, new AudioClip { name = "b" } };
        handler.OnEvent();
        Assert.Contains(audio.clip, sound.randomSounds);
        sound.type = ActionSoundType.Stop;
        handler.OnEvent();
        Assert.False(audio.isPlaying);
    }

    /// Adds a step to an executor's item table, and its argument record when the record list is named.
    static void Step(object executor, int nameUin, bool method, int number, string recordList = null, params (string field, object value)[] fields)
    {
        // Reads the executor's private list by name and makes an element of its item type,
        // allowing non-public constructors, so steps can be added without the editor.
        var table = (IList)Get(executor, "itemTable");
        var item = Activator.CreateInstance(table.GetType().GetGenericArguments()[0], true);
        Set(item, "itemNameUin", nameUin);
        Set(item, "method", method);
        Set(item, "itemNumber", number);
        table.Add(item);
        if (recordList == null)
            return;
        var records = (IList)Get(executor, recordList);
        var record = Activator.CreateInstance(records.GetType().GetGenericArguments()[0], true);
        // The record's uin is the step number, which ties the record to its step.
        Set(record, "uin", number);
        foreach (var (field, value) in fields)
            Set(record, field, value);
        records.Add(record);
    }

    [Fact]
    public void AnimationExecutorRunsItsStepsInOrder()
    {
        var (handler, exec) = Fired<AnimationExecutor>();
        var anim = handler.gameObject.AddComponent<Animation>();
        anim.AddClip(new AnimationClip { name = "walk" }, "walk");
        Set(exec, "targetAnimation", anim);
        // Steps 1 and 2 are marked as methods and step 3 is not; step 2 takes no record, and the
        // other records go in lists whose names carry their argument types. The name codes are
        // passed as given.
        Step(exec, -1267595847, true, 1, "MethodArgumentStringanimationItems", ("animation", "walk"));
        Step(exec, 1790516659, true, 2);
        Step(exec, 1442042117, false, 3, "VariableDataWrapModewrapModeItems", ("wrapMode", WrapMode.Loop));

        handler.OnEvent();

        // Play ran with the string record, and the variable step left the wrap mode at Loop.
        Assert.True(anim.IsPlaying("walk"));
        Assert.Equal(WrapMode.Loop, anim.wrapMode);
    }

    [Fact]
    public void AnimatorExecutorRunsItsStepsInOrder()
    {
        var (handler, exec) = Fired<AnimatorExecutor>();
        var animator = handler.gameObject.AddComponent<Animator>();
        Set(exec, "targetAnimator", animator);
        Step(exec, 312668083, true, 1, "MethodArgumentStringnameBoolvalueItems", ("name", "run"), ("value", true));
        Step(exec, 89384536, true, 2);
        Step(exec, -262973423, false, 3, "VariableDataFloatspeedItems", ("speed", 2f));

        handler.OnEvent();

        Assert.True(animator.GetBool("run"));
        Assert.Equal(2f, animator.speed);
    }
}
