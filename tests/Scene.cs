using System;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene per process, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// Builds scenes as the host would: objects made inactive, their fields set, then activated.
public abstract class Scene
{
    protected Scene()
    {
        PlayerLoop.Reset();
        // Also resets FSMCore, which waits for this clear.
        ACCESS.Message.Manager.ClearListeners();
    }

    protected static GameObject Inactive(string name, Transform parent = null)
    {
        var go = new GameObject(name);
        go.SetActive(false);
        if (parent != null)
            go.transform.parent = parent;
        return go;
    }

    /// The main camera, orthographic, of half height 384 on the 768-pixel screen: a world unit a pixel.
    protected static void PixelCamera()
    {
        var cam = Inactive("camera");
        cam.tag = "MainCamera";
        var camera = cam.AddComponent<Camera>();
        camera.orthographic = true;
        camera.orthographicSize = 384;
        cam.transform.position = new Vector3(0, 0, -10);
        cam.SetActive(true);
    }

    /// Sets a private serialized field, as the inspector would.
    protected static void Set(object target, string field, object value)
    {
        for (var t = target.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
            {
                f.SetValue(target, value);
                return;
            }
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    protected static object Get(object target, string field)
    {
        for (var t = target.GetType(); t != null; t = t.BaseType)
        {
            var f = t.GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (f != null)
                return f.GetValue(target);
        }
        throw new MissingFieldException(target.GetType().Name, field);
    }

    protected static void Frame(float dt = 0.02f)
    {
        PlayerLoop.Step(dt);
    }
}
