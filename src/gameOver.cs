using UnityEngine;

public class gameOver : MonoBehaviour {
	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd();
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Only an object named exactly "engel" restarts the current level.
	/// </summary>
	void OnCollisionEnter(Collision col)
	{
	    if (col.gameObject.name == "engel")
	    {
			Application.LoadLevel(Application.loadedLevel);
			StartApp.StartAppWrapper.showAdAndExit();
		}
	}
}
