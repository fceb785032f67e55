/*
 * Prints a message on every trigger entry, and a second one when the entering object's name is
 * CROCODILE.
 */
using UnityEngine;

public class enemies : MonoBehaviour {


	public enemies(){

    }
	// Use this for initialization
	void Start () 
	{
        
        
	}
	void Update () 
	{
       
	}
    void OnTriggerEnter(Collider other)
    {
        print("Called Collider");
        if (other.gameObject.name == "CROCODILE")
        {
            print("Car Parked");
        }
    }
}
