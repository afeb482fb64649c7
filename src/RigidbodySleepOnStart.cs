using UnityEngine;

public class RigidbodySleepOnStart : MonoBehaviour 
{

	// Use this for initialization
	void Start () 
    {
        // Starts asleep so the body stays still until something hits it.
        this.rigidbody.Sleep();
	}
}
