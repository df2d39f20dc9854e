using UnityEngine;

public class UnlockAllBasins : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		PlayerPrefs.GetString ("unlockAllBasins");
	}

	// Update is called once per frame
	void Update () {
		
	}

	/// <summary>
	/// Only logs. It reads "unlockAllBasins", not the "basinsUnlocked" key that gates basins.
	/// </summary>
	public void unlockAllBasinsButton(){
		if (PlayerPrefs.GetString ("unlockAllBasins").Equals ("Yes")) {
			Debug.Log ("Buttons are unlocked");
		} else {
			Debug.Log ("Show popup, buttons are locked");
		}
	}
}
