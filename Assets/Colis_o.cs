/*
 * Reacts to this object's collisions. E or Up at a level exit advances the build index, and E or
 * Up on a key either calls mudarItem(1) or loads scene 6. Food and enemies destroy the other
 * object and call alterarVida on both bars, with -1 for food and 1 for enemies; enemies also push
 * this body unless the Escondida flag is set.
 */
using UnityEngine;

public class Colisão : MonoBehaviour {
	private Animator anim;
	public AudioClip come;

	void Start () {
		anim = GetComponent<Animator>();
	}

	void OnCollisionStay2D(Collision2D other)
	{ if(other.gameObject.tag == "passardenivel")
		{
			// Build index 2's exit also requires GUI_Item.itemAtual to equal 1; every other scene
			// needs only the key press.
			if(Application.loadedLevel == 2)
			{
				if((Input.GetKey(KeyCode.E)||(Input.GetKey(KeyCode.UpArrow))) && (GameObject.Find ("Item").GetComponent<GUI_Item>().itemAtual == 1))
						Application.LoadLevel(Application.loadedLevel + 1);
			}
			else
			if(Input.GetKey(KeyCode.E)||(Input.GetKey(KeyCode.UpArrow)))
			          Application.LoadLevel(Application.loadedLevel + 1);
		}
	}

	void OnCollisionEnter2D(Collision2D other){

		if(other.gameObject.tag == "chave"){
			if(Input.GetKey(KeyCode.E)||(Input.GetKey(KeyCode.UpArrow))){
				Destroy(other.gameObject);
				// Keys on layer 12 go to the item slot through mudarItem(1), and keys on any other
				// layer load scene index 6.
				if(other.gameObject.layer ==12)
					GameObject.Find ("Item").GetComponent<GUI_Item>().mudarItem(1);
				else Application.LoadLevel(6);
			}
		}
		
		if(other.gameObject.tag == "Comida"){
			Destroy(other.gameObject);
			audio.PlayOneShot(come);
			GameObject.Find ("BarraSanidade").GetComponent<GUI_BarraSanidade>().alterarVida(-1);
			GameObject.Find ("BarraSombra").GetComponent<GUI_BarraSombra>().alterarVida(-1);
		}
		if(other.gameObject.tag == "Inimigo")
		{
			ParticleSystem smokeFX = GameObject.Find ("smokeEffects").particleSystem;
			smokeFX.Play(false);
			Destroy(other.gameObject);
			smokeFX.rigidbody2D.isKinematic = true;

			// With Escondida set, the enemy is still destroyed and smoke still plays, but the bar
			// changes and the push are skipped.
			if(!anim.GetBool("Escondida")){
			GameObject.Find ("BarraSanidade").GetComponent<GUI_BarraSanidade>().alterarVida(1);
			GameObject.Find ("BarraSombra").GetComponent<GUI_BarraSombra>().alterarVida(1);
			// The forces always point up and right, whatever side the enemy came from.
			rigidbody2D.AddForce(new Vector2(0, 2500));
			rigidbody2D.AddForce(new Vector2(2500, 0));

			}


			}

		if(other.gameObject.tag == "Item"){
			Destroy(other.gameObject);
		}
	}

	void Update () {
	}
}
