using UnityEngine;

/// <summary>
/// Holds no state. The "clothesUnlocked" flag is read by UpdateStore.
/// </summary>
public class UnlockAllClothes  : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

}
