/*
 * Draws imgCaixa at rect (a,b,c,d) on every repaint event.
 */
using UnityEngine;

public class GUI_Caixa : MonoBehaviour
{
	public Texture2D imgCaixa;
	public float a,b,c,d;
	void Start()
	{		
	}	
	void OnGUI()
	{ 
		if( Event.current.type.Equals( EventType.repaint) )
			Graphics.DrawTexture(new Rect(a,b,c,d),imgCaixa);
	}	
	void Update ()
	{	
	}
}
