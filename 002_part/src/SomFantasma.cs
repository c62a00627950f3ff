using UnityEngine;

public class SomFantasma : MonoBehaviour {
	public AudioClip Fantasma;
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
		// A new one-shot starts every frame, layering copies of the clip.
		audio.PlayOneShot(Fantasma);
	}
}
