using UnityEngine;

public class button : MonoBehaviour {

	public GUIStyle Menu ;
	public int value ; 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnClick  () {
		// Looks up UiManager on every click; it must exist with a UIManager component.
		GameObject.Find ("UiManager").GetComponent<UIManager> ().ZoomButtonClick();
		Debug.Log ("hellooo");
	}
	void updateFunction() {
	
	}
	
	
	
	
}
