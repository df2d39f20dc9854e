using UnityEngine;

/// <summary>
/// Holds no state. The "noAdsUnlocked" flag is read by UpdateStore.
/// </summary>
public class NoAds : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
