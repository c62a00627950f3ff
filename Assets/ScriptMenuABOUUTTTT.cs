/*
 * Clicking this object's collider loads the scene at build index 0.
 */
using UnityEngine;

[System.Serializable]
public class ScriptMenuABOUUTTTT : MonoBehaviour {
	public void Start () {
	
	}

	public void OnMouseDown () {
		Application.LoadLevel(0);
	}
}
