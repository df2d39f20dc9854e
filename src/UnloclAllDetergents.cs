using UnityEngine;

/// <summary>
/// Holds no state. The "detergentsUnlocked" flag is read by UpdateStore.
/// </summary>
public class UnloclAllDetergents  : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
