using UnityEngine;

/// <summary>
/// No behaviour beyond an empty constructor.
/// </summary>
public class bloodobject : MonoBehaviour {

	public bloodobject(){

    }
	// Use this for initialization
	void Start () 
	{
       
       
	}
	void Update () 
	{
       
	}
}
