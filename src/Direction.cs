using UnityEngine;

/// <summary>
/// On-screen steering wheel that jCar.direksiyon points at. The player turns it with a slider on
/// the same 480x320 reference screen as vites.
/// </summary>
public class Direction : MonoBehaviour {
	public float angle;

	void OnGUI () {
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(Screen.width/480f, Screen.height/320f, 1));
		// Left end is full lock to the left (1), right end full lock to the right (-1).
		angle = GUI.HorizontalSlider(new Rect(20,250,160,40), angle, 1, -1);
	}

	/// <summary>
	/// How far the wheel is turned, -1..1 of full lock, positive to the left.
	/// </summary>
	public float GetAngle () {
		return angle;
	}
}
