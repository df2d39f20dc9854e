using UnityEngine;

/// <summary>
/// Makes its own button pulse. SideBarBasinManger turns the pulse off through the iTween component
/// that this adds.
/// </summary>
public class playButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.ScaleTo (gameObject, iTween.Hash ("x", 1.2f, "y", 1.2f, "z", 1, "time", .5f, "easeType", "linear", "loopType", "pingPong"));
	}

	// Update is called once per frame
	void Update () {
	}
}
