using UnityEngine;

/// <summary>
/// An element of the layout GUI. Elements form a tree of game objects under a GUI root; rect is in
/// screen pixels with y up, as the pointer reports it.
/// </summary>
public class AccessLayoutScript : MonoBehaviour {
	public AccessLayoutType type;
	public Rect rect;
	public Material material;

	[HideInInspector]
	public AccessLayoutScript parent;
	[HideInInspector]
	public AccessGuiScript guiScript;
	[HideInInspector]
	public bool isOver;

	public virtual void Parse(AccessLayoutScript _parent, bool doParent = true) {
		parent = _parent;
		if (_parent != null) {
			guiScript = _parent.guiScript;
			if (doParent && transform.parent != _parent.transform)
				transform.parent = _parent.transform;
		}
	}

	public void ParseChildren() {
		foreach (Transform child in transform) {
			AccessLayoutScript element = child.GetComponent<AccessLayoutScript>();
			if (element != null)
				element.Parse(this);
		}
	}
}
