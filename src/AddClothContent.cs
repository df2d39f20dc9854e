/*
 * Swaps the artwork on eight cloth picker buttons between locked and unlocked sprites, driven by
 * the saved "clothesUnlocked" PlayerPrefs value. Update calls updateClothes on every frame, so
 * when that value changes the buttons follow on the next frame with no other signal needed.
 * Because each button's sprite is rewritten every frame, a sprite put on these buttons from
 * elsewhere is replaced on the following frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class AddClothContent : MonoBehaviour 
{

    /// <summary>
    /// Locked-state artwork; updateClothes pairs lockedClothN with ClothButtonN for N from 2 to 9.
    /// </summary>
    public Sprite lockedCloth;
    public Sprite lockedCloth1;
    public Sprite lockedCloth2;
    public Sprite lockedCloth3;
    public Sprite lockedCloth4;
    public Sprite lockedCloth5;
    public Sprite lockedCloth6;
    public Sprite lockedCloth7;
    public Sprite lockedCloth8;
    public Sprite lockedCloth9;



    public Sprite Cloth;
    public Sprite Cloth1;
    public Sprite Cloth2;
    public Sprite Cloth3;
    public Sprite Cloth4;
    public Sprite Cloth5;
    public Sprite Cloth6;
    public Sprite Cloth7;
    public Sprite Cloth8;
    public Sprite Cloth9;

    /// <summary>
    /// Each of these must be assigned and carry an Image component, since updateClothes reaches it
    /// through GetComponent&lt;Image&gt;() every frame.
    /// </summary>
    public Button ClothButton2;
    public Button ClothButton3;
    public Button ClothButton4;
    public Button ClothButton5;
    public Button ClothButton6;
    public Button ClothButton7;
    public Button ClothButton8;
    public Button ClothButton9;

    void Start() 
    {

    }

    void Update()
    {
        updateClothes();
    }


    public void updateClothes()
    {
        // Exact, case-sensitive match: a missing key or any value other than "Yes" shows the
        // locked sprites.
        if(!PlayerPrefs.GetString("clothesUnlocked").Equals("Yes"))
        {
            ClothButton2.GetComponent<Image>().sprite = lockedCloth2;
            ClothButton3.GetComponent<Image>().sprite = lockedCloth3;
            ClothButton4.GetComponent<Image>().sprite = lockedCloth4;
            ClothButton5.GetComponent<Image>().sprite = lockedCloth5;
            ClothButton6.GetComponent<Image>().sprite = lockedCloth6;
            ClothButton7.GetComponent<Image>().sprite = lockedCloth7;
            ClothButton8.GetComponent<Image>().sprite = lockedCloth8;
            ClothButton9.GetComponent<Image>().sprite = lockedCloth9;
        }
        else
        {
            ClothButton2.GetComponent<Image>().sprite = Cloth2;
            ClothButton3.GetComponent<Image>().sprite = Cloth3;
            ClothButton4.GetComponent<Image>().sprite = Cloth4;
            ClothButton5.GetComponent<Image>().sprite = Cloth5;
            ClothButton6.GetComponent<Image>().sprite = Cloth6;
            ClothButton7.GetComponent<Image>().sprite = Cloth7;
            ClothButton8.GetComponent<Image>().sprite = Cloth8;
            ClothButton9.GetComponent<Image>().sprite = Cloth9;
        }
    }
}
