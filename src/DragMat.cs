using UnityEngine;

/// <summary>
/// Last step of the drag chain. DragToiletTissueRoll turns it on once the roll is placed.
/// </summary>
public class DragMat : MonoBehaviour {
	public AudioSource sources;
	public AudioClip playclip;
	public GameObject Store;

	void OnMouseDown(){
		if (PlayerPrefs.GetString ("music").Equals ("unmute")) {
			sources.PlayOneShot (playclip);
		}
	}

	public void OnMouseDrag(){
		// Drags are ignored while the store panel is open.
		if (!Store.activeSelf) {
			//move the mat with the mouse
			Vector3 pos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10);
			transform.position = Camera.main.ScreenToWorldPoint (pos);
		}
	}
}
