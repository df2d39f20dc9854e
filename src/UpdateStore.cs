using UnityEngine;

/// <summary>
/// Polled every frame, so an offer image hides in the same frame its flag becomes exactly "Yes".
/// Nothing here shows images again; SideBarBasinManger.store does that. An unset key reads as ""
/// and leaves the image visible.
/// </summary>
public class UpdateStore : MonoBehaviour {

	//add the images to this gameobject
	public GameObject basinStoreImage;
	public GameObject tubStoreImage;
	public GameObject commodeStoreImage;
	public GameObject detergentStoreImage;
	public GameObject clothStoreImage;
	public GameObject unlockEverythingStoreImage;
	public GameObject noAdsStoreImage;
	public GameObject restoreImage;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		//disable image if unlocked
		if (PlayerPrefs.GetString ("basinsUnlocked").Equals ("Yes")) {
            basinStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("tubsUnlocked").Equals ("Yes")) {
			tubStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("commodesUnlocked").Equals ("Yes")) {
			commodeStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("detergentsUnlocked").Equals ("Yes")) {
			detergentStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("clothesUnlocked").Equals ("Yes")) {
			clothStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("everythingUnlocked").Equals ("Yes")) {
			unlockEverythingStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("noAdsUnlocked").Equals ("Yes")) {
			noAdsStoreImage.gameObject.SetActive (false);
		}

		//disable image if unlocked
		if (PlayerPrefs.GetString ("everythingUnlocked").Equals ("Yes")) {
			// Restore has no key of its own and follows "everythingUnlocked".
			restoreImage.gameObject.SetActive (false);
		}
	}
}
