/*
 * Feeds the planar distance to the player into the Animator each frame and plays a thunder clip
 * when the player comes into range.
 */
using UnityEngine;

public class AnimaçãoJanela : MonoBehaviour {
	
	public GameObject player;
	private Animator anim;
	public AudioClip trovejar;
	private bool trovejou;

	void Start () {
		anim = GetComponent<Animator>();
	}

	void Update () {
		float distance = Vector2.Distance(new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y), new Vector2(player.transform.position.x, player.transform.position.y));
		anim.SetFloat("Distance", distance);
		// Fires only on the frame of entering 75 units, because trovejou holds the previous
		// frame's in-range state.
		if(distance <= 75 && !trovejou) audio.PlayOneShot(trovejar);
		trovejou = distance <= 75;

	}
}
