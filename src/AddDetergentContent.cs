/*
 * Chooses between locked and unlocked sprites for eight detergent buttons according to the
 * "detergentsUnlocked" value stored in PlayerPrefs. The decision is made again on every frame:
 * Update calls updateDetergents, which reads the key and writes a sprite into each button's Image.
 * Nothing is cached, so the buttons reflect the stored value one frame after it changes. They also
 * override any sprite put on them by other code.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddDetergentContent : MonoBehaviour 
{

    /// <summary>
    /// Locked artwork; lockedDetergentN is shown on detergentButtonN, N from 2 to 9, while the flag
    /// is not "Yes".
    /// </summary>
    public Sprite lockedDetergent;
    public Sprite lockedDetergent1;
    public Sprite lockedDetergent2;
    public Sprite lockedDetergent3;
    public Sprite lockedDetergent4;
    public Sprite lockedDetergent5;
    public Sprite lockedDetergent6;
    public Sprite lockedDetergent7;
    public Sprite lockedDetergent8;
    public Sprite lockedDetergent9;



    public Sprite Detergent;
    public Sprite Detergent1;
    public Sprite Detergent2;
    public Sprite Detergent3;
    public Sprite Detergent4;
    public Sprite Detergent5;
    public Sprite Detergent6;
    public Sprite Detergent7;
    public Sprite Detergent8;
    public Sprite Detergent9;

    public Button detergentButton2;
    public Button detergentButton3;
    public Button detergentButton4;
    public Button detergentButton5;
    public Button detergentButton6;
    public Button detergentButton7;
    public Button detergentButton8;
    public Button detergentButton9;





    void Start() 
    {

    }

    void Update()
    {
        updateDetergents();
    }


    public void updateDetergents()
    {
        // Case-sensitive exact match; an absent key also counts as locked.
        if(!PlayerPrefs.GetString("detergentsUnlocked").Equals("Yes"))
        {
            detergentButton2.GetComponent<Image>().sprite = lockedDetergent2;
            detergentButton3.GetComponent<Image>().sprite = lockedDetergent3;
            detergentButton4.GetComponent<Image>().sprite = lockedDetergent4;
            detergentButton5.GetComponent<Image>().sprite = lockedDetergent5;
            detergentButton6.GetComponent<Image>().sprite = lockedDetergent6;
            detergentButton7.GetComponent<Image>().sprite = lockedDetergent7;
            detergentButton8.GetComponent<Image>().sprite = lockedDetergent8;
            detergentButton9.GetComponent<Image>().sprite = lockedDetergent9;
        }
        else
        {
            // Same button-to-sprite numbering as the locked branch, so each button shows its own
            // item once unlocked.
            detergentButton2.GetComponent<Image>().sprite = Detergent2;
            detergentButton3.GetComponent<Image>().sprite = Detergent3;
            detergentButton4.GetComponent<Image>().sprite = Detergent4;
            detergentButton5.GetComponent<Image>().sprite = Detergent5;
            detergentButton6.GetComponent<Image>().sprite = Detergent6;
            detergentButton7.GetComponent<Image>().sprite = Detergent7;
            detergentButton8.GetComponent<Image>().sprite = Detergent8;
            detergentButton9.GetComponent<Image>().sprite = Detergent9;
        }
    }
}
