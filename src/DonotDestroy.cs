using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads; every copy placed in a scene persists, so a scene
/// loaded twice holds two of them.
/// </summary>
public class DonotDestroy : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		DontDestroyOnLoad(gameObject);
		
	}
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

}
