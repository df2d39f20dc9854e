using UnityEngine;

/// <summary>
/// Holds no state. The "commodesUnlocked" flag is read by UpdateStore.
/// </summary>
public class UnlockAllCommodes  : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}

	// Update is called once per frame
	void Update () {
		
	}

}
