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
	bool leverPulled;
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
	/// Unity calls this every frame while the lever is dragged; the clip, the flush animation and
	/// the 3 second finishFlush call start only on the first frame of each drag.
	/// </summary>
	void OnMouseDrag()
	{
		if(!leverPulled && PlayerPrefs.GetString("music").Equals("unmute"))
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
		if(!leverPulled)
		{
			flushAnimation.gameObject.SetActive (true);
			Invoke("finishFlush", 3f);
			leverPulled = true;
		}
	}

	void OnMouseUp()
	{
		spriteRenderer = GetComponent<SpriteRenderer> ();
		spriteRenderer.sprite = leverOne;
		leverPulled = false;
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
