/*
 * Switches the commode screen's lower bar from the commode panel to the detergent panel, then to
 * the cloth panel with its side bar, then to the shower, and finally loads the ScreenShot scene.
 * Each handler plays the click clip only when the "music" preference is exactly "unmute", hides
 * only the panel the step before it showed, and shows the next one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LowerBarManagerCommode : MonoBehaviour 
{
	public AudioSource commodeSources;
	public AudioClip commodeClip;

	public GameObject commodeContent;
	public GameObject detergentContent;
	public GameObject clothContent;
	public GameObject shower;
	GameObject newShower;

	//Scroll View Stuff
	public ScrollRect scrollRect;
	public RectTransform detergentRect;
	public RectTransform clothRect;

	public GameObject sideBar;

	GameObject backgroundMusic;
	// Use this for initialization
	void Start () 
	{
		// Looked up by name once; forwardToScreenshot dereferences it whenever music is unmuted,
		// so an object named MusicObject carrying a MusicScript must exist by then.
		backgroundMusic = GameObject.Find ("MusicObject");
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}

	//Click Detergent
	public void showDetergentContent()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			commodeSources.PlayOneShot(commodeClip);
		}
		commodeContent.gameObject.SetActive (false);
		detergentContent.gameObject.SetActive (true);
		// Without re-pointing the ScrollRect, dragging would keep moving the now hidden commode
		// panel.
		scrollRect.content = detergentRect;
	}

	public void showClothContent()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			commodeSources.PlayOneShot(commodeClip);
		}
		sideBar.gameObject.SetActive (true);
		detergentContent.gameObject.SetActive (false);
		clothContent.gameObject.SetActive (true);
		scrollRect.content = clothRect;
	}

	//Click Shower Button
	public void showShower()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			commodeSources.PlayOneShot(commodeClip);
		}
		sideBar.gameObject.SetActive (false);
		shower.gameObject.SetActive (true);
	}

	//Click Build Sceneshot button

	public void forwardToScreenshot()
	{
		PlayerPrefs.SetString ("level", "basin");
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			commodeSources.PlayOneShot(commodeClip);
			// Restarts the game music only if it stopped, so a track already playing is not
			// restarted from the beginning.
			if(!backgroundMusic.GetComponent<MusicScript>().gameMusic.isPlaying)
			{
				backgroundMusic.GetComponent<MusicScript>().gameMusic.Play();
			}
		}
		SceneManager.LoadScene ("ScreenShot");
	}
}
