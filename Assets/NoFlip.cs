/*
 * Each frame, keeps this object at target's position offset by h vertically and w horizontally;
 * Start sets the horizontal side.
 */
using UnityEngine;

[System.Serializable]
public class NoFlip : MonoBehaviour {
	public Transform target;
	public float h, w;
	private int sign;

	public void Start () {
		if (Application.loadedLevel == 3 || Application.loadedLevel == 6) {
			// In levels 3 and 6, w = 2 puts this at target.x - 2.
			sign = -1;
		} else {
			sign = 1;
		}
	}
	
	public void Update () {
		Vector3 temp = this.transform.position;
		temp.y = target.position.y + h;
		this.transform.position = temp;

		temp = this.transform.position;
		temp.x = target.position.x + w * sign;
		this.transform.position = temp;
	}
}
