using UnityEngine;

/// <summary>
/// The player's character. kills counts the enemies it has killed in this level.
/// </summary>
public class DemoRpgCharaCS : MonoBehaviour {
	public static int kills;

	void Start () {
		kills = 0;
	}

	/// <summary>
	/// Entering the trigger of an object that carries enemies kills it: one more kill, and the
	/// enemy is gone.
	/// </summary>
	void OnTriggerEnter (Collider other) {
		if (other.gameObject.GetComponent<enemies>() != null) {
			kills++;
			Destroy(other.gameObject);
		}
	}
}
