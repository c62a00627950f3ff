using UnityEngine;

public class Pulacama : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Fires on any 2D collision, regardless of what the other object is.
	/// </summary>
	void OnCollisionEnter2D(Collision2D other) {
		// Loads build index 7, replacing the current scene.
		Application.LoadLevel (7);
	}
}
