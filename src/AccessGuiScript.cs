using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The root of a layout GUI. It parses its tree when it wakes; each frame it finds the topmost
/// element under the pointer, drives press and the interaction states on it, and drives drag,
/// release and click on the element that was pressed, as Unity's mouse messages go.
/// </summary>
public class AccessGuiScript : AccessLayoutScript {
	public Camera guiCamera;

	AccessLayoutScript pressed;
	Vector3 lastPointer;
	Dictionary<AccessLayoutScript, AccessStyleState> states = new Dictionary<AccessLayoutScript, AccessStyleState>();

	public Vector2 ScreenSize {
		get { return new Vector2(Screen.width, Screen.height); }
	}

	/// <summary>
	/// World units per screen pixel of the camera, at the root's depth.
	/// </summary>
	public Vector2 ratioScreenToWorld {
		get {
			float depth = guiCamera.transform.InverseTransformPoint(transform.position).z;
			Vector3 o = guiCamera.ScreenToWorldPoint(new Vector3(0, 0, depth));
			return new Vector2((guiCamera.ScreenToWorldPoint(new Vector3(1, 0, depth)) - o).magnitude,
				(guiCamera.ScreenToWorldPoint(new Vector3(0, 1, depth)) - o).magnitude);
		}
	}

	void Awake() {
		if (guiCamera == null)
			guiCamera = Camera.main;
		type = AccessLayoutType.GUI;
		rect = new Rect(0, 0, Screen.width, Screen.height);
		guiScript = this;
		Parse(null);
		ParseChildren();
	}

	// Depth first in child order, so a later match lies on top of an earlier one.
	void Collect(AccessLayoutScript element, Vector3 pointer, List<AccessLayoutScript> all, ref AccessLayoutScript hit) {
		all.Add(element);
		if (element.rect.Contains(pointer))
			hit = element;
		foreach (Transform child in element.transform) {
			AccessLayoutScript e = child.GetComponent<AccessLayoutScript>();
			if (e != null && e.gameObject.activeInHierarchy)
				Collect(e, pointer, all, ref hit);
		}
	}

	static void Fire<T>(AccessLayoutScript element, params object[] data) where T : AccessEventHandler {
		if (element == null)
			return;
		foreach (T handler in element.GetComponents<T>()) {
			// A drag handler is a press handler too, but is driven on its own.
			if (typeof(T) == typeof(AccessOnPress) && handler is AccessOnMouseDrag)
				continue;
			handler.OnEvent(data);
		}
	}

	void Update() {
		Vector3 pointer = AccessInputManager.mousePosition;
		List<AccessLayoutScript> all = new List<AccessLayoutScript>();
		AccessLayoutScript hit = null;
		Collect(this, pointer, all, ref hit);
		foreach (AccessLayoutScript element in all)
			element.isOver = element == hit;

		if (AccessInputManager.GetMouseButtonDown(0)) {
			pressed = hit;
			Fire<AccessOnPress>(hit);
		}
		else if (AccessInputManager.GetMouseButton(0) && pointer != lastPointer) {
			Fire<AccessOnMouseDrag>(pressed);
		}
		bool released = AccessInputManager.GetMouseButtonUp(0);
		if (released) {
			Fire<AccessOnRelease>(pressed);
			// AccessOnClick's own isOver check decides whether the release is a click.
			Fire<AccessOnClick>(pressed);
			pressed = null;
		}
		lastPointer = pointer;

		foreach (AccessLayoutScript element in all) {
			AccessStyleState state = element == pressed && AccessInputManager.GetMouseButton(0) ? AccessStyleState.ACTIVE
				: element.isOver ? AccessStyleState.HOVER : AccessStyleState.NORMAL;
			AccessStyleState old;
			if (!states.TryGetValue(element, out old))
				old = AccessStyleState.NORMAL;
			if (old != state) {
				states[element] = state;
				Fire<AccessOnInteractionState>(element, state);
			}
		}
	}
}
