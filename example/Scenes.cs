using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Does the part of Unity's scene files: builds each scene's objects and wires each script's public
/// fields as the Inspector would. Sprites and clips are blank placeholders named after their fields.
/// </summary>
public static class Scenes
{
    /// <summary>What each button's onClick calls, by "Script.method": the button (null where no script
    /// holds it, so it is always on) and the script.</summary>
    public static readonly Dictionary<string, (GameObject button, MonoBehaviour script)> Handlers =
        new Dictionary<string, (GameObject, MonoBehaviour)>();

    /// <summary>The game's start: "MusicObject" exists once, from the first scene on; then that scene and its first frame.</summary>
    public static void Start(string scene)
    {
        EngineLoop.Reset();
        SceneManager.sceneLoaded -= Build;
        SceneManager.sceneLoaded += Build;
        GameObject music = Obj("MusicObject");
        Wire(music.AddComponent<MusicScript>());
        music.AddComponent<DonotDestroy>();
        Build(scene);
        EngineLoop.Frame();
    }

    static void Build(string scene)
    {
        Handlers.Clear();
        if (scene == "WarmUp")
            WarmUp();
        else if (scene == "Tub")
            Tub();
        else if (scene == "Commode")
            Commode();
        else
        {
            Console.WriteLine("scene: the example does not build " + scene + "; it loads empty");
            return;
        }
        Console.WriteLine("scene: " + scene + " built");
    }

    /// <summary>The warm-up level: basin, detergent and cloth side bars, the lower bar and the store.</summary>
    static void WarmUp()
    {
        GameObject store = Store();
        var offers = new
        {
            storePanel = store,
            basinStoreImage = Obj("BasinStoreImage", active: false),
            tubStoreImage = Obj("TubStoreImage", active: false),
            commodeStoreImage = Obj("CommodeStoreImage", active: false),
            detergentStoreImage = Obj("DetergentStoreImage", active: false),
            clothStoreImage = Obj("ClothStoreImage", active: false),
            unlockEverythingStoreImage = Obj("UnlockEverythingStoreImage", active: false),
            noAdStoreImage = Obj("NoAdsStoreImage", active: false),
            restoreImage = Obj("RestoreImage"),
        };
        // The offers start hidden: store() shows those not bought. Restore stays until everything is bought.
        // UpdateStore and StoreScript sit on the panel, so they run while it is open.
        Wire(store.AddComponent<UpdateStore>(), offers, new { noAdsStoreImage = offers.noAdStoreImage });
        Wire(store.AddComponent<StoreScript>(), new { unlockEverythingImage = offers.unlockEverythingStoreImage });

        var panels = Panels("BasinContent", out GameObject basinContent);
        Wire(panels.detergentContent.AddComponent<AddDetergentContent>());
        Wire(panels.clothContent.AddComponent<AddClothContent>());

        GameObject showBasinButton = ButtonObj("ShowBasinButton", true);
        showBasinButton.AddComponent<playButton>();
        GameObject showDetergentButton = ButtonObj("ShowDetergentButton", false);
        showDetergentButton.AddComponent<playButton>().enabled = false;
        GameObject showClothButton = ButtonObj("ShowClothButton", true);
        GameObject showShowerButton = ButtonObj("ShowShowerButton", true);
        GameObject forwardToTubButton = ButtonObj("ForwardToTubButton", true);

        GameObject basin = Obj("Basin");
        basin.AddComponent<SpriteRenderer>();
        basin.AddComponent<ParticleSystem>();
        var basinBar = Wire(basin.AddComponent<SideBarBasinManger>(), offers,
            new { showBasinButton, showDetergentButton, congratulationsText = Obj("CongratulationsText", active: false) });
        Handle(basinBar, null, "showBasin", "showBasin1", "showBasin2", "showBasin3", "showBasin4", "showBasin5",
            "showBasin6", "showBasin7", "showBasin8", "showBasin9", "store");

        GameObject detergentObject = Obj("Detergent", 0, 1);
        detergentObject.AddComponent<SpriteRenderer>();
        var detergentBar = Wire(Obj("DetergentSideBar").AddComponent<SideBarDetergentManager>(), offers,
            new { detergentObject, showDetergentButton, showClothButton });
        Handle(detergentBar, null, "showdetergent", "showDetergent1", "showDetergent2", "showDetergent3", "showDetergent4",
            "showDetergent5", "showDetergent6", "showDetergent7", "showDetergent8", "showDetergent9", "store");

        GameObject clothObject = Obj("Cloth", 1, 1);
        clothObject.AddComponent<SpriteRenderer>();
        var clothBar = Wire(Obj("ClothSideBar").AddComponent<SideBarClothManager>(), offers,
            new { clothObject, showClothButton, showShowerButton });
        Handle(clothBar, null, "showCloth", "showCloth1", "showCloth2", "showCloth3", "showCloth4", "showCloth5",
            "showCloth6", "showCloth7", "showCloth8", "showCloth9", "store");

        var lowerBar = Wire(Obj("LowerBar").AddComponent<LowerBarManger>(), panels, new { basinContent });
        Handle(lowerBar, showDetergentButton, "showDetergentContent");
        Handle(lowerBar, showClothButton, "showClothContent");
        Handle(lowerBar, showShowerButton, "showShower");
        Handle(lowerBar, forwardToTubButton, "forwardToTub");

        Obj("InAppManager").AddComponent<InAppManager>();
        GameObject unlockAllBasinsButton = ButtonObj("UnlockAllBasinsButton", true);
        Handle(unlockAllBasinsButton.AddComponent<UnlockAllBasins>(), unlockAllBasinsButton, "unlockAllBasinsButton");
    }

