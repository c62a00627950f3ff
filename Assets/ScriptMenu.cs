/*
 * Clicking this object's collider loads the scene at build index 1.
 */
using UnityEngine;

[System.Serializable]
public class ScriptMenu : MonoBehaviour {
	public void Start () {
	
	}

	public void OnMouseDown () {
		Application.LoadLevel(1);
	}
}
