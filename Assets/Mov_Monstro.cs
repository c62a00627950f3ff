/*
 * Drives an enemy leftward at velo on every physics step and, when a player is assigned, writes
 * the distance to it into the Animator.
 */
using UnityEngine;

public class Mov_Monstro : MonoBehaviour {

	public GameObject player = null;

		private Animator anim;
		public float velo = 10f;
		public float raio = 200f; 


		// Use this for initialization
		void Start () {
		anim = GetComponent<Animator>();
		}
		
		void FixedUpdate () {
			rigidbody2D.velocity = new Vector2(-velo , 0);
			anim .SetFloat ("SpeedFantasma", Mathf.Abs(gameObject.rigidbody2D.velocity.x));
			if(player != null)
			{
				float distance = Vector2.Distance(new Vector2(this.gameObject.transform.position.x, this.gameObject.transform.position.y), new Vector2(player.transform.position.x, player.transform.position.y));
				anim.SetFloat("Transforma",distance);
				// velo grows by 0.35 on every FixedUpdate within 100 units, so the chase keeps
				// speeding up with no cap.
				if(distance < 100) velo += 0.35f;
			}
			
		}
}
