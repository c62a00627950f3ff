using UnityEngine;

public class SomMorcego : MonoBehaviour {

	public AudioClip Morcego;
	private bool tocou;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (!tocou) audio.PlayOneShot(Morcego);
		tocou = true;
	}
}
