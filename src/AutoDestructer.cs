using UnityEngine;

public class AutoDestructer : MonoBehaviour {
	public float TimeToLive=15f;
	
	// Use this for initialization

	void Start () {
		// Destruction is scheduled once at Start; changing TimeToLive later has no effect.
		Destroy(gameObject,TimeToLive);
	}
	
}
