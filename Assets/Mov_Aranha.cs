/*
 * Moves a crawling enemy between floor and ceiling. Each physics step it probes both with small
 * overlap circles and stores the results as Animator flags. It then sets velocity to 100 upward
 * when only the floor is touched and to -75 when only the ceiling is touched.
 */
using UnityEngine;

public class Mov_Aranha : MonoBehaviour {

	private Animator anim;

	public Transform groundCheck;
	public Transform tetoCheck;
	public LayerMask whatIsGround;
	public LayerMask whatIsTeto;
	public float velo = 10f;
	public float raio = 200f;
	private bool tetoed = false;
	private bool grounded = false;
	private float groundRadius = 0.2f;
	private float tetoRadius = 0.2f;
	public float jumpForce = 700f; 	

	void Start () {
		anim = GetComponent <Animator> ();
	}
		void FixedUpdate (){
			grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);
			anim . SetBool("Ground", grounded);
			tetoed = Physics2D.OverlapCircle(tetoCheck.position, tetoRadius, whatIsTeto);
			anim . SetBool("Teto", tetoed);

		// When both surfaces or neither are touched, velocity is left as it was.
		if (!anim.GetBool ("Ground") && anim.GetBool ("Teto"))
				rigidbody2D.velocity = new Vector2 (0, -75);

		if (anim . GetBool("Ground") && !anim . GetBool("Teto")){
					rigidbody2D.velocity = new Vector2 (0, 100);
		}
	}
}
