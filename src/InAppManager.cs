/*
 * Stores its own component reference in Instance during Awake. On each frame it then reads the
 * "unlockAllBasins" PlayerPrefs key and writes one of two debug messages.
 */
using UnityEngine.Purchasing;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using Facebook.Unity;


public class InAppManager : MonoBehaviour {

    public InAppManager Instance;
    string isUnlockAllBasins;
    string isUnlockAllBathingsTubs;
    string isUnlockAllCommodes;
    string isUnlockAllDetergents;
    string isUnlockAllClothes;
    string isUnlockAllShowers;
    string isUnlockEverything;
    string isNoAds;



	void Awake () 
	{

		Instance = this;
	}

	void Start()
	{
        PlayerPrefs.GetString("unlockAllBasins");

        PlayerPrefs.GetString("unlockAllBathingsTubs");

        PlayerPrefs.GetString("unlockAllCommodes");

        PlayerPrefs.GetString("unlockAllDetergents");

        PlayerPrefs.GetString("unlockAllClothes");

        PlayerPrefs.GetString("unlockAllShowers");

        PlayerPrefs.GetString("unlockEverything");


	}
	
	// Update is called once per frame
	void Update () 
	{
        // Only an exact "No" takes the first branch; a missing key or any other value logs the
        // second message, once per frame.
        if(PlayerPrefs.GetString("unlockAllBasins").Equals("No"))
        {
            Debug.Log("Don't Unlock");
        }
        else
        {
            Debug.Log("THis is Default or Basins are unlocked");
        }

	}
}