    /// <summary>The tub level: the tub buttons and the two drag chains. Only the first item of each chain
    /// is draggable; the items stand at the spots that their scripts glide back to.</summary>
    static void Tub()
    {
        GameObject Store = Scenes.Store();
        Wire(Obj("TubContent").AddComponent<AddTubContent>());

        GameObject hand = Obj("Hand");
        GameObject mat = Draggable<DragMat>("Mat", 0, -4, false, new { Store });
        GameObject toiletTissueRoll = Draggable<DragToiletTissueRoll>("ToiletTissueRoll", 4, -3, false, new { hand, mat, Store });
        GameObject towelTwo = Draggable<DragTowelTwo>("TowelTwo", -5, .8f, false, new { hand, toiletTissueRoll, Store });
        Draggable<DragTube>("Tube", -5.5f, -4, true, new { hand, towelTwo, Store });

        GameObject spray = Draggable<DragSpray>("Spray", 2, -4, false, new { Store });
        Draggable<DragTowel>("Towel", -2.2f, -2.3f, true, new { hand = Obj("HandTwo"), spray, Store });
    }

    /// <summary>The commode level: its lower bar and panels, and the flush lever.</summary>
    static void Commode()
    {
        var panels = Panels("CommodeContent", out GameObject commodeContent);
        Wire(commodeContent.AddComponent<AddCommodeContent>());
        var lowerBar = Wire(Obj("LowerBar").AddComponent<LowerBarManagerCommode>(), panels, new { commodeContent });
        Handle(lowerBar, null, "showDetergentContent", "showClothContent", "showShower", "forwardToScreenshot");

        GameObject lever = Obj("Lever", 3, 0);
        lever.AddComponent<SpriteRenderer>();
        lever.AddComponent<BoxCollider2D>();
        Wire(lever.AddComponent<FlushOut>(),
            new { hand = Obj("Hand", 1.5f, -1), flushAnimation = Obj("FlushAnimation", active: false), poop = Obj("Poop", 0, -2) });
    }

    /// <summary>The store panel, hidden.</summary>
    static GameObject Store() => Obj("StorePanel", active: false);

    /// <summary>The side bar's scroll view and its panels: the first shown, the detergent and cloth panels
    /// and the shower hidden.</summary>
    static PanelSet Panels(string first, out GameObject firstPanel)
    {
        firstPanel = Panel(first, true);
        GameObject sideBar = Obj("SideBar");
        ScrollRect scrollRect = sideBar.AddComponent<ScrollRect>();
        scrollRect.content = firstPanel.GetComponent<RectTransform>();
        GameObject detergentContent = Panel("DetergentContent", false), clothContent = Panel("ClothContent", false);
        return new PanelSet(detergentContent, clothContent, Obj("Shower", active: false), sideBar, scrollRect,
            detergentContent.GetComponent<RectTransform>(), clothContent.GetComponent<RectTransform>());
    }

    sealed record PanelSet(GameObject detergentContent, GameObject clothContent, GameObject shower, GameObject sideBar,
        ScrollRect scrollRect, RectTransform detergentRect, RectTransform clothRect);

    static GameObject Panel(string name, bool active)
    {
        GameObject panel = Obj(name, active: active);
        panel.AddComponent<RectTransform>();
        return panel;
    }

    static GameObject Obj(string name, float x = 0, float y = 0, bool active = true)
    {
        GameObject go = new GameObject(name);
        go.transform.position = new Vector3(x, y, 0);
        go.SetActive(active);
        return go;
    }

    static GameObject ButtonObj(string name, bool on)
    {
        GameObject go = Obj(name);
        go.AddComponent<Button>().enabled = on;
        go.AddComponent<Image>();
        return go;
    }

    /// <summary>A drag item: its BoxCollider2D and drag script on or off, the script wired.</summary>
    static GameObject Draggable<T>(string name, float x, float y, bool on, object fields) where T : MonoBehaviour, new()
    {
        GameObject go = Obj(name, x, y);
        go.AddComponent<BoxCollider2D>().enabled = on;
        Wire(go.AddComponent<T>(), fields).enabled = on;
        return go;
    }

    static void Handle(MonoBehaviour script, GameObject button, params string[] methods)
    {
        foreach (string method in methods)
            Handlers[script.GetType().Name + "." + method] = (button, script);
    }

    /// <summary>Sets each public field of the script that a source names; then a Sprite or AudioClip left
    /// empty gets a placeholder named after its field, an AudioSource the object's own, and a Button an
    /// object of its own named after its field.</summary>
    static T Wire<T>(T script, params object[] sources) where T : MonoBehaviour
    {
        foreach (FieldInfo field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            foreach (object source in sources)
            {
                PropertyInfo value = source.GetType().GetProperty(field.Name);
                if (value != null)
                    field.SetValue(script, value.GetValue(source));
            }
            if (field.GetValue(script) != null)
                continue;
            if (field.FieldType == typeof(Sprite))
                field.SetValue(script, new Sprite { name = field.Name });
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(AudioSource))
                field.SetValue(script, script.GetComponent<AudioSource>() ?? script.gameObject.AddComponent<AudioSource>());
            else if (field.FieldType == typeof(Button))
                field.SetValue(script, ButtonObj(char.ToUpperInvariant(field.Name[0]) + field.Name.Substring(1), true).GetComponent<Button>());
        }
        return script;
    }
}
