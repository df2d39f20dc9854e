/*
 * Lets the player drag the towel into a drop zone, with an animated hand showing where it goes.
 * Start moves the hand onto the towel and loops it toward the target. Dragging hides the hand and
 * moves the towel with the pointer. Inside the zone, the towel snaps to (5.5, 2), grows, and hands
 * control to the spray. OnMouseUp shows the hand again and sends a towel dropped outside the zone
 * back to (-2.2, -2.3).
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;


public class DragTowel : MonoBehaviour {

    public AudioSource sources;
    public AudioClip playclip;
    public GameObject hand;
    public GameObject spray;
    /// <summary>
    /// Set once the towel snaps into place; it blocks further dragging and the return on release.
    /// </summary>
    bool atPosition;
    bool movePinkBottelToPosition;

    public GameObject Store;

    // Use this for initialization
    void Start () {
        atPosition = false;
        hand.gameObject.transform.position = gameObject.transform.position;
        // The hand loops between the towel's start position and (5.5, 2), and OnMouseDrag stops it
        // by the name "hand".
        iTween.MoveTo(hand.gameObject, iTween.Hash("name", "hand", "x", 5.5, "y", 2, "z", 0, "speed", 5.0f, "easeType", "easeInOutExpo", "loopType", "pingPong"));
    }
	
	// Update is called once per frame
	void Update () {
	}

    void OnMouseDown(){
        if (PlayerPrefs.GetString("music").Equals("unmute")){
            sources.PlayOneShot(playclip);
        }
        
    }

    public void OnMouseDrag()
    {
        if (Store.activeSelf == false)
        {
            if (atPosition == false)
            {
                hand.gameObject.SetActive(false);
                Vector3 myMousePoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10);
                Vector3 objPosition = Camera.main.ScreenToWorldPoint(myMousePoint);
                transform.position = objPosition;
                // The drop zone is x > 4 and y > 0.5, so (4.5, 1) snaps and (4.5, 0) does not.
                if (transform.position.x > 4.0f)
                {
                    if (transform.position.y > .5f)
                    {
                        iTween.MoveTo(gameObject, new Vector3(5.5f, 2.0f, 0.0f), 0.1f);
                        iTween.ScaleTo(gameObject, new Vector3(1.75f, 1.75f, 1.75f), 1.0f);
                        atPosition = true;
                        // With this component off, the towel is no longer draggable, and the
                        // spray's collider and DragSpray script are switched on so the spray can
                        // be dragged next.
                        gameObject.GetComponent<DragTowel>().enabled = false;
                        spray.gameObject.GetComponent<BoxCollider2D>().enabled = true;
                        spray.gameObject.GetComponent<DragSpray>().enabled = true;
                        iTween.StopByName(hand, "hand");


                    }
                }
                
                
            }
        }
      

    }
    public void OnMouseUp()
    {
        hand.gameObject.SetActive(true);
        if (atPosition)
        {
            return;
        }
        else
        {
           
                // A towel left outside the drop zone slides back to (-2.2, -2.3) over one second.
                if (transform.position.x < 4.0f || transform.position.y < .5f)
                {
                    iTween.MoveTo(gameObject, new Vector3(-2.2f, -2.3f, 0.0f), 1.0f);
                }
            
        }

    }

}
