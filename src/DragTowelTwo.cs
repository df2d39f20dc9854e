using UnityEngine;

/// <summary>
/// Second step of the drag chain. DragTube turns it on once the tube is placed, and placing the
/// towel turns on the toilet tissue roll.
/// </summary>
public class DragTowelTwo : MonoBehaviour {
	public AudioSource sources;
	public AudioClip playclip; 
	public GameObject hand;
	public GameObject toiletTissueRoll;
	bool atPosition;
	public GameObject Store;
	// Use this for initialization
	void Start () {
		atPosition = false;
		//set init angle
		hand.transform.localRotation = Quaternion.Euler(new Vector3 (0, 0, 0));
		// The position is set at 0.1 s and the loop starts at 0.2 s, so the ping-pong begins from
		// (-4.75, 0.5).
		Invoke ("moveHandToSpray", .1f);
		Invoke ("moveHandToAndFro", .2f);
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown(){
		if (PlayerPrefs.GetString ("music").Equals ("unmute")) {
			sources.PlayOneShot (playclip);
		}
	}

	public void OnMouseDrag(){
		// Drags are ignored while the store panel is open.
		if (!Store.activeSelf) {
			if (!atPosition) {
				hand.gameObject.SetActive (false);
				//move the towel with the mouse
				Vector3 pos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10);
				Vector3 value = Camera.main.ScreenToWorldPoint (pos);
				transform.position = value;

				// The drop zone is -0.4 < x < 2 and y > 1.5. Entering it snaps the towel to (1.1,
				// 2.36) without waiting for release.
				if (transform.position.x < 2f) {
					if (transform.position.x > -.4f) {
						if (transform.position.y > 1.5f) {
							iTween.MoveTo (gameObject, new Vector3 (1.1f, 2.36f, 0), .1f);
							iTween.ScaleTo (gameObject, new Vector3 (1, 1, 1), 1);
							atPosition = true;
							gameObject.GetComponent<DragTowelTwo> ().enabled = false;

							//set the toilet tissue roll to be draggable
							toiletTissueRoll.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
							toiletTissueRoll.gameObject.GetComponent<DragToiletTissueRoll> ().enabled = true;

							// The name must match "hand" in moveHandToAndFro, or the loop keeps
							// running.
							iTween.StopByName (hand, "hand");
						}
					}
				}
			}
		}
	}

	public void OnMouseUp(){
		hand.gameObject.SetActive (true);

		if (atPosition) {
			return;
		}
		//move the towel back into place if not dragged into position.
		if (transform.position.x > 2f || transform.position.x < -.4f || transform.position.y < 1.5f) {
			iTween.MoveTo (gameObject, new Vector3 (-5f, .8f, 0), 1);
		}
	}

	public void moveHandToSpray(){
		//set init position
		hand.transform.localPosition = new Vector3 (-4.75f, .5f, 0);
	}

	public void moveHandToAndFro(){
		//hand animation
		iTween.MoveTo (hand.gameObject, iTween.Hash ("name", "hand", "x", 1.25, "y", 2.5, "z", 0, "speed", 5f, "easeType", "easeInOutExpo", "loopType", "pingPong"));
	}
		
}
