/// <summary>
/// Check triangoli
/// </summary>

using UnityEngine;
using ACCESS;

/// <summary>
/// Draws a triangle from three screen points as debug lines and turns it red while the left mouse
/// button is held inside it.
/// </summary>
public class CheckTriangle : MonoBehaviour {
	
	public Vector2 a = new Vector2(10, 10);
	public Vector2 b = new Vector2(100, 100);
	public Vector2 c = new Vector2(150, 15);
	Color color = Color.blue;
	
	// Update is called once per frame
	void Update () {
		
		color = Color.blue;
		
		// Screen y is flipped because a, b and c count y downward. For example, a.y of 10 on a
		// 600-pixel screen becomes 590. Depth 1 matches the depth used for the mouse point.
		Vector3 vertex1 = Camera.main.ScreenToWorldPoint(new Vector3(a.x, Screen.height - a.y, 1));
		Vector3 vertex2 = Camera.main.ScreenToWorldPoint(new Vector3(b.x, Screen.height - b.y, 1));
		Vector3 vertex3 = Camera.main.ScreenToWorldPoint(new Vector3(c.x, Screen.height - c.y, 1));
		
		if(Input.GetMouseButton(0))
		{
			Vector3 pos = Input.mousePosition;
			pos.z = 1;
			Vector3 pointToCheck = Camera.main.ScreenToWorldPoint(pos);
			Debug.DrawRay(pointToCheck,Vector3.forward*1000,Color.yellow);
			Debug.Log("world pos = " + pointToCheck);
			
			if(AccessMathUtils.PointInTriangle(pointToCheck, vertex1, vertex2, vertex3))
				color = Color.red;
		}
		
		Debug.DrawLine(vertex1, vertex2, color);
		Debug.DrawLine(vertex2, vertex3, color);
		Debug.DrawLine(vertex1, vertex3, color);
	}
}
