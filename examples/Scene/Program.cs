// The host's part, as the engine would do it from the scene file: builds the viewer's scene in
// code (objects made inactive, their fields set, then activated) and plays a short session frame by
// frame, as the tracker, the touch screen and the user would. Every line it prints after a step is
// read from the project's objects.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ACCESS.FSM;
using ACCESS.MultiLanguage;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Creates the object inactive so that components added to it and to its children get their
    /// fields set before any Awake or OnEnable runs; those callbacks fire only when the object
    /// becomes active in the hierarchy.
    /// </summary>
    static GameObject Inactive(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        if (parent != null)
            go.transform.parent = parent;
        return go;
    }

    /// <summary>
    /// Runs fixed 0.02-second frames until the span is covered: 0.02 gives one frame, 0.1 gives
    /// five and 1 gives fifty.
    /// </summary>
    static void Frames(float seconds)
    {
        PlayerLoop.Run(seconds, 0.02f);
    }

    static void Main()
    {
        Console.OutputEncoding = Encoding.UTF8;
        Screen.SetResolution(1024, 768, true);
        // Shared by every curve field below. Between its ends it returns the time itself, so 0.5
        // gives 0.5 through the Hermite terms with slope-1 tangents. Outside its ends it holds 0
        // or 1.
        var curve = AnimationCurve.Linear(0, 0, 1, 1);

        // The building: eight floors, each a part that flies in and a mesh that dissolves.
        var building = Inactive("building");
        var slicer = building.AddComponent<SlicerL>();
        slicer.OffsetY = 20;
        slicer.RotateY = 90;
        slicer.ScaleStart = 0.5f;
        slicer.ScaleEnd = 1;
        slicer.offsetTime = 8;
        // All three fields point at the same curve object.
        slicer.CurveMoveTo = slicer.CurveRotateTo = slicer.CurveScaleTo = curve;
        slicer.Elements = new List<MoveElement>();
        var controller = building.AddComponent<DissolverController>();
        controller.floors = new DissolverTags[8];
        var floorMeshes = new Renderer[8];
        for (int i = 0; i < 8; i++)
        {
            // Each floor is parented to the still-inactive building, so activating the floor at
            // the end of the loop runs nothing yet.
            var floor = Inactive("Floor" + (i + 1), building.transform);
            // Floors stack 3 units apart: Floor1 is at y 0 and Floor8 at y 21.
            floor.transform.localPosition = new Vector3(0, 3 * i, 0);
            slicer.Elements.Add(new MoveElement { ActiveElement = floor.transform });
            var tags = floor.AddComponent<DissolverTags>();
            tags.TagForDissolve = "Floor" + (i + 1);
            // Only the top floor, Floor8 (i = 7), is tagged for the glass, matching the Glass tag
            // of the quad made after the loop.
            tags.TagForGlass = i == 7 ? "Glass" : "NoGlass";
            tags.TagForOver = "NoOver";
            tags.DissolveInCurve = curve;
            var mesh = GameObject.CreatePrimitive(PrimitiveType.Cube);
            // The mesh carries its floor's dissolve tag, Floor1 to Floor8. Its renderer is kept in
            // floorMeshes so that Print can report which floors are shown.
            mesh.tag = tags.TagForDissolve;
            mesh.transform.parent = floor.transform;
            floorMeshes[i] = mesh.renderer;
            controller.floors[i] = tags;
            floor.SetActive(true);
        }
        GameObject.CreatePrimitive(PrimitiveType.Quad).tag = "Glass";

        // The floor slider, its limit in plan view, and the collider that follows the marker.
        var sliderObj = Inactive("FloorSlider");
        var slider = sliderObj.AddComponent<UISlider>();
        slider.numberOfSteps = 8;
        var limits = sliderObj.AddComponent<FloorValueLimits>();
        // With eight steps the slider takes values k/7 for floor k + 1, so 5/7 caps it at floor 6
        // and the 6/7 set later means floor 7.
        limits.MaxValue = 5 / 7f;
        slider.onChange.Add(new EventDelegate(limits, "Limit"));
        slider.onChange.Add(new EventDelegate(controller, "SetFloorFromUISlider"));
        controller.FloorSlider = slider;
        sliderObj.AddComponent<BoxCollider>();
        var turnSlider = sliderObj.AddComponent<TurnSlider>();

        // The marker with its tracker.
        var marker = Inactive("marker");
        var tracker = marker.AddComponent<TrackableBehaviour>();
        tracker.TrackableName = "BuildingMarker";
        marker.AddComponent<AlnovikTrackableEventHandler>().SlicerLScript = slicer;

        // The AR camera, the free camera orbiting the building, and the plan camera.
        var arCamera = Inactive("ARCamera");
        // Cameras start disabled; which ones are on is what Print reports after each step.
        arCamera.AddComponent<Camera>().enabled = false;
        QCARManager.Instance.ARCamera = arCamera;
        var freeCamera = Inactive("FreeCamera");
        freeCamera.tag = "MainCamera";
        freeCamera.AddComponent<Camera>().enabled = false;
        var orbit = freeCamera.AddComponent<CameraOrbit>();
        orbit.target = building.transform;
        orbit.distance = 150;
        var planCamera = Inactive("PlanCamera");
        var planCam = planCamera.AddComponent<Camera>();
        planCam.orthographic = true;
        var closePlanes = planCamera.AddComponent<ClosePlanes>();
        closePlanes.MyCamera = planCam;
        closePlanes.FreeCamera = freeCamera;

        // The label on GameSetting's texts.
        var labelObj = Inactive("HelpLabel");
        var label = labelObj.AddComponent<AccessTextScript>();
        var labelHandler = labelObj.AddComponent<StaticLabelHandler>();
        labelHandler.tagName = MultiLangTagName.EN_HELP;
        var setText = labelObj.AddComponent<SetTextAction>();
        setText.textLabel = label;
        labelHandler.actions.Add(setText);
        setText.InitInEditor(labelHandler);

        // Activation runs Awake and OnEnable for each object's components, parents before their
        // children, in this array order.
        foreach (var go in new[] { building, sliderObj, marker, arCamera, freeCamera, planCamera, labelObj })
            go.SetActive(true);
        // The states are set after activation and before the first frame, so they are already in
        // place when Start runs in that frame.
        FSMCore.SetActive(FSMStates.ViewModel_ArView, "host");
        FSMCore.SetActive(FSMStates.CurrentPlane_Plan, "host");
        Frames(0.1f);
        Print("start: AR view, plans open", floorMeshes, label, freeCamera, turnSlider);

        tracker.SetStatus(TrackableBehaviour.Status.TRACKED);
        Frames(1);
        Print("marker found", floorMeshes, label, freeCamera, turnSlider);

        slider.value = 6 / 7f;
        Frames(2);
        Print("slider to floor 7 (held at floor 6 while the plans are open)", floorMeshes, label, freeCamera, turnSlider);

        // A drag: one frame with the button newly down at (500, 400), then five frames moving by
        // (4, -2) each to (520, 390), then one frame with the button up.
        Input.SetMousePosition(new Vector3(500, 400));
        Input.SetMouseButton(0, true);
        Frames(0.02f);
        for (int i = 1; i <= 5; i++)
        {
            Input.SetMousePosition(new Vector3(500 + 4 * i, 400 - 2 * i));
            Frames(0.02f);
        }
        Input.SetMouseButton(0, false);
        Frames(0.02f);
        Print("camera dragged 20 px right, 10 px down", floorMeshes, label, freeCamera, turnSlider);

        // Calls OnClick on every behaviour of the plan camera's object that has such a method.
        planCamera.SendMessage("OnClick");
        Frames(0.1f);
        Print("plans closed", floorMeshes, label, freeCamera, turnSlider);

        GameSetting.LanguageBehaviour.ChangeLanguage(SystemLanguage.English);
        Frames(0.1f);
        Print("language: English", floorMeshes, label, freeCamera, turnSlider);

        tracker.SetStatus(TrackableBehaviour.Status.NOT_FOUND);
        Frames(0.1f);
        Print("marker lost", floorMeshes, label, freeCamera, turnSlider);
    }

    static void Print(string step, Renderer[] floors, AccessTextScript label, GameObject freeCamera, TurnSlider turnSlider)
    {
        Console.WriteLine("== " + step);
        Console.WriteLine("   states: " + string.Join(", ", FSMCore.GetActiveFSMStatesList()));
        // Lists the floor numbers 1 to 8 whose mesh renderer is enabled.
        Console.WriteLine("   floors shown: " + string.Join(" ", Enumerable.Range(1, 8).Where(i => floors[i - 1].enabled)));
        Console.WriteLine("   slider collider: " + (turnSlider.GetComponent<Collider>().enabled ? "on" : "off"));
        Console.WriteLine("   label: " + label.GetComponent<TextMesh>().text);
        // Finds each camera object by name. Find skips inactive objects, so this relies on all
        // three staying active.
        Console.WriteLine("   cameras on: " + string.Join(", ", new[] { "ARCamera", "FreeCamera", "PlanCamera" }.Where(n => GameObject.Find(n).camera.enabled)));
        Console.WriteLine("   free camera: position " + freeCamera.transform.position + ", angles " + freeCamera.transform.eulerAngles);
    }
}
