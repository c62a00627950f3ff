/*
 * Shows a meter that spells F, E, A, R, ! one letter per point of vidas. At 5 points it plays the
 * scream once and starts the FADEOUT object's fade. alterarVida is the only way the count changes.
 */
using UnityEngine;

public class GUI_BarraSanidade : MonoBehaviour {
	public Texture2D F,E,A,R,Exclamacao;
	public float a,b,c,d;
	private int vidas;
	public AudioClip grito;
	private bool gritou;

	void Start()
	{
		vidas = 0;
	}
	
	void OnGUI()
	{ 
		if(Event.current.type.Equals(EventType.repaint))
		{ 
			// Each check returns after the letters already drawn, so vidas 2 shows F and E.
			if (vidas==0) return;
			Graphics.DrawTexture(new Rect(a,b,c,d),F);
		if (vidas==1) return;
		Graphics.DrawTexture(new Rect(a+12, b, c, d), E);
			if (vidas==2) return;
			Graphics.DrawTexture(new Rect(a+27, b, c, d), A);
			if (vidas==3) return;
			Graphics.DrawTexture(new Rect(a+42, b, c, d), R);
			if (vidas==4) return;
			Graphics.DrawTexture (new Rect (a+60, b, c, d), Exclamacao);
		}
	}
	
	void Update () {
		if (vidas == 5 && !gritou) {
			// The gritou flag keeps the scream and fade trigger to one time.
			gritou = true;
			audio.PlayOneShot (grito);
			GameObject.Find ("FADEOUT").GetComponent<Fadeout> ().fadingOut = true;
		}
	}
	 public void alterarVida(int quantidade)
    {if (vidas==5) return;
        vidas += quantidade;
		if (vidas < 0)
			vidas = 0;
    }
}
