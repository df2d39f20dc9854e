using UnityEngine;

/// <summary>
/// Holds no state. The "everythingUnlocked" flag is read by UpdateStore.
/// </summary>
public class UnlockEverything : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
