/*
 * Moves the player by the horizontal axis, jumps on Space when grounded, and hides while S or Down
 * is held. Update writes the Escondida flag that FixedUpdate reads, so hiding stops steering and
 * the ground probe. Pressing E at a door either resets the held item or loads a scene.
 */
using UnityEngine;

public class Mov_Player : MonoBehaviour {

	public float veloMax = 10f;

	private Animator anim;

		private bool olhandoDireita = true;
		private bool grounded = false;
		private float groundRadius = 0.2f;
		public float jumpForce = 700f;
		public AudioClip pulo;
		public Transform groundCheck;				
		public LayerMask whatIsGround;

		void Start () {
			
		anim = GetComponent <Animator> ();
			
		}
	
		void FixedUpdate (){
			if(!anim.GetBool("Escondida")){
				grounded = Physics2D.OverlapCircle(groundCheck.position, groundRadius, whatIsGround);
			
				anim . SetBool("Ground", grounded);
				anim . SetFloat("vSpeed",rigidbody2D.velocity.y );
				float move = Input.GetAxis("Horizontal");
				anim . SetFloat ("Speed", Mathf.Abs(move));
				// Keeping the current y velocity stops the jump force and gravity from being
				// overwritten each step.
				rigidbody2D.velocity = new Vector2 (move * veloMax, rigidbody2D.velocity.y);
		
			
				if(move > 0 && !olhandoDireita)
					Flip();
				else if (move < 0 && olhandoDireita)
				Flip();
			}
	}


		void Update (){
			anim .SetBool ("Escondida", Input.GetKey(KeyCode.S) || Input.GetKey(KeyCode.DownArrow)) ;
			if(anim . GetBool("Escondida")) return;
			// Atingida blocks jumping until the player lands, because the check below clears it on
			// any grounded frame.
			if (grounded && Input.GetKeyDown (KeyCode.Space) && !anim.GetBool("Atingida")) {
				anim.SetBool("Grounded", false);
				rigidbody2D.AddForce(new Vector2(0, jumpForce));
				audio.PlayOneShot(pulo);
			}
			if(grounded && anim . GetBool("Atingida"))
					anim.SetBool ("Atingida", false);
	}

			void Flip(){
				
				olhandoDireita = !olhandoDireita;

				Vector3 theScale = transform.localScale;
				// Negating the x scale mirrors the sprite and its children.
				theScale.x *= -1;
				transform.localScale = theScale;
			
	}
				
				void OnCollisionStay2D(Collision2D coll)
				{
					if(coll.gameObject.tag == "Item" && Input.GetKeyDown(KeyCode.E))
					{
					}
					else if(coll.gameObject.tag == "Porta" && Input.GetKeyDown(KeyCode.E))
					{
						// The door's layer chooses the action. Layers 15 and 18 call mudarItem(0),
						// and any other layer L loads scene L - 10, so layer 13 loads scene 3.
						if(coll.gameObject.layer == 15 || coll.gameObject.layer == 18)
						{
							GameObject.Find ("Item").GetComponent<GUI_Item>().mudarItem(0);
						}else{
							Application.LoadLevel(coll.gameObject.layer - 10);
						}
					}
				}
		}
