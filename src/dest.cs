using UnityEngine;

/// <summary>
/// Destroys its object 3 seconds after it appears.
/// </summary>
public class dest : MonoBehaviour {

	
	// Use this for initialization
	void Start ()
    {
        
	}
	
	// Update is called once per frame
	void Update () 
	{
        // This call is repeated every frame, but the object is still removed about 3 seconds after
        // the first call.
        Destroy(gameObject,3);
	
	}
}
