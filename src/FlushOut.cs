using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;

public class FlushOut : MonoBehaviour 
{
	//Audio
	public AudioSource sources;
	public AudioClip playclip;

	public Sprite leverTwo;
	public Sprite leverOne;
	public GameObject hand;
	public GameObject flushAnimation;
	public GameObject poop;
	SpriteRenderer spriteRenderer;
	bool handDestroyed;
	// Use this for initialization
	void Start () 
	{
		handDestroyed = false;
		// The hint hand ping-pongs toward (2.75, 1, 0) without end, starting after a 1 second
		// delay, until the first drag destroys it.
		iTween.MoveTo (hand.gameObject, iTween.Hash ("x", 2.75, "y", 1, "z", 0, "speed", 1f, "easeType", "easeInOutExpo", "loopType", "pingPong", "delay", 1));
	}
	
	// Update is called once per frame
	void Update () 
	{
	}

	/// <summary>
	/// Unity calls this every frame while the lever is dragged, so the clip, the sprite swap and
	/// the 3 second finishFlush call are all scheduled again each frame.
	/// </summary>
	void OnMouseDrag()
	{
		if(PlayerPrefs.GetString("music").Equals("unmute"))
		{
			sources.PlayOneShot(playclip);
		}
		// The flag makes sure the hand is destroyed only once.
		if(!handDestroyed)
		{
			Destroy (hand.gameObject);
			handDestroyed = true;
		}
		spriteRenderer = GetComponent<SpriteRenderer> ();
		spriteRenderer.sprite = leverTwo;
		flushAnimation.gameObject.SetActive (true);
		Invoke("finishFlush", 3f);
	}

	void OnMouseUp()
	{
		// spriteRenderer is set only in OnMouseDrag, so this relies on a drag having happened
		// first.
		spriteRenderer.sprite = leverOne;
	}

	public void clickLever()
	{
	}
	public void finishFlush()
	{
		Destroy (poop.gameObject);
		flushAnimation.gameObject.SetActive (false);
	}
}
