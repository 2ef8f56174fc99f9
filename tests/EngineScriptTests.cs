/*
 * Drives the viewer scripts through simulated frames, touches, mouse and wheel input, then checks
 * the resulting poses, camera sizes, draw calls and play times. Each scene is built inactive, the
 * script's fields are wired, some by reflection, and only then is the scene activated. Expected
 * values are worked from the scripts' speeds, durations and limits.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ACCESS.Message;
using UnityEngine;
using Xunit;

/// The viewer's engine-only scripts: fly-in, cameras, scheme pan and zoom, waits, UIBox.
public class EngineScriptTests : Scene
{
    /// <summary>
    /// Where the scheme camera starts, and where easing and resets must bring it back.
    /// </summary>
    static readonly Vector3 Home = new Vector3(0, 0, -10);

    /// <summary>
    /// Compares by the length of the difference, so one tolerance covers all three axes.
    /// </summary>
    static void Near(Vector3 expected, Vector3 actual, float tolerance = 1e-3f) =>
        Assert.True((expected - actual).magnitude < tolerance, $"expected {expected}, got {actual}");

    static void Near(float expected, float actual, double tolerance = 1e-3) => Assert.Equal(expected, actual, tolerance);

    /// <summary>
    /// Every touch reports a 0.02 s delta time, whatever the frame's own delta.
    /// </summary>
    static Touch T(float x, float y, float dx, float dy, TouchPhase phase = TouchPhase.Moved) =>
        new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy), deltaTime = 0.02f, phase = phase };

    /// One frame with these touches on the screen, then none.
    static void Touching(float dt, params Touch[] touches)
    {
        Input.SetTouches(touches);
        Frame(dt);
        Input.SetTouches();
    }

    /// Two fingers moving apart or together by 20 px in one frame.
    static void Pinch(bool apart)
    {
        float d = apart ? 10 : -10;
        // Apart: fingers at 90 and 310 that moved -10 and +10, so they came from 100 and 300 and
        // the gap grew from 200 to 220; together: 110 and 290, so the gap shrank from 200 to 180.
        Touching(0.02f, T(100 - d, 100, -d, 0), T(300 + d, 100, d, 0));
    }

    static void Tap() => Touching(0.1f, T(200, 200, 0, 0, TouchPhase.Ended));

    static void Drag() => Touching(0.1f, T(500, 300, 10, -5));

    static (Camera cam, Transform scheme, T script) Scheme<T>(string cameraField) where T : MonoBehaviour
    {
        var cam = new GameObject("schemeCam").AddComponent<Camera>();
        cam.orthographic = true;
        cam.orthographicSize = 10;
        cam.transform.position = Home;
        var go = Inactive("scheme");
        var script = go.AddComponent<T>();
        // schemeCam takes the camera's GameObject, and the other field names take the Camera
        // itself.
        Set(script, cameraField, cameraField == "schemeCam" ? (object)cam.gameObject : cam);
        go.SetActive(true);
        return (cam, go.transform, script);
    }

    static void MoveAway(Camera cam) { cam.transform.position = new Vector3(5, 5, -10); cam.orthographicSize = 20; }

    static void Pose(Transform part, Vector3 position, float yaw, float scale)
    {
        Near(position, part.localPosition);
        Near(yaw, part.localEulerAngles.y, 0.01);
        Near(Vector3.one * scale, part.localScale);
    }

    static Transform Part(Vector3 position, float yaw, Transform parent)
    {
        var part = new GameObject("part").transform;
        part.parent = parent;
        part.localPosition = position;
        part.localEulerAngles = new Vector3(0, yaw, 0);
        return part;
    }

    [Fact]
    public void SlicerFliesPartsInLaterOnesLongerPlaysOutwardAndRestarts()
    {
        var root = Inactive("building");
        var a = Part(new Vector3(1, 0, 0), 30, root.transform);
        var b = Part(new Vector3(0, 2, 0), 30, root.transform);
        var slicer = root.AddComponent<SlicerL>();
        slicer.OffsetX = 10;
        slicer.RotateY = 90;
        slicer.ScaleStart = 0.5f;
        slicer.ScaleEnd = 1;
        slicer.CurveMoveTo = slicer.CurveRotateTo = slicer.CurveScaleTo = AnimationCurve.Linear(0, 0, 1, 1);
        slicer.offsetTime = 4; // parts take 0.25 s and 0.5 s
        slicer.Elements = new List<MoveElement> { new MoveElement { ActiveElement = a }, new MoveElement { ActiveElement = b } };
        root.SetActive(true);

        // At time 0, part a sits at its start pose: 10 out in x, yaw 30 + 90 = 120, scale 0.5.
        Frame(0);
        Pose(a, new Vector3(11, 0, 0), 120, 0.5f);
        Frame(0.125f);
        // At 0.125 s, a is half way through its 0.25 s: x 1 + 10 × 0.5 = 6, yaw 30 + 45 = 75,
        // scale 0.75; b is a quarter through its 0.5 s: x 7.5, yaw 97.5, scale 0.625.
        Pose(a, new Vector3(6, 0, 0), 75, 0.75f);
        Pose(b, new Vector3(7.5f, 2, 0), 97.5f, 0.625f);
        Frame(0.5f);
        Pose(a, new Vector3(1, 0, 0), 30, 1);
        Pose(b, new Vector3(0, 2, 0), 30, 1);

        slicer.InvertAnimation = true;
        slicer.ResetAnimation();
        // Played outward after ResetAnimation, a has run its whole 0.25 s and is fully out at 11,
        // while b is half way, at x 5.
        Frame(0.25f);
        Near(new Vector3(11, 0, 0), a.localPosition);
        Near(new Vector3(5, 2, 0), b.localPosition);

        slicer.InvertAnimation = false;
        // The Marker_Reset message puts a back at rest at once; the next frame restarts it from
        // the offset, half way in after 0.125 s.
        Manager.MessageCall(this, MessageName.Marker_Reset);
        Near(new Vector3(1, 0, 0), a.localPosition);
        Frame(0.125f);
        Near(new Vector3(6, 0, 0), a.localPosition);
    }

    [Fact]
    public void SlicerScaleXyzScalesEachAxisOnItsCurveAndPlaysOutward()
    {
        var root = Inactive("building");
        var part = Part(new Vector3(1, 0, 0), 0, root.transform);
        var slicer = root.AddComponent<SlicerL_scaleXYZ>();
        slicer.OffsetY = 4;
        slicer.ScaleEnd = 2;
        slicer.CurveMoveTo = slicer.CurveRotateTo = slicer.CurveScaleToX = AnimationCurve.Linear(0, 0, 1, 1);
        slicer.CurveScaleToY = new AnimationCurve(new Keyframe(0, 1));
        slicer.CurveScaleToZ = AnimationCurve.Linear(0, 0, 2, 1);
        slicer.offsetTime = 4;
        slicer.Elements = new List<MoveElement2> { new MoveElement2 { ActiveElement = part } };
        root.SetActive(true);

        // With one part taking 0.25 s, 0.125 s is half way: y is 4 × 0.5 = 2, and each scale axis
        // is ScaleEnd 2 times its own curve: x 0.5 × 2 = 1, the flat y curve 1 × 2 = 2, z 0.25 × 2
        // = 0.5.
        Frame(0.125f);
        Near(new Vector3(1, 2, 0), part.localPosition);
        Near(new Vector3(1, 2, 0.5f), part.localScale);
        Frame(0.25f);
        Near(new Vector3(1, 0, 0), part.localPosition);
        // With no ResetAnimation here, turning InvertAnimation on after the part has come to rest
        // makes the next 0.25 s carry it out to the full offset of 4.
        slicer.InvertAnimation = true;
        Frame(0.25f);
        Near(new Vector3(1, 4, 0), part.localPosition);
    }

    [Fact]
    public void CameraOrbitTurnsWithinPitchLimitsZoomsWithinDistanceLimitsAndTurnsOff()
    {
        var target = new GameObject("target").transform;
        target.position = new Vector3(1, 2, 3);
        var go = Inactive("camera");
        var orbit = go.AddComponent<CameraOrbit>();
        orbit.target = target;
        orbit.distance = 150;
        go.SetActive(true);
        var cam = go.transform;
        float Dist() => Vector3.Distance(cam.position, target.position);
        void Mouse(float x, float y) { Input.SetMousePosition(new Vector3(x, y)); Frame(); }
        void Wheel(float v) { Input.SetAxis("Mouse ScrollWheel", v); Frame(); }

        // Starts level with the target at the set distance of 150, straight behind it along -z.
        Frame();
        Near(target.position + new Vector3(0, 0, -150), cam.position);
        Input.SetMouseButton(0, true);
        // The first move sets where the drag starts; the second moves 10 px.
        Mouse(100, 100);
        Mouse(110, 100); // 10 px at xSpeed 250: 50 degrees of yaw
        float yaw = 50 * Mathf.Deg2Rad;
        Near(target.position + new Vector3(-150 * Mathf.Sin(yaw), 0, -150 * Mathf.Cos(yaw)), cam.position, 0.01f);
        Near(1, Vector3.Dot(cam.forward, (target.position - cam.position).normalized));
        // Dragging 100 px down hits the upper pitch limit of 80 degrees; 300 px up then hits the
        // lower one, which leaves the camera level with the target.
        Mouse(110, 0);
        Near(150 * Mathf.Sin(80 * Mathf.Deg2Rad), cam.position.y - target.position.y, 0.01);
        Mouse(110, 300);
        Near(0, cam.position.y - target.position.y, 0.01);
        Input.SetMouseButton(0, false);
        Frame();

        // One wheel unit moves 50 (490 to 440 below), so 2 units in would reach 50 and 20 out
        // would reach 1150: the expected 100 and 500 are the distance limits.
        Wheel(2);
        Near(100, Dist(), 0.01);
        Wheel(-20);
        Near(500, Dist(), 0.01);
        Pinch(apart: true); // 20 px wider at zoomSpeed 0.5
        Near(490, Dist(), 0.01);

        // While the orbit is turned off, neither a drag nor the wheel may move the camera at all.
        orbit.TurnOff();
        var frozen = cam.position;
        Input.SetMouseButton(0, true);
        Mouse(110, 300);
        Mouse(200, 200);
        Input.SetMouseButton(0, false);
        Wheel(1);
        Assert.Equal(frozen, cam.position);
        orbit.TurnOn();
        Wheel(1);
        Near(440, Dist(), 0.01);
    }

    [Fact]
    public void CheckTriangleLinesAreRedOnlyWhileTheButtonIsHeldInside()
    {
        var camera = new GameObject("camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        var check = Inactive("check");
        check.AddComponent<CheckTriangle>();
        check.SetActive(true);
        Frame();

        string LineColours(Vector3 mouse, bool held)
        {
            Input.SetMousePosition(mouse);
            Input.SetMouseButton(0, held);
            // Console output is captured for one frame and restored in finally, so a failing frame
            // cannot leave it redirected.
            var console = Console.Out;
            var output = new StringWriter();
            Console.SetOut(output);
            try { Frame(); }
            finally { Console.SetOut(console); }
            // Expects three DrawLine lines per frame, one per side, and reduces their colours to
            // one word when they all agree.
            var lines = output.ToString().Split('\n').Where(l => l.StartsWith("DrawLine")).ToArray();
            Assert.Equal(3, lines.Length);
            return string.Join(",", lines.Select(l => l.Contains(Color.red.ToString()) ? "red" : l.Contains(Color.blue.ToString()) ? "blue" : l).Distinct());
        }

        var inside = new Vector3(87, Screen.height - 42); // the centroid of a, b, c (GUI y from the top)
        // Red only while the button is held and the mouse is inside; outside or released, blue.
        Assert.Equal("red", LineColours(inside, held: true));
        Assert.Equal("blue", LineColours(new Vector3(500, 300), held: true));
        Assert.Equal("blue", LineColours(inside, held: false));
    }

    [Fact]
    public void MoveTexture2DPansEasesBackOnADoubleTapAndResets()
    {
        var (cam, scheme, mover) = Scheme<MoveTexture2D>("schemeCam");

        Drag(); // delta * deltaTime * orthographicSize, against the finger
        // (10, -5) × 0.1 s × size 10 = (10, -5), moved against the finger.
        Near(new Vector3(-10, 5, 0), scheme.position);

        MoveAway(cam);
        Tap();
        Frame(0.5f);
        Tap(); // 0.6 s after the first: not a double tap
        Assert.Equal(new Vector3(5, 5, -10), cam.transform.position);
        Tap(); // 0.1 s after the last
        // The start is |(5, 5, 0)| ≈ 7.07 from Home, so a distance between 5 and 7 means the
        // camera has moved, but by less than 2.07.
        Assert.InRange((cam.transform.position - Home).magnitude, 5, 7); // part of the way this frame
        for (int i = 0; i < 60; i++)
            Frame(0.5f);
        Near(Home, cam.transform.position, 0.11f);
        Near(10, cam.orthographicSize, 0.011);

        MoveAway(cam);
        // Both reset calls snap back exactly, with no easing.
        mover.ResetPosition();
        mover.ResetOrthographicSize();
        Assert.Equal(Home, cam.transform.position);
        Assert.Equal(10, cam.orthographicSize);
    }

    [Fact]
    public void MoveTexturePansEasesBackForceResetsAndTurnsOff()
    {
        var (cam, scheme, mover) = Scheme<moveTexture>("schemeCam");

        Drag(); // moveSpeed is tripled at Start
        // 3 × (10, -5) × 0.1 × 10 = (30, -15), against the finger.
        Near(new Vector3(-30, 15, 0), scheme.position);

        MoveAway(cam);
        Tap();
        Tap();
        for (int i = 0; i < 60; i++)
            Frame(0.5f);
        Near(Home, cam.transform.position, 0.06f);
        Near(10, cam.orthographicSize, 0.051);

        MoveAway(cam);
        mover.ForceReset();
        Assert.Equal(Home, cam.transform.position);
        Assert.Equal(10, cam.orthographicSize);

        // The scheme stays where the first drag put it, since ForceReset moved only the camera.
        mover.TurnOff();
        Drag();
        Near(new Vector3(-30, 15, 0), scheme.position);
    }

    [Fact]
    public void ZoomTexture2DPinchChangesSizeWithinItsLimits()
    {
        var (cam, _, _) = Scheme<ZoomTexture2D>("selectedCamera");
        cam.orthographicSize = 20;

        Pinch(apart: false); // closing fingers enlarge the size, 0.06 a frame above editZoomAfter
        Near(20.06f, cam.orthographicSize);
        Touching(0.02f, T(110, 100, 10, 0), T(310, 100, 10, 0)); // two fingers dragged at one gap: no zoom
        Near(20.06f, cam.orthographicSize);
        Pinch(apart: true);
        Near(20, cam.orthographicSize);
        // 89.98 + 0.06 would be 90.04 and 15.03 - 0.06 would be 14.97: the size is held between 15
        // and 90.
        cam.orthographicSize = 89.98f;
        Pinch(apart: false);
        Assert.Equal(90, cam.orthographicSize);
        cam.orthographicSize = 15.03f;
        Pinch(apart: true);
        Assert.Equal(15, cam.orthographicSize);
    }

    [Fact]
    public void ZoomTexturePinchChangesSizeWithinItsLimitsUntilTurnedOff()
    {
        var (cam, _, zoom) = Scheme<zoomTexture>("selectedCamera");
        cam.orthographicSize = 20;

        Pinch(apart: false); // speed is halved at Start: 0.03 a frame
        Near(20.03f, cam.orthographicSize);
        Touching(0.02f, T(110, 100, 10, 0), T(310, 100, 10, 0)); // two fingers dragged at one gap: no zoom
        Near(20.03f, cam.orthographicSize);
        // 15.01 - 0.03 = 14.98 is held at 15; after TurnOff, a closing pinch that would give 15.03
        // changes nothing.
        cam.orthographicSize = 15.01f;
        Pinch(apart: true);
        Assert.Equal(15, cam.orthographicSize);
        zoom.TurnOff();
        Pinch(apart: false);
        Assert.Equal(15, cam.orthographicSize);
    }

    static Animation Animated<T>(Action<T> setup) where T : MonoBehaviour
    {
        var go = Inactive("animated");
        var anim = go.AddComponent<Animation>();
        anim.playAutomatically = false;
        anim.clip = new AnimationClip { name = "fly" };
        setup(go.AddComponent<T>());
        go.SetActive(true);
        return anim;
    }

    [Fact]
    public void AnimWaitForPlaysAfterItsWait()
    {
        var anim = Animated<animWaitFor>(w => w.animWaitStart = 1);

        for (int i = 0; i < 4; i++) // Start at 0.25 s, then to 1.0 s
            Frame(0.25f);
        Assert.False(anim.isPlaying);
        // 1.25 s is Start at 0.25 s plus the 1 s wait.
        Frame(0.25f);
        Assert.True(anim.IsPlaying("fly"));
    }

    [Fact]
    public void AnimWaitForRandPlaysAgainAndAgainAfterRandomWaits()
    {
        var anim = Animated<animWaitFor_Rand>(w => { w.animWaitStart = 1; w.minStart = 0.1f; w.maxStart = 0.2f; });

        var plays = new List<float>();
        for (int i = 0; i < 300; i++)
        {
            Frame(0.01f);
            if (anim.isPlaying) { plays.Add(Time.time); anim.Stop(); } // Stop, so the next Play shows
        }

        // A wait of 1 s from Start (at 0.01 s), three random gaps, then the wait again.
        Assert.InRange(plays.Count, 5, 8);
        // Gaps of 0.1 to 0.2 s are checked with 0.005 and 0.015 of slack for the 0.01 s frames;
        // the fifth play comes 1 s after the fourth, once three random gaps have passed.
        Near(1.01f, plays[0], 0.015);
        for (int i = 1; i < 4; i++)
            Assert.InRange(plays[i] - plays[i - 1], 0.095f, 0.215f);
        Near(1, plays[4] - plays[3], 0.015);
    }

    [Fact]
    public void UIBoxDrawsTheNamedResourceTextureAsItsBackground()
    {
        // A fresh folder under the temp path serves as Application.dataPath, so UIBox finds
        // plan.png under Resources.
        var assets = Path.Combine(Path.GetTempPath(), "uibox-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(assets, "Resources"));
        File.WriteAllBytes(Path.Combine(assets, "Resources", "plan.png"), Convert.FromBase64String( // a valid 2x3 PNG
            "iVBORw0KGgoAAAANSUhEUgAAAAIAAAADCAIAAAA2iEnWAAAAC0lEQVR4nGNgwAIAABUAAapll8QAAAAASUVORK5CYII="));
        Application.dataPath = assets;
        try
        {
            GUI.drawn.Clear();
            new UIBox(new Rect(1, 2, 30, 40), "plan").Draw();
            new UIBox(new Rect(5, 5, 5, 5), "missing").Draw();

            Assert.Equal(new[] { "Box", "Box" }, GUI.drawn.Select(d => d.kind));
            Assert.Equal(new Rect(1, 2, 30, 40), GUI.drawn[0].rect);
            var background = GUI.drawn[0].style.normal.background;
            Assert.Equal((2, 3), (background.width, background.height));
            // A resource that does not exist still draws the box, with no background.
            Assert.Null(GUI.drawn[1].style.normal.background);
        }
        finally
        {
            Application.dataPath = null; // back to the default assets folder
            Directory.Delete(assets, true);
        }
    }
}
