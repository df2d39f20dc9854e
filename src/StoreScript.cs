using UnityEngine;

public class StoreScript : MonoBehaviour {

	public GameObject unlockEverythingImage;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		// Once "everythingUnlocked" is exactly "Yes", this whole object turns off.
		if (PlayerPrefs.GetString ("everythingUnlocked").Equals ("Yes")) {
			gameObject.SetActive (false);
		}

		soldItems ();
	}

	public void soldItems(){
		// The offer hides only at exactly 6.
		if (PlayerPrefs.GetInt ("soldItems") == 6) {
			unlockEverythingImage.gameObject.SetActive (false);
		}
	}

}
