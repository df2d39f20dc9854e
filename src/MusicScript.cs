using UnityEngine;

/// <summary>
/// Sits on the object named "MusicObject", which DonotDestroy keeps across scene loads. Keeps the
/// "music" setting that every click sound reads: a new player starts with "unmute".
/// </summary>
public class MusicScript : MonoBehaviour {

	public AudioSource gameMusic;

	// Use this for initialization
	void Start () {
		if (!PlayerPrefs.HasKey ("music")) {
			PlayerPrefs.SetString ("music", "unmute");
		}
		if (PlayerPrefs.GetString ("music").Equals ("unmute") && !gameMusic.isPlaying) {
			gameMusic.Play ();
		}
	}

	// Update is called once per frame
	void Update () {
	}
}
