// Stand-in for NGUI (UI library): a slider value 0..1, snapped to steps, that calls its onChange list when it changes.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class UISlider : MonoBehaviour
{
	public int numberOfSteps;
	public List<EventDelegate> onChange = new List<EventDelegate>();

	// Starts at the top, as the floors start at the highest one.
	float mValue = 1f;
	bool mNotifying;

	public float value
	{
		get { return Snap(mValue); }
		set
		{
			float v = Snap(value);
			if (v == Snap(mValue))
				return;
			mValue = v;
			// A listener that sets the value (a clamp) keeps it, but is not called again.
			if (mNotifying || onChange == null)
				return;
			mNotifying = true;
			try
			{
				foreach (var d in onChange.ToArray())
					if (d != null)
						d.Execute();
			}
			finally
			{
				mNotifying = false;
			}
		}
	}

	float Snap(float v)
	{
		v = Mathf.Clamp01(v);
		if (numberOfSteps > 1)
			v = Mathf.Round(v * (numberOfSteps - 1)) / (numberOfSteps - 1);
		return v;
	}
}

// A call the scene wires up: a behaviour and the name of one of its parameterless methods.
public class EventDelegate
{
	public MonoBehaviour target;
	public string methodName;

	public EventDelegate(MonoBehaviour target, string methodName)
	{
		this.target = target;
		this.methodName = methodName;
	}

	// True when the method was found and called; a destroyed target is skipped.
	public bool Execute()
	{
		if (target == null || string.IsNullOrEmpty(methodName))
			return false;
		for (var t = target.GetType(); t != null; t = t.BaseType)
		{
			var m = t.GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, System.Type.EmptyTypes, null);
			if (m == null)
				continue;
			try
			{
				m.Invoke(target, null);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}
		return false;
	}
}
