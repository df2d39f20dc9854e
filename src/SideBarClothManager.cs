/*
 * Lets the player dress the scene with one of ten cloth sprites, shown on a single copy of
 * clothObject that the first successful choice creates and every later choice reskins. showCloth
 * and showCloth1 never check an unlock; showCloth2 to showCloth9 apply their sprite only when the
 * "clothesUnlocked" preference is exactly "Yes" and otherwise open the store. store() raises the
 * purchase panel and switches on the image of each item whose unlock preference is not "Yes". The
 * click clip plays only when "music" is "unmute", so a locked choice plays it in its handler and
 * again in store().
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SideBarClothManager : MonoBehaviour 
{
	//Audio
	public AudioSource sourcecloth;
	public AudioClip clipcloth;


	/// <summary>
	/// Each sprite belongs to the handler with the matching number, cloth to showCloth.
	/// </summary>
	public Sprite cloth;
	public Sprite cloth1;
	public Sprite cloth2;
	public Sprite cloth3;
	public Sprite cloth4;
	public Sprite cloth5;
	public Sprite cloth6;
	public Sprite cloth7;
	public Sprite cloth8;
	public Sprite cloth9;

	/// <summary>
	/// False until the first copy exists; from then on every handler reskins newCloth instead of
	/// instantiating, so this component makes at most one copy.
	/// </summary>
	private bool isInstantiate;
	public GameObject clothObject;
	/// <summary>
	/// The copy the player sees; only set once isInstantiate is true, and each later choice changes
	/// its sprite in place.
	/// </summary>
	GameObject newCloth;


	//Buttons
	public GameObject showClothButton;
	public GameObject showShowerButton;

	//Store
	public GameObject storePanel;
	public GameObject basinStoreImage;
	public GameObject tubStoreImage;
	public GameObject commodeStoreImage;
	public GameObject detergentStoreImage;
	public GameObject clothStoreImage;
	public GameObject unlockEverythingStoreImage;
	public GameObject noAdStoreImage;
	public GameObject restoreImage;
	// Use this for initialization
	void Start () 
	{
		// Starts with no copy, so the first successful choice is the one that instantiates.
		isInstantiate = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// No unlock check: this choice creates or reskins the copy whatever the preferences hold.
	/// </summary>
	public void showCloth()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate)
		{
			// The copy takes the template's position and rotation, so it appears where the
			// template sits; the template keeps its own sprite.
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth;
			isInstantiate = true;
		}
		else
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth;
		}
	}

	/// <summary>
	/// Also unlocked for everyone, like showCloth, applying cloth1.
	/// </summary>
	public void showCloth1()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate)
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth1;
			isInstantiate = true;
		}
		else
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth1;
		}
	}
	/// <summary>
	/// The four branches cover every pair of (copy exists, unlocked). With "clothesUnlocked" =
	/// "Yes" and no copy it instantiates; with "Yes" and a copy it reskins; without "Yes" it opens
	/// the store whether or not a copy exists, leaving any sprite already shown unchanged.
	/// </summary>
	public void showCloth2()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		// The preference is read on each click, so once it holds "Yes" the next press applies the
		// sprite without reloading the scene.
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth2;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			// A copy made earlier by a free choice is kept as it is while the store opens.
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth2;
		}
	}

	/// <summary>
	/// Same gate on "clothesUnlocked" as showCloth2, applying cloth3.
	/// </summary>
	public void showCloth3()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth3;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth3;
		}
	}
	/// <summary>
	/// Same gate, applying cloth4.
	/// </summary>
	public void showCloth4()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject,clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth4;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth4;
		}
	}
	/// <summary>
	/// Same gate, applying cloth5.
	/// </summary>
	public void showCloth5()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth5;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth5;
		}
	}
	/// <summary>
	/// Same gate, applying cloth6.
	/// </summary>
	public void showCloth6()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth6;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth6;
		}
	}
	/// <summary>
	/// Same gate, applying cloth7.
	/// </summary>
	public void showCloth7()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth7;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth7;
		}
	}
	/// <summary>
	/// Same gate, applying cloth8.
	/// </summary>
	public void showCloth8()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth8;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth8;
		}
	}
	/// <summary>
	/// Same gate, applying cloth9; any value other than exactly "Yes", including a different letter
	/// case, sends the player to the store.
	/// </summary>
	public void showCloth9()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		if(!isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth = Instantiate(clothObject, clothObject.gameObject.transform.position, clothObject.gameObject.transform.rotation);
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth9;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			newCloth.gameObject.GetComponent<SpriteRenderer> ().sprite = cloth9;
		}
	}

	//Store
	public void store()
	{
		// Runs even when called from a locked choice that already played the clip, so the click
		// can sound twice.
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcecloth.PlayOneShot(clipcloth);
		}
		// The panel opens first; the checks below only add item images to it.
		storePanel.gameObject.SetActive (true);
		Debug.Log ("In Store");
		// A key never saved fails the "Yes" test just as an explicit other value does, so an item
		// nobody bought counts as locked and its image is shown.
		if(!PlayerPrefs.GetString("basinsUnlocked").Equals("Yes"))
		{
			basinStoreImage.gameObject.SetActive (true);
		}
		if(!PlayerPrefs.GetString("tubsUnlocked").Equals("Yes"))
		{
			tubStoreImage.gameObject.SetActive (true);
		}
		if(!PlayerPrefs.GetString("commodesUnlocked").Equals("Yes"))
		{
			commodeStoreImage.gameObject.SetActive (true);
		}
		if(!PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			detergentStoreImage.gameObject.SetActive (true);
		}
		if(!PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			clothStoreImage.gameObject.SetActive (true);
		}
		// Checked from its own key, independently of whether the five single unlocks above are all
		// "Yes".
		if(!PlayerPrefs.GetString("everythingUnlocked").Equals("Yes"))
		{
			unlockEverythingStoreImage.gameObject.SetActive (true);
		}
		// Each check switches on a single image, so an item whose key is "Yes" keeps whatever
		// state its image already had.
		if(!PlayerPrefs.GetString("noAdsUnlocked").Equals("Yes"))
		{
			noAdStoreImage.gameObject.SetActive (true);
		}
	}
}
