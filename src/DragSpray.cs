using UnityEngine;

/// <summary>
/// Next step after the towel. DragTowel turns it on once the towel is placed.
/// </summary>
public class DragSpray : MonoBehaviour {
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
			//move the spray with the mouse
			Vector3 pos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10);
			transform.position = Camera.main.ScreenToWorldPoint (pos);
		}
	}
}
