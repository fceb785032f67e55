using UnityEngine;

/// <summary>
/// The player's character. val counts the enemies it has killed in this level.
/// </summary>
public class DemoRpgCharaCS : MonoBehaviour {
	public static int val;

	void Start () {
		val = 0;
	}

	/// <summary>
	/// Entering the trigger of an object that carries enemies kills it: one more kill, and the
	/// enemy is gone.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.GetComponent<enemies>() != null) {
			val++;
			Destroy(other.gameObject);
		}
	}
}
