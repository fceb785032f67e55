using UnityEngine;

// practice c# in unity 
//1. print position of any game object 
//2. alert if we are at ground ! 

public class practicescriptinunity : MonoBehaviour {
		// Use this for initialization
	void Start () {
		Debug.Log (transform.position.x);
		// Inclusive threshold: a y of exactly 5 still logs the warning.
		if (transform.position.y<= 5.0f) {
			Debug.Log ("I'm about to hit the ground!");
		}

	}

}
