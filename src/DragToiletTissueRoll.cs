/*
 * Lets the player drag the toilet roll into a drop zone, with an animated hand showing where it
 * goes. Start places the hand and sets it looping. OnMouseDrag moves the roll with the pointer,
 * hiding the hand. Once the roll enters the zone, it snaps into place and the mat becomes the next
 * draggable item. OnMouseUp shows the hand again and sends a roll dropped outside the zone back to
 * its start.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;


public class DragToiletTissueRoll : MonoBehaviour {

    public AudioSource sources;
    public AudioClip playclip;
    public GameObject hand;
    public GameObject mat;
    /// <summary>
    /// Set once the roll snaps into place; it stops further dragging and the return on release.
    /// </summary>
    bool atPosition;

    public GameObject Store;

    // Use this for initialization
    void Start () {
        atPosition = false;
        hand.transform.localRotation = Quaternion.Euler(new Vector3(0,0,0));
        // The two calls are staggered so the hand is first placed at (4, -3) and only then starts
        // looping.
        Invoke("moveHandToSpray", 0.1f);
        Invoke("moveHandToAndFro", 0.2f);
       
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
                // A depth of 10 turns the pointer position into a world point in front of the
                // camera.
                Vector3 objPosition = Camera.main.ScreenToWorldPoint(myMousePoint);
                transform.position = objPosition;
                // The drop zone is x > 5.5 and y > -1, so (6, 0) snaps but (6, -2) does not.
                if (transform.position.x > 5.5f)
                {
                    if (transform.position.y > -1f)
                    {

                        iTween.MoveTo(gameObject, new Vector3(7.2f, -0.4f, 0.0f), 0.1f);
                        iTween.RotateTo(gameObject, new Vector3(0, 0, 150), 1.0f);
                        atPosition = true;
                        // With this component off, the roll no longer responds to drags, and the
                        // mat's collider and DragMat script are switched on so the mat can be
                        // dragged next.
                        gameObject.GetComponent<DragToiletTissueRoll>().enabled = false;
                        mat.gameObject.GetComponent<BoxCollider2D>().enabled = true;
                        mat.gameObject.GetComponent<DragMat>().enabled = true;
                        // Stops the looping hand tween by the name "hand" it was given when it
                        // started.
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
            // A roll left outside the drop zone slides back to (4, -3) over one second.
            if (transform.position.x < 5.5f || transform.position.y < -1f)
            {
                iTween.MoveTo(gameObject, new Vector3(4.0f, -3.0f, 0.0f), 1.0f);
            }
        }

    }
    public void moveHandToSpray()
    {
        hand.transform.localPosition = new Vector3(4.0f, -3.0f, 0.0f);
    }
    public void moveHandToAndFro()
    {
        // The name "hand" lets OnMouseDrag stop this tween, which loops back and forth toward (7,
        // -0.4).
        iTween.MoveTo(hand.gameObject, iTween.Hash("name", "hand", "x", 7, "y", -0.4, "z", 0, "speed", 2.0f, "easeType", "easeInOutExpo", "loopType", "pingPong"));
    }
}
