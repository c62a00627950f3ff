using UnityEngine;

public class SomAranha : MonoBehaviour {
	public AudioClip Aranha;
	private bool tocou;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (!tocou) audio.PlayOneShot(Aranha);
		tocou = true;
	}
}
