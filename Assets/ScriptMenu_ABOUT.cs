/*
 * Clicking this object's collider loads the scene at build index 8.
 */
using UnityEngine;

[System.Serializable]
public class ScriptMenu_ABOUT : MonoBehaviour {
	public void Start () {
	
	}

	public void OnMouseDown () {
		Application.LoadLevel(8);
	}
}
