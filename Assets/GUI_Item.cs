/*
 * Draws the current item's sprite at rect (a,b,c,d). mudarItem sets which index is shown.
 */
using UnityEngine;

public class GUI_Item :  MonoBehaviour {
	
	public Texture2D[] itemSprite = new Texture2D[5];
	public int itemAtual;
	public float a,b,c,d;
	
	void Start ()
	{	
	}
	
	void Update (){		
		
	}	

	void OnGUI(){
		// Index 0 means no item, so itemSprite[0] is never drawn.
		if(Event.current.type.Equals(EventType.repaint) && itemAtual!=0)
			Graphics.DrawTexture(new Rect(a,b,c,d), itemSprite[itemAtual]);
	}	
	public void mudarItem(int qual)
	{
		itemAtual = qual;	
	}
}
