using UnityEngine;
using UnityEngine.SceneManagement;//need to control the scene on the unity level
using UnityEngine.UI;

//this script is used to manage the lower bar of the warm up level, including access to the basin menu, clothes menu, detergent menu, shower mode and sounds
public class LowerBarManger : MonoBehaviour {
    public AudioSource sourcebutton;
    public AudioClip clipbutton;

    //sound that will accompany the transition to the tub mode
    public AudioSource clicksource;
    public AudioClip clickclip;

    //Each of the following gameObject's are the content panel of the corresponding menu, we need them to activate or deactivate the different menu items.
    public GameObject basinContent;
    public GameObject detergentContent;
    public GameObject clothContent;
    public GameObject shower;

    //normal variables :)
    private GameObject newShower;
    private GameObject backgroundMusic;
    public ScrollRect scrollRect;//we are going to assign the new corresponding rect for a diferent menu item content panel
    public RectTransform detergentRect;
    public RectTransform clothRect;

    public GameObject sideBar;

    //we would like the background music to continue during the warm up and the tub mode so we first get a reference to the music player script
    void Start () {
        // Find returns null unless an active object is named exactly "MusicObject". forwardToTub
        // then needs it whenever music is unmuted.
        backgroundMusic = GameObject.Find("MusicObject"); //the background music object (with all the music tracks) must be named "MusicObject".
    }

    void Update () {
		
	}

    //this function activates the detergent manu panel.
    public void showDetergentContent()
    {
        // Sound plays only when "music" is exactly "unmute". An unset key reads as "" and stays
        // silent.
        if (PlayerPrefs.GetString("music").Equals("unmute"))//button sound
            sourcebutton.PlayOneShot(clipbutton);
        // Menus go basin, then detergent, then cloth. Each call hides only the panel before it.
        basinContent.gameObject.SetActive(false);
        detergentContent.gameObject.SetActive(true);
        // The ScrollRect scrolls only its content rect, so it must point at the panel just shown.
        scrollRect.content = detergentRect;
    }
    public void showClothContent()
    {
        if (PlayerPrefs.GetString("music").Equals("unmute"))//button sound
            sourcebutton.PlayOneShot(clipbutton);
        sideBar.gameObject.SetActive(true);
        detergentContent.gameObject.SetActive(false);
        clothContent.gameObject.SetActive(true);
        scrollRect.content = clothRect;
    }
    public void showShower()
    {
        if (PlayerPrefs.GetString("music").Equals("unmute"))//button sound
            sourcebutton.PlayOneShot(clipbutton);
        shower.gameObject.SetActive(true);
    }

    //this function call is the one activates the tub mode.
    // There are two important things this function accomplishes.
    // 1- starts the sound when the mode is begin loaded
    // 2- the scene loader that loads the scene "Tub"
    public void forwardToTub()
    {
        // Saved before the music check, so it is written even when muted.
        PlayerPrefs.SetString("level", "tub");
        if (PlayerPrefs.GetString("music").Equals("unmute"))
        {
            clicksource.PlayOneShot(clickclip);
            // AudioSource.Play restarts from the beginning, so it is called only when the track
            // has stopped.
            if (!backgroundMusic.GetComponent<MusicScript>().gameMusic.isPlaying)//in case we still want to play the background music in the tub mode
                backgroundMusic.GetComponent<MusicScript>().gameMusic.Play();//call this function to play the music
        }

        // The name must match a scene in the build.
        SceneManager.LoadScene("Tub"); //Tub is the name of the Tub scene.
    }
}
