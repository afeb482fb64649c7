using UnityEngine;

public class StaticBatchCombine : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Combines static children once at start; moving them afterwards is not reflected.
		StaticBatchingUtility.Combine(this.gameObject);
	}
}
