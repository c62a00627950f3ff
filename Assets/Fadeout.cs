/*
 * Fades the screen to black once fadingOut is set, then loads scene 0 when the alpha passes 1.7.
 */
using UnityEngine;
 
public class Fadeout : MonoBehaviour {
 
    public bool fadingOut = false;
    public float alphaFadeValue = 0;
    public Texture2D Fade;
 
    void Start() {
    }
 
    void OnGUI(){
		if (!fadingOut) return;
		// Alpha grows by deltaTime/5 on each repaint, so reaching 1.7 takes about 8.5 seconds.
		if (Event.current.type == EventType.repaint) alphaFadeValue += Mathf.Clamp01(Time.deltaTime / 5f);
		GUI.color = new Color (0, 0, 0, alphaFadeValue);
        GUI.DrawTexture(new Rect(0,0,Screen.width, Screen.height), Fade);
    }
 
	void Update () {
        if (alphaFadeValue >= 1.7)
			Application.LoadLevel(0);
	}
}
