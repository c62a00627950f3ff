using UnityEngine;

[System.Serializable]
public partial class NoFlip : MonoBehaviour {
	public Transform target;
	public float h, w;
	private int signal;

	public void Start () {
		// Build indices 3 and 6 mirror only the horizontal offset; h is applied unchanged on every
		// level.
		if (Application.loadedLevel == 3 || Application.loadedLevel == 6) {
			signal = -1;
		} else {
			signal = 1;
		}
	}
	
	public void Update () {
		float y = target.position.y + h;
		// Position is a struct property, so edit a copy and write it back.
		Vector3 temp = this.transform.position;
		temp.y = y;
		this.transform.position = temp;

		// With w=2 and target x=5 this gives 7, or 3 on levels 3 and 6.
		float x = target.position.x + w * signal;
		temp = this.transform.position;
		temp.x = x;
		this.transform.position = temp;
	}
}
