/*
 * Keeps eight commode buttons showing either locked or unlocked artwork, chosen from the
 * "commodesUnlocked" PlayerPrefs string. Update calls updateCommodes each frame, and
 * updateCommodes reassigns every button's Image sprite on each call. As a result, the buttons
 * track the saved value within one frame of it changing.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddCommodeContent : MonoBehaviour 
{

    public Sprite lockedCommode;
    public Sprite lockedCommode1;
    public Sprite lockedCommode2;
    public Sprite lockedCommode3;
    public Sprite lockedCommode4;
    public Sprite lockedCommode5;
    public Sprite lockedCommode6;
    public Sprite lockedCommode7;
    public Sprite lockedCommode8;
    public Sprite lockedCommode9;

    /// <summary>
    /// Unlocked artwork, used in the else branch; CommodeN goes to CommodeButtonN for N from 2 to
    /// 9.
    /// </summary>
    public Sprite Commode;
    public Sprite Commode1;
    public Sprite Commode2;
    public Sprite Commode3;
    public Sprite Commode4;
    public Sprite Commode5;
    public Sprite Commode6;
    public Sprite Commode7;
    public Sprite Commode8;
    public Sprite Commode9;



    /// <summary>
    /// Each button must be assigned and hold an Image component; otherwise the
    /// GetComponent&lt;Image&gt;() call in updateCommodes fails on every frame.
    /// </summary>
    public Button CommodeButton2;
    public Button CommodeButton3;
    public Button CommodeButton4;
    public Button CommodeButton5;
    public Button CommodeButton6;
    public Button CommodeButton7;
    public Button CommodeButton8;
    public Button CommodeButton9;





    void Start() 
    {

    }

    void Update()
    {
        updateCommodes();
    }


    public void updateCommodes()
    {
        // Only the exact string "Yes" unlocks; for example "yes", "No" or a key that was never
        // saved all keep the locked artwork.
        if(!PlayerPrefs.GetString("commodesUnlocked").Equals("Yes"))
        {
            CommodeButton2.GetComponent<Image>().sprite = lockedCommode2;
            CommodeButton3.GetComponent<Image>().sprite = lockedCommode3;
            CommodeButton4.GetComponent<Image>().sprite = lockedCommode4;
            CommodeButton5.GetComponent<Image>().sprite = lockedCommode5;
            CommodeButton6.GetComponent<Image>().sprite = lockedCommode6;
            CommodeButton7.GetComponent<Image>().sprite = lockedCommode7;
            CommodeButton8.GetComponent<Image>().sprite = lockedCommode8;
            CommodeButton9.GetComponent<Image>().sprite = lockedCommode9;
        }
        else
        {
            CommodeButton2.GetComponent<Image>().sprite = Commode2;
            CommodeButton3.GetComponent<Image>().sprite = Commode3;
            CommodeButton4.GetComponent<Image>().sprite = Commode4;
            CommodeButton5.GetComponent<Image>().sprite = Commode5;
            CommodeButton6.GetComponent<Image>().sprite = Commode6;
            CommodeButton7.GetComponent<Image>().sprite = Commode7;
            CommodeButton8.GetComponent<Image>().sprite = Commode8;
            CommodeButton9.GetComponent<Image>().sprite = Commode9;
        }
    }
}
