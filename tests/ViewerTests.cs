/*
 * Tests drive a Unity scene through marker tracking, the floor slider and dissolve, closing the
 * plan view, inventory equipping and video playback. Each test builds objects inactive, wires
 * their fields, then activates them so their start-up code sees the finished setup. Frame and
 * PlayerLoop.Run then advance time, and the assertions read FSMStates, renderer flags and material
 * floats. FSMStates and UIItemSlot.heldItem are shared static state, so tests set them with
 * SetActive(this) and clear them themselves. Console output is captured so that logged Error and
 * Warning lines can be counted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ACCESS.FSM;
using UnityEngine;
using Xunit;

public class ViewerTests : Scene
{
    /// Runs body with the console captured; returns what was written.
    static string Captured(Action body)
    {
        // The old writer is put back in finally, so an assertion thrown inside body cannot leave
        // later tests writing into this StringWriter.
        var old = Console.Out;
        var text = new StringWriter();
        Console.SetOut(text);
        try { body(); } finally { Console.SetOut(old); }
        // Callers split this text on '\n' and match line prefixes.
        return text.ToString();
    }

    static GameObject WithCamera(string name, bool enabled)
    {
        var go = Inactive(name);
        go.AddComponent<Camera>().enabled = enabled;
        return go;
    }

    /// <summary>
    /// Renderer.material returns the renderer's own material instance, so each floor's dissolve
    /// value is read separately.
    /// </summary>
    static float Dissolve(Renderer r) { return r.material.GetFloat("_DissolveAmmount"); }

    // ---- 9. Marker ----
    [Fact]
    public void MarkerSeenResetsTheFlyInAndSetsFoundElseLost()
    {
        var part = new GameObject("part");
        // (1,2,3) is the rest position that finding the marker must restore.
        part.transform.localPosition = new Vector3(1, 2, 3);
        var slicer = Inactive("model").AddComponent<SlicerL>();
        // The chained assignments give OffsetY and ScaleStart 5, and offsetTime and ScaleEnd 1.
        slicer.OffsetY = slicer.ScaleStart = 5;
        slicer.offsetTime = slicer.ScaleEnd = 1;
        slicer.CurveMoveTo = slicer.CurveRotateTo = slicer.CurveScaleTo = AnimationCurve.Linear(0, 0, 1, 1);
        slicer.Elements = new List<MoveElement> { new MoveElement { ActiveElement = part.transform } };
        var marker = Inactive("marker");
        var tracker = marker.AddComponent<TrackableBehaviour>();
        var handler = marker.AddComponent<AlnovikTrackableEventHandler>();
        // The handler and slicer are wired while inactive, so the handler's start-up code already
        // sees SlicerLScript.
        handler.SlicerLScript = slicer;
        slicer.gameObject.SetActive(true);
        marker.SetActive(true);
        Frame();

        foreach (var found in new[] { TrackableBehaviour.Status.DETECTED, TrackableBehaviour.Status.TRACKED, TrackableBehaviour.Status.EXTENDED_TRACKED })
        {
            // 0.3 s of fly-in moves the part off its rest position, so the reset below is
            // observable.
            Frame(0.3f);
            Assert.NotEqual(new Vector3(1, 2, 3), part.transform.localPosition);
            // The reset happens inside SetStatus itself, with no frame in between.
            tracker.SetStatus(found);
            Assert.Equal(new Vector3(1, 2, 3), part.transform.localPosition);
            Assert.True(FSMStates.MarkerStatus_Found.IsActive());
            tracker.SetStatus(TrackableBehaviour.Status.NOT_FOUND);
            Assert.True(FSMStates.MarkerStatus_Lost.IsActive());
        }
        // UNKNOWN is treated as lost, just like NOT_FOUND.
        tracker.SetStatus(TrackableBehaviour.Status.UNKNOWN);
        Assert.True(FSMStates.MarkerStatus_Lost.IsActive());

        tracker.SetStatus(TrackableBehaviour.Status.TRACKED);
        // The tracker reports TRACKED while the FSM is forced to Lost, so only ForceUpdateStatus
        // can bring the two back in line.
        FSMStates.MarkerStatus_Lost.SetActive(this);
        Frame(0.3f);
        handler.ForceUpdateStatus();
        Assert.True(FSMStates.MarkerStatus_Found.IsActive());
        Assert.Equal(new Vector3(1, 2, 3), part.transform.localPosition);
    }

    // ---- 11. Floors ----
    class Building
    {
        /// <summary>
        /// Handles that Build returns so tests can drive the slider and inspect each floor.
        /// </summary>
        public DissolverController controller;
        public UISlider slider;
        public FloorValueLimits limits;
        /// <summary>
        /// Index 0 is the bottom floor and index 7 the top one, the only floor with glass.
        /// </summary>
        public Renderer[] floors = new Renderer[8];
        public Renderer glass;
    }

    /// Eight floors, each with one tagged mesh (the top one with glass too), and the floor slider.
    static Building Build()
    {
        var b = new Building();
        b.controller = Inactive("building").AddComponent<DissolverController>();
        b.controller.floors = new DissolverTags[8];
        for (int i = 0; i < 8; i++)
        {
            var tags = Inactive("floor" + i).AddComponent<DissolverTags>();
            tags.TagForDissolve = "floor" + i;
            // "none" is used as the tag for floors that have no glass.
            tags.TagForGlass = i == 7 ? "glass7" : "none";
            tags.TagForOver = "none";
            tags.DissolveInCurve = AnimationCurve.Linear(0, 0, 1, 1);
            b.controller.floors[i] = tags;
            // Each mesh carries the same tag as its DissolverTags.TagForDissolve, which is how the
            // two are matched.
            b.floors[i] = new GameObject("mesh" + i) { tag = "floor" + i }.AddComponent<MeshRenderer>();
        }
        b.glass = new GameObject("glass") { tag = "glass7" }.AddComponent<MeshRenderer>();
        var sliderGo = Inactive("slider");
        b.slider = sliderGo.AddComponent<UISlider>();
        // Eight steps give slider values k/7 for k = 0..7, and step k selects floor k+1.
        b.slider.numberOfSteps = 8;
        b.limits = sliderGo.AddComponent<FloorValueLimits>();
        // 2/7 is step 2, which is floor 3.
        b.limits.MaxValue = 2 / 7f;
        // Limit is added before SetFloorFromUISlider, so on the plan the controller receives the
        // clamped value; 6/7 is expected to end at Floor_Level3.
        b.slider.onChange.Add(new EventDelegate(b.limits, "Limit"));
        b.slider.onChange.Add(new EventDelegate(b.controller, "SetFloorFromUISlider"));
        b.controller.FloorSlider = b.slider;
        foreach (var t in b.controller.floors)
            t.gameObject.SetActive(true);
        b.controller.gameObject.SetActive(true);
        sliderGo.SetActive(true);
        // This frame runs start-up code, which swaps the floor and glass shaders checked at the
        // top of the slider test.
        Frame();
        return b;
    }

    [Fact]
    public void SliderStepSetsTheFloorAndDissolvesTheFloorsAboveOneByOne()
    {
        var b = Build();
        Assert.Equal("PlayDisplay/chamelionSurfaceDissolve", b.floors[0].material.shader.name);
        Assert.Equal("PlayDisplay/glassSurface", b.glass.material.shader.name);

        // 3/7 is step 3, which is Floor_Level4.
        b.slider.value = 3 / 7f;
        Assert.True(FSMStates.Floor_Level4.IsActive());
        Frame(0.1f);
        // The top floor has begun (1 down to -0.05 along the curve); the next waits its turn.
        Assert.Equal(1 - 1.05f * 0.1f, Dissolve(b.floors[7]), 4);
        // The glass follows the same value: 1 - 1.05 * 0.1 = 0.895.
        Assert.Equal(1 - 1.05f * 0.1f, b.glass.material.GetFloat("_Transp"), 4);
        Assert.True(b.floors[7].enabled);
        // Floor 6 stays at 0 because it has not started yet.
        Assert.Equal(0f, Dissolve(b.floors[6]));
        PlayerLoop.Run(2);
        for (int i = 0; i < 8; i++)
            Assert.Equal(i <= 3, b.floors[i].enabled);
        // -0.05 is the end of the dissolve-out curve.
        Assert.Equal(-0.05f, Dissolve(b.floors[4]), 4);

        // 5/7 is step 5, Floor_Level6, so indices 4 and 5 dissolve back in.
        b.slider.value = 5 / 7f;
        Assert.True(FSMStates.Floor_Level6.IsActive());
        // The floor already shown is not dissolved in again.
        Frame();
        Assert.True(b.floors[3].enabled);
        PlayerLoop.Run(2);
        for (int i = 0; i < 8; i++)
            Assert.Equal(i <= 5, b.floors[i].enabled);
        // A floor that has dissolved back in ends at 1.
        Assert.Equal(1f, Dissolve(b.floors[5]), 4);
    }

    [Fact]
    public void FloorOutOfRangeOrWithoutStepsIsLoggedAndIgnored()
    {
        var b = Build();
        // Level 8 is the baseline that the rejected calls must leave unchanged.
        FSMStates.Floor_Level8.SetActive(this);
        var log = Captured(() =>
        {
            // A value above 1, a value below 0 and zero steps each log one Error line and change
            // nothing.
            b.controller.SetFloor(1.5f, 7);
            b.controller.SetFloor(-0.1f, 7);
            b.controller.SetFloor(0.5f, 0);
            PlayerLoop.Run(2);
        });
        Assert.Equal(3, log.Split('\n').Count(l => l.StartsWith("Error:")));
        Assert.True(FSMStates.Floor_Level8.IsActive());
        // Build leaves every floor enabled, and the rejected calls keep it so.
        Assert.All(b.floors, r => Assert.True(r.enabled));
    }

    [Fact]
    public void SliderIsHeldAtMaxValueOnlyOnThePlan()
    {
        var b = Build();
        b.slider.value = 5 / 7f;
        // Off the plan, the value is not limited.
        Assert.Equal(5 / 7f, b.slider.value);

        FSMStates.CurrentPlane_Plan.SetActive(this);
        b.slider.value = 1 / 7f;
        // A value below MaxValue passes through unchanged.
        Assert.Equal(1 / 7f, b.slider.value);
        b.slider.value = 6 / 7f;
        // 6/7 is clamped to MaxValue, 2/7.
        Assert.Equal(2 / 7f, b.slider.value);
        Assert.True(FSMStates.Floor_Level3.IsActive());

        FSMStates.CurrentPlane_Building.SetActive(this);
        b.slider.value = 6 / 7f;
        Assert.Equal(6 / 7f, b.slider.value);
    }

    [Fact]
    public void TurnSliderTakesHitsOnlyWhileTheMarkerIsFoundOrInFreeView()
    {
        var go = Inactive("turn");
        var collider = go.AddComponent<BoxCollider>();
        go.AddComponent<TurnSlider>();
        go.SetActive(true);
        Frame();
        // With no marker found, the first frame switches the collider off.
        Assert.False(collider.enabled);

        // Found in AR view turns it on, lost in AR view turns it off, and free view turns it on
        // even while lost.
        foreach (var (marker, view, on) in new[] { (FSMStates.MarkerStatus_Found, FSMStates.ViewModel_ArView, true),
            (FSMStates.MarkerStatus_Lost, FSMStates.ViewModel_ArView, false), (FSMStates.MarkerStatus_Lost, FSMStates.ViewModel_FreeView, true) })
        {
            marker.SetActive(this);
            view.SetActive(this);
            Frame();
            Assert.Equal(on, collider.enabled);
        }
    }

    // ---- 12. ClosePlanes ----
    [Fact]
    public void ClosingThePlanTurnsOnTheViewCameraAndTheOrbit()
    {
        var arCamera = WithCamera("AR camera", false);
        // The AR camera is registered with QCARManager so the close action can turn it on in AR
        // view.
        QCARManager.Instance.ARCamera = arCamera;
        var freeCamera = WithCamera("free camera", false);
        var orbit = freeCamera.AddComponent<CameraOrbit>();
        orbit.target = new GameObject("target").transform;
        var plan = WithCamera("plan camera", true);
        var close = plan.AddComponent<ClosePlanes>();
        close.MyCamera = plan.GetComponent<Camera>();
        close.FreeCamera = freeCamera;
        arCamera.SetActive(true); freeCamera.SetActive(true); plan.SetActive(true);
        Frame();

        // In each view, the matching camera must be shown and the other camera left off.
        foreach (var (view, shown, other) in new[] { (FSMStates.ViewModel_ArView, arCamera, freeCamera), (FSMStates.ViewModel_FreeView, freeCamera, arCamera) })
        {
            // Each pass starts again from the plan, with its camera on and the orbit turned off.
            FSMStates.CurrentPlane_Plan.SetActive(this);
            view.SetActive(this);
            close.MyCamera.enabled = true;
            orbit.TurnOff();

            // SendMessage invokes the component's OnClick the way a click would.
            plan.SendMessage("OnClick");

            Assert.True(FSMStates.CurrentPlane_Building.IsActive());
            Assert.True(shown.GetComponent<Camera>().enabled);
            Assert.False(other.GetComponent<Camera>().enabled);
            Assert.False(close.MyCamera.enabled);
            Assert.True(orbit.executed);
            // Switched off so the next pass can check this camera as the hidden one.
            shown.GetComponent<Camera>().enabled = false;
        }
    }

    // ---- 14. Inventory ----
    [Fact]
    public void ItemsAreEquippedFromTheDatabaseAndSwappedInTheirSlot()
    {
        // heldItem is static, so it is cleared before and after the test.
        UIItemSlot.heldItem = null;
        var sword = new InvBaseItem { id16 = 1, name = "sword", slot = InvBaseItem.Slot.Weapon, minItemLevel = 5, maxItemLevel = 10 };
        var shield = new InvBaseItem { id16 = 2, name = "shield", slot = InvBaseItem.Slot.Shield, minItemLevel = 3, maxItemLevel = 4 };
        var db = Inactive("db").AddComponent<InvDatabase>();
        db.items = new List<InvBaseItem> { sword, shield };
        db.gameObject.SetActive(true);
        var player = Inactive("player");
        // 99 is not in the database, so it yields a warning that names it.
        player.AddComponent<EquipItems>().itemIDs = new[] { 1, 2, 99 };
        player.SetActive(true);

        // The first frame runs EquipItems, which equips the items and removes itself, leaving an
        // InvEquipment behind.
        var log = Captured(() => Frame());

        Assert.Null(player.GetComponent<EquipItems>());
        var equipment = player.GetComponent<InvEquipment>();
        foreach (var item in new[] { sword, shield })
        {
            var equipped = equipment.GetItem(item.slot);
            Assert.Same(item, equipped.baseItem);
            // Levels fall within the item's range, inclusive: 5 to 10 for the sword, 3 to 4 for
            // the shield.
            Assert.InRange(equipped.itemLevel, item.minItemLevel, item.maxItemLevel);
            Assert.True(Enum.IsDefined(equipped.quality));
        }
        Assert.Contains(log.Split('\n'), l => l.StartsWith("Warning:") && l.Contains("99"));

        var randomGo = Inactive("random");
        var random = randomGo.AddComponent<EquipRandomItem>();
        random.equipment = Inactive("other").AddComponent<InvEquipment>();
        randomGo.SetActive(true);
        // The random equip draws exactly one item from the database.
        randomGo.SendMessage("OnClick");
        var got = random.equipment.equippedItems.Where(i => i != null).ToArray();
        Assert.Single(got);
        Assert.Contains(got[0].baseItem, db.items);
        Assert.InRange(got[0].itemLevel, got[0].baseItem.minItemLevel, got[0].baseItem.maxItemLevel);

        var slotGo = Inactive("weapon slot");
        var slot = slotGo.AddComponent<UIEquipmentSlot>();
        slot.equipment = equipment;
        slot.slot = InvBaseItem.Slot.Weapon;
        slotGo.SetActive(true);
        var old = equipment.GetItem(InvBaseItem.Slot.Weapon);
        Assert.Same(old, slot.Item);
        // Clicking the slot swaps the held item in and puts the previously equipped sword into the
        // hand.
        var held = UIItemSlot.heldItem = new InvGameItem(1, sword);
        slotGo.SendMessage("OnClick");
        Assert.Same(held, slot.Item);
        Assert.Same(old, UIItemSlot.heldItem);
        UIItemSlot.heldItem = null;
    }

    // ---- 15. Video ----
    [Fact]
    public void VideoPlaysFullScreenFromTheStartAndBringsTheMenuBackAtTheEnd()
    {
        var menus = new[] { Inactive("menu"), Inactive("back") };
        var go = Inactive("video");
        var video = go.AddComponent<VideoPlaybackBehaviour>();
        var playback = go.AddComponent<VideoPlayback>();
        playback.MenuGameObjects = menus;
        go.SetActive(true);
        Frame();

        // Play hides the menus and starts from position 0 in full screen.
        playback.Play();
        Frame();
        Assert.True(video.VideoPlayer.fullScreen);
        Assert.Equal(0f, video.VideoPlayer.seekPosition);
        Assert.Equal(VideoPlayerHelper.MediaState.PLAYING, video.CurrentState);
        Assert.All(menus, m => Assert.False(m.activeSelf));

        // Reaching the end brings every menu back.
        video.PlayToEnd();
        Assert.All(menus, m => Assert.True(m.activeSelf));
        menus[0].SetActive(false); // hidden while the video stays at its end: shown again
        Frame();
        Assert.True(menus[0].activeSelf);
    }
}
