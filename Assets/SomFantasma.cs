/*
 * Plays the Fantasma clip once, on this component's first Update call.
 */
using UnityEngine;

public class SomFantasma : MonoBehaviour {
	public AudioClip Fantasma;
	private bool tocou;
	// Use this for initialization
	void Start () {
	}
	
	void Update () {
		if (!tocou) audio.PlayOneShot(Fantasma);
		tocou = true;
	}
}
