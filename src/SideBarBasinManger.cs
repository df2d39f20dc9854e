using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Basins 0 and 1 are free. Basins 2 to 9 need "basinsUnlocked" to be exactly "Yes", otherwise the
/// store opens instead. An unset key reads as "" and counts as locked.
/// </summary>
public class SideBarBasinManger : MonoBehaviour {
    public AudioSource sourcebasin;
    public AudioClip clipbasin;

    public Sprite basin;
    public Sprite basin1;
    public Sprite basin2;
    public Sprite basin3;
    public Sprite basin4;
    public Sprite basin5;
    public Sprite basin6;
    public Sprite basin7;
    public Sprite basin8;
    public Sprite basin9;
    SpriteRenderer spriteRenderer;

    public GameObject showBasinButton;
    public GameObject showDetergentButton;

    public GameObject storePanel;
    public GameObject basinStoreImage;
    public GameObject tubStoreImage;
    public GameObject commodeStoreImage;
    public GameObject detergentStoreImage;
    public GameObject clothStoreImage;
    public GameObject unlockEverythingStoreImage;
    public GameObject noAdStoreImage;
    public GameObject restoreImage;
    public GameObject congratulationsText;
    ParticleSystem prclsys;


    // Use this for initialization
    void Start () {
        // Both components are read from this GameObject, so it must carry a SpriteRenderer and a
        // ParticleSystem.
        spriteRenderer = GetComponent<SpriteRenderer> ();
        prclsys = GetComponent<ParticleSystem> ();
        // Stopped at start so the burst appears only after a pick, even if the system plays on
        // awake.
        if (prclsys.isPlaying) {
            prclsys.Stop ();
        }
    }

    // Update is called once per frame
    void Update () {

    }

	/// <summary>
	/// Every showBasin method follows these steps. Only the sprite and the stored number differ,
	/// and 2 to 9 add the unlock check.
	/// </summary>
	public void showBasin(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        spriteRenderer.sprite = basin;

        //turns off the button to select the selected basin
        showBasinButton.gameObject.GetComponent<Button> ().enabled = false;
        // Disabling the iTween component freezes the button's animation, possibly mid-scale, so
        // the next line resets the scale to 1.
        showBasinButton.gameObject.GetComponent<iTween> ().enabled = false;
        showBasinButton.gameObject.transform.localScale = new Vector3 (1, 1, 1);

        //turns on the detergent button 
        showDetergentButton.gameObject.GetComponent<Button> ().enabled = true;
        // Turns on the next step. This class never turns these components off again.
        showDetergentButton.gameObject.GetComponent<playButton> ().enabled = true;
        //stores the number of the selected basin.
        PlayerPrefs.SetInt ("basinNumber", 0);

        // basinNumber ends up from 0 to 9, matching the method's suffix and sprite field.
        prclsys.Play ();
        // Invoke finds the method by its string name, so renaming stopPrclSys breaks the stop with
        // no error.
        Invoke ("stopPrclSys", 1f);
    }

    /// <summary>
    /// Free like basin 0. Stores 1.
    /// </summary>
    public void showBasin1(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        spriteRenderer.sprite = basin1;

        //turns off the button to select the selected basin
        showBasinButton.gameObject.GetComponent<Button>().enabled = false;
        showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
        showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

        //turns on the detergent button 
        showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
        showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
        //stores the number of the selected basin.
        PlayerPrefs.SetInt("basinNumber", 1);

        prclsys.Play();
        Invoke("stopPrclSys", 1f);
    }

    public void showBasin2(){
        // The click sounds before the unlock check, so locked basins click too.
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);

        //check if the basin has been purchased.
        if (PlayerPrefs.GetString ("basinsUnlocked").Equals ("Yes")) {
            spriteRenderer.sprite = basin2;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button> ().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween> ().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3 (1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button> ().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton> ().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt ("basinNumber", 2);
            prclsys.Play ();
            Invoke ("stopPrclSys", 1f);
        } else {
            // When locked, the sprite, buttons and basinNumber keep their previous state.
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 3.
    /// </summary>
    public void showBasin3(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin3;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 3);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 4.
    /// </summary>
    public void showBasin4(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin4;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 4);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 5.
    /// </summary>
    public void showBasin5(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin5;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 5);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 6.
    /// </summary>
    public void showBasin6(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin6;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 6);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 7.
    /// </summary>
    public void showBasin7(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin7;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 7);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 8.
    /// </summary>
    public void showBasin8(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin8;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 8);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Locked unless "basinsUnlocked" is "Yes". Stores 9.
    /// </summary>
    public void showBasin9(){
        if (PlayerPrefs.GetString("music").Equals("unmute"))
            sourcebasin.PlayOneShot(clipbasin);
        if (PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            spriteRenderer.sprite = basin9;

            //turns off the button to select the selected basin
            showBasinButton.gameObject.GetComponent<Button>().enabled = false;
            showBasinButton.gameObject.GetComponent<iTween>().enabled = false;
            showBasinButton.gameObject.transform.localScale = new Vector3(1, 1, 1);

            //turns on the detergent button 
            showDetergentButton.gameObject.GetComponent<Button>().enabled = true;
            showDetergentButton.gameObject.GetComponent<playButton>().enabled = true;
            //stores the number of the selected basin.
            PlayerPrefs.SetInt("basinNumber", 9);
            prclsys.Play();
            Invoke("stopPrclSys", 1f);
        }
        else
        {
            store();
        }
    }

    /// <summary>
    /// Opens the panel and turns on each offer not yet bought. It never turns any off; UpdateStore
    /// hides bought ones every frame.
    /// </summary>
    public void store(){
        storePanel.gameObject.SetActive(true);
        Debug.Log("In Store");

        //turns on the store images that have not been purchased
        if (!PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
        {
            // An unset key reads as "" and counts as not bought, so the offer shows.
            basinStoreImage.gameObject.SetActive(true);
        }

        if (!PlayerPrefs.GetString("tubsUnlocked").Equals("Yes"))
        {
            tubStoreImage.gameObject.SetActive(true);
        }

        if (!PlayerPrefs.GetString("commodesUnlocked").Equals("Yes"))
        {
            commodeStoreImage.gameObject.SetActive(true);
        }

        if (!PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
        {
            detergentStoreImage.gameObject.SetActive(true);
        }

        if (!PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
        {
            clothStoreImage.gameObject.SetActive(true);
        }

        if (!PlayerPrefs.GetString("everythingUnlocked").Equals("Yes"))
        {
            unlockEverythingStoreImage.gameObject.SetActive(true);
        }

        if (!PlayerPrefs.GetString("noAdsUnlocked").Equals("Yes"))
        {
            noAdStoreImage.gameObject.SetActive(true);
        }
    }


    //disable the particle system if playing
    public void stopPrclSys(){
        // Several picks within a second queue several calls. Later calls find the system already
        // stopped and do nothing.
        if (prclsys.isPlaying) {
            prclsys.Stop ();
        }
    }

}
