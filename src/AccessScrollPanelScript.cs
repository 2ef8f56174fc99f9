using UnityEngine;

/// <summary>
/// A panel whose area is dragged by the pointer, within bounds that keep the panel covered.
/// </summary>
public class AccessScrollPanelScript : AccessLayoutScript {
	public Fill fill;

	AccessScrollAreaScript area;
	Vector2 min, max;
	bool dragging;
	Vector3 lastPointer;

	public override void Parse(AccessLayoutScript _parent, bool doParent = true) {
		type = AccessLayoutType.ScrollPanel;
		base.Parse(_parent, doParent);
		ParseChildren();
	}

	/// <summary>
	/// Bounds of the area's offset from the panel's centre, in pixels.
	/// </summary>
	public void Recreate() {
		if (fill == Fill.ALL && parent != null)
			rect = parent.rect;
		area = GetComponentInChildren<AccessScrollAreaScript>();
		min = new Vector2(rect.width / 2 - (1 - area.pivot.x) * area.Width / 2, rect.height / 2 - (1 - area.pivot.y) * area.Height / 2);
		max = new Vector2((1 + area.pivot.x) * area.Width / 2 - rect.width / 2, (1 + area.pivot.y) * area.Height / 2 - rect.height / 2);
	}

	// An area smaller than the panel stays midway between its bounds.
	static float Clamp(float v, float lo, float hi) {
		return lo > hi ? (lo + hi) / 2 : Mathf.Clamp(v, lo, hi);
	}

	void Update() {
		if (area == null)
			return;
		Vector3 pointer = AccessInputManager.mousePosition;
		if (AccessInputManager.GetMouseButtonDown(0) && rect.Contains(pointer))
			dragging = true;
		else if (!AccessInputManager.GetMouseButton(0))
			dragging = false;
		else if (dragging && pointer != lastPointer) {
			Vector2 ratio = guiScript.ratioScreenToWorld;
			Vector3 p = area.transform.localPosition;
			float x = Clamp(p.x / ratio.x + pointer.x - lastPointer.x, min.x, max.x);
			float y = Clamp(p.y / ratio.y + pointer.y - lastPointer.y, min.y, max.y);
			area.transform.localPosition = new Vector3(x * ratio.x, y * ratio.y, p.z);
		}
		lastPointer = pointer;
	}
}
