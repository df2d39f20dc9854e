using UnityEngine;

/// <summary>
/// Holds no state. The "tubsUnlocked" flag is read by UpdateStore.
/// </summary>
public class UnlockAllBathingTubs : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
