/*
 * Shows a single letter picked by vidas, which alterarVida moves and keeps from going below 0.
 */
using UnityEngine;

public class GUI_BarraSombra : MonoBehaviour {
	public Texture2D F,E,A,R,Exclamacao;
	public float a,b,c,d;
	private int vidas = 0;
	
	void Start()
	{
	}
	
	void OnGUI()
	{ 
		if( Event.current.type.Equals( EventType.repaint) )
		{
			// Only the letter for the current count is drawn, each further right. Values above 4
			// draw nothing.
			switch(vidas)
			{ 
				case 0: Graphics.DrawTexture(new Rect(a,b,c,d),F); break;
				case 1: Graphics.DrawTexture(new Rect(a+15, b, c, d), E); break;
				case 2: Graphics.DrawTexture(new Rect(a+35, b, c, d), A); break;
				case 3: Graphics.DrawTexture(new Rect(a+60, b, c, d), R); break;
			case 4: Graphics.DrawTexture(new Rect(a+85, b, c, d), Exclamacao); break;
			}
		}
	}
	
	void Update () {
	
	}
	 public void alterarVida(int quantidade)
    {
        vidas += quantidade;
		if(vidas < 0)
			vidas=0;
    }
}
