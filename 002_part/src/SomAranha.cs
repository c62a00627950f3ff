using UnityEngine;

public class SomAranha : MonoBehaviour {
	public AudioClip Aranha;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Starts a new one-shot every frame, so copies of the clip overlap.
		audio.PlayOneShot(Aranha);
	}
}
