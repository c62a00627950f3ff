using UnityEngine;

public class SomMorcego : MonoBehaviour {

	public AudioClip Morcego;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Triggered every frame, so many overlapping copies of the clip play.
		audio.PlayOneShot(Morcego);
	}
}
