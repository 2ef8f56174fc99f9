using UnityEngine;

/// <summary>
/// A text element; Recreate shows text on the TextMesh of its object.
/// </summary>
public class AccessTextScript : AccessLayoutScript {
	public string text;

	public void Recreate() {
		type = AccessLayoutType.Text;
		TextMesh mesh = GetComponent<TextMesh>();
		if (mesh == null)
			mesh = gameObject.AddComponent<TextMesh>();
		mesh.text = text;
	}
}
