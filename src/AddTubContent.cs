/*
 * Reflects the "tubsUnlocked" PlayerPrefs value on eight tub buttons by giving each one either a
 * locked or an unlocked sprite. Update runs updateTubs on every frame, which reads the key afresh
 * each time and overwrites the sprite on each button's Image component.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddTubContent : MonoBehaviour 
{

    public Sprite lockedTub;
    public Sprite lockedTub1;
    public Sprite lockedTub2;
    public Sprite lockedTub3;
    public Sprite lockedTub4;
    public Sprite lockedTub5;
    public Sprite lockedTub6;
    public Sprite lockedTub7;
    public Sprite lockedTub8;
    public Sprite lockedTub9;



    /// <summary>
    /// Unlocked artwork; TubN is paired with tubButtonN for N from 2 to 9.
    /// </summary>
    public Sprite Tub;
    public Sprite Tub1;
    public Sprite Tub2;
    public Sprite Tub3;
    public Sprite Tub4;
    public Sprite Tub5;
    public Sprite Tub6;
    public Sprite Tub7;
    public Sprite Tub8;
    public Sprite Tub9;

    /// <summary>
    /// All eight need to be assigned and to carry an Image component, because updateTubs
    /// dereferences GetComponent&lt;Image&gt;() on each of them every frame.
    /// </summary>
    public Button tubButton2;
    public Button tubButton3;
    public Button tubButton4;
    public Button tubButton5;
    public Button tubButton6;
    public Button tubButton7;
    public Button tubButton8;
    public Button tubButton9;





    void Start() 
    {

    }

    void Update()
    {
        updateTubs();
    }


    public void updateTubs()
    {
        // Anything but the exact string "Yes", including a missing key, selects the locked
        // sprites.
        if(!PlayerPrefs.GetString("tubsUnlocked").Equals("Yes"))
        {
            tubButton2.GetComponent<Image>().sprite = lockedTub2;
            tubButton3.GetComponent<Image>().sprite = lockedTub3;
            tubButton4.GetComponent<Image>().sprite = lockedTub4;
            tubButton5.GetComponent<Image>().sprite = lockedTub5;
            tubButton6.GetComponent<Image>().sprite = lockedTub6;
            tubButton7.GetComponent<Image>().sprite = lockedTub7;
            tubButton8.GetComponent<Image>().sprite = lockedTub8;
            tubButton9.GetComponent<Image>().sprite = lockedTub9;
        }
        else
        {
            tubButton2.GetComponent<Image>().sprite = Tub2;
            tubButton3.GetComponent<Image>().sprite = Tub3;
            tubButton4.GetComponent<Image>().sprite = Tub4;
            tubButton5.GetComponent<Image>().sprite = Tub5;
            tubButton6.GetComponent<Image>().sprite = Tub6;
            tubButton7.GetComponent<Image>().sprite = Tub7;
            tubButton8.GetComponent<Image>().sprite = Tub8;
            tubButton9.GetComponent<Image>().sprite = Tub9;
        }
    }
}
