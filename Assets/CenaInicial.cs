using UnityEngine;

public class CenaInicial : MonoBehaviour {

	public Texture2D imgFundo;
	public Texture2D start, about;
	public int x_start, y_start, x1_start, y1_start;
	public int x_about, y_about, x1_about, y1_about;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			// Button rects use x/y as corner and x1/y1 as width and height, matching the rects
			// drawn in OnGUI, whose y runs down from the top while the mouse's runs up.
			float y = Screen.height - Input.mousePosition.y;
			if((Input.mousePosition.x >= x_start && Input.mousePosition.x <= x_start + x1_start) && (y >= y_start && y <= y_start + y1_start)){
				Application.LoadLevel(1);
			}
			 // This is a separate check, not else-if, so a click is tested against both areas.
			 if((Input.mousePosition.x >= x_about && Input.mousePosition.x <= x_about + x1_about) && (y >= y_about && y <= y_about + y1_about)){
				Application.LoadLevel(7);
			}
		}

	}
	void OnGUI(){
		GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), imgFundo);
		GUI.DrawTexture(new Rect(x_start,y_start,x1_start,y1_start),start);
		GUI.DrawTexture(new Rect(x_about,y_about,x1_about,y1_about),about);
	}
}
