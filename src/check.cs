/*
 * Unity component with public scene methods; only Scene1 calls Application.LoadLevel.
 */
using UnityEngine;

public class check : MonoBehaviour {
	public void Scene1(){
		Application.LoadLevel ("");
	}
	public void Scene2(){
	}
	public void Scene3(){
	}
	public void Scene4(){
	}
	void Update () {

	}
}
