/*
 * Lets the player place one of ten detergent sprites in the scene on a single copy of
 * detergentObject, created on the first successful choice and reskinned by every later one.
 * showdetergent and showDetergent1 have no unlock check; showDetergent2 to showDetergent9 apply
 * their sprite only when the "detergentsUnlocked" preference is exactly "Yes", and otherwise call
 * store(). store() opens the purchase panel and switches on the image of each item whose unlock
 * preference is not "Yes", across all seven store keys and not just detergents. The click clip
 * plays only when "music" is "unmute".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SideBarDetergentManager : MonoBehaviour 
{
	//Audio
	public AudioSource sourcedetergent;
	public AudioClip clipdetergent;


	/// <summary>
	/// Each sprite belongs to the handler with the matching number, detergent to showdetergent.
	/// </summary>
	public Sprite detergent;
	public Sprite detergent1;
	public Sprite detergent2;
	public Sprite detergent3;
	public Sprite detergent4;
	public Sprite detergent5;
	public Sprite detergent6;
	public Sprite detergent7;
	public Sprite detergent8;
	public Sprite detergent9;

	/// <summary>
	/// Holds the template's renderer from Start; the handlers set sprites through the copy's own
	/// renderer, fetched again on each call.
	/// </summary>
	private SpriteRenderer spriteRenderer;
	/// <summary>
	/// False until newDetergent exists; after that no handler instantiates again, so this component
	/// makes at most one copy.
	/// </summary>
	private bool isInstantiate;
	public GameObject detergentObject;
	/// <summary>
	/// The copy the player sees; only set once isInstantiate is true.
	/// </summary>
	GameObject newDetergent;

	//Buttons
	public GameObject showDetergentButton;
	public GameObject showClothButton;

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
		// Requires detergentObject to carry a SpriteRenderer, since Start reads it before any
		// choice is made.
		spriteRenderer = detergentObject.gameObject.GetComponent<SpriteRenderer>();
		isInstantiate = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// No unlock check: the first press creates the copy and later presses only swap its sprite
	/// back to detergent.
	/// </summary>
	public void showdetergent()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate)
		{
			// The copy takes the template's position and rotation, so it appears exactly over the
			// template, which keeps its own sprite.
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent;
			isInstantiate = true;
		}
		else
		{
			// Reuses the existing copy instead of stacking a second one on top.
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent;
		}
	}

	/// <summary>
	/// Free like showdetergent, applying detergent1.
	/// </summary>
	public void showDetergent1()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate)
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent1;
			isInstantiate = true;
		}
		else
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent1;
		}
	}
	/// <summary>
	/// Four branches over (copy exists, unlocked). Example: first press with "detergentsUnlocked" =
	/// "Yes" instantiates with detergent2; a later press with "Yes" only swaps the sprite; any
	/// press without "Yes" opens the store and leaves the current copy, if any, as it was.
	/// </summary>
	public void showDetergent2()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		// The preference is read on every click, so a purchase that stores "Yes" takes effect on
		// the very next press.
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent2;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			// A copy made earlier by a free choice stays visible behind the store panel.
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent2;
		}
	}

	/// <summary>
	/// Same gate on "detergentsUnlocked" as showDetergent2, applying detergent3.
	/// </summary>
	public void showDetergent3()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent3;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent3;
		}
	}
	/// <summary>
	/// Same gate, applying detergent4.
	/// </summary>
	public void showDetergent4()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent4;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent4;
		}
	}
	/// <summary>
	/// Same gate, applying detergent5.
	/// </summary>
	public void showDetergent5()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent5;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent5;
		}
	}
	/// <summary>
	/// Same gate, applying detergent6.
	/// </summary>
	public void showDetergent6()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent6;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent6;
		}
	}
	/// <summary>
	/// Same gate, applying detergent7.
	/// </summary>
	public void showDetergent7()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent7;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent7;
		}
	}
	/// <summary>
	/// Same gate, applying detergent8.
	/// </summary>
	public void showDetergent8()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent8;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent8;
		}
	}
	/// <summary>
	/// Same gate, applying detergent9; only the exact string "Yes" unlocks it, so "yes" or "YES"
	/// still opens the store.
	/// </summary>
	public void showDetergent9()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		if(!isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent = Instantiate (detergentObject, detergentObject.gameObject.transform.position, detergentObject.gameObject.transform.rotation);
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent9;
			isInstantiate = true;
		}
		else if(!isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && !PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			store ();
		}
		else if(isInstantiate && PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
		{
			newDetergent.gameObject.GetComponent<SpriteRenderer> ().sprite = detergent9;
		}
	}

	//Store
	public void store()
	{
		// Also runs when a locked choice calls in, after that handler has already played the clip,
		// so the click can sound twice.
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sourcedetergent.PlayOneShot(clipdetergent);
		}
		// The panel is activated before the per-item checks, which only ever add images to it.
		storePanel.gameObject.SetActive (true);
		Debug.Log ("In Store");
		// A key never saved fails the "Yes" test like any other value, so an unbought item counts
		// as locked and its image shows.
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
			// Shown here too, so the detergent entry appears in the store only while detergents
			// are still locked.
			detergentStoreImage.gameObject.SetActive (true);
		}
		if(!PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
		{
			clothStoreImage.gameObject.SetActive (true);
		}
		// Read from its own key; having all five single unlocks at "Yes" does not hide this image.
		if(!PlayerPrefs.GetString("everythingUnlocked").Equals("Yes"))
		{
			unlockEverythingStoreImage.gameObject.SetActive (true);
		}
		// No branch here hides an image, so one made visible on an earlier visit stays on after
		// its key becomes "Yes".
		if(!PlayerPrefs.GetString("noAdsUnlocked").Equals("Yes"))
		{
			noAdStoreImage.gameObject.SetActive (true);
		}
	}
}
