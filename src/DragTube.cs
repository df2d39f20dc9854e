using UnityEngine;

/// <summary>
/// First step of the drag chain. Placing the tube enables the towel's collider and drag script.
/// </summary>
public class DragTube : MonoBehaviour {
	public AudioSource sources;
	public AudioClip playclip; 
	public GameObject hand;
	public GameObject towelTwo;
	bool atPosition;
	public GameObject Store;
	// Use this for initialization
	void Start () {
		atPosition = false;
		//set init angle
		hand.transform.localRotation = Quaternion.Euler(new Vector3 (0, 0, -100));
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
		if (!Store.activeSelf) {
			if (!atPosition) {
				hand.gameObject.SetActive (false);
				//move the tube with the mouse
				Vector3 pos = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10);
				Vector3 value = Camera.main.ScreenToWorldPoint (pos);
				transform.position = value;

				// The drop zone is x < -3.5 and y > 0.75. The tube snaps to (-7, 2.3) and tilts to
				// -40 degrees over 3 s.
				if (transform.position.x < -3.5f) {
					if (transform.position.y > .75f) {
						iTween.MoveTo (gameObject, new Vector3 (-7, 2.3f, 0), .1f);
						iTween.ScaleTo (gameObject, new Vector3 (1, 1, 1), 1);
						iTween.RotateTo (gameObject, new Vector3 (0, 0, -40), 3);
						// atPosition blocks further drag handling and makes OnMouseUp skip the
						// slide back.
						atPosition = true;
						gameObject.GetComponent<DragTube> ().enabled = false;

						//set the towel to be draggable
						towelTwo.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
						towelTwo.gameObject.GetComponent<DragTowelTwo> ().enabled = true;

						iTween.StopByName (hand, "hand");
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
		//move the tube back into place if not dragged into position.
		if (transform.position.x > -3.5f || transform.position.y < .75f) {
			iTween.MoveTo (gameObject, new Vector3 (-5.5f, -4, 0), 1);
		}
	}

	public void moveHandToSpray(){
		//set init position
		hand.transform.localPosition = new Vector3 (-6, -4, 0);
	}

	/// <summary>
	/// Loops between (-6, -4) and the drop spot (-7.5, 2) until stopped by the name "hand".
	/// </summary>
	public void moveHandToAndFro(){
		//hand animation
		iTween.MoveTo (hand.gameObject, iTween.Hash ("name", "hand", "x", -7.5, "y", 2, "z", 0, "speed", 5f, "easeType", "easeInOutExpo", "loopType", "pingPong"));
	}

}
