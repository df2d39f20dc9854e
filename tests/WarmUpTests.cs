/*
 * Drives the warm-up scene, and the sound and item-picture rules across scenes, through typed
 * commands, checking sprites, panels, stored settings and printed sound lines. A locked item
 * counts as bought only when its flag is exactly "Yes"; clicking one opens the store and leaves
 * the shown item as it was. A side-bar pick clones its item once, and later picks only change the
 * clone's sprite. SoundTests and ItemPictureTests start their scene inside each test, because the
 * base constructor clears PlayerPrefs and they must set it first.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The warm-up level: the side bars, the store, the item pictures, the lower bar and the sounds.</summary>
public class WarmUpTests : SceneTest
{
    public WarmUpTests() => Start("WarmUp");

    [Fact]
    public void PickingABasinSwapsItAndHandsOnToTheDetergentButton()
    {
        string printed = Run("click SideBarBasinManger.showBasin1");

        Assert.Contains("sound: Basin plays clipbasin", printed);
        Assert.Equal("basin1", Sprite("Basin"));
        // The basin button's pulse stops and its scale returns to 1, while the detergent button
        // takes over the hint.
        Assert.False(Get<Button>("ShowBasinButton").enabled);
        Assert.False(Get<iTween>("ShowBasinButton").enabled);
        Assert.Equal(1, Obj("ShowBasinButton").transform.localScale.x);
        Assert.True(Get<Button>("ShowDetergentButton").enabled);
        Assert.True(Get<playButton>("ShowDetergentButton").enabled);
        Assert.Equal(1, PlayerPrefs.GetInt("basinNumber"));
        Assert.True(Get<ParticleSystem>("Basin").isPlaying);

        // By 0.3 s the detergent button has grown past scale 1, so its scale tween has begun; by 1
        // s the basin particles have stopped.
        Run("wait 0.3");
        Assert.True(Obj("ShowDetergentButton").transform.localScale.x > 1);
        Run("wait 0.7");
        Assert.False(Get<ParticleSystem>("Basin").isPlaying);
    }

    [Fact]
    public void BasinsTwoToNineNeedBasinsUnlockedToBeExactlyYes()
    {
        // A lowercase "yes" still counts as locked: the store opens, the basin keeps no sprite and
        // no basinNumber is stored.
        PlayerPrefs.SetString("basinsUnlocked", "yes");
        Assert.Contains("In Store", Run("click SideBarBasinManger.showBasin9"));
        Assert.True(Obj("StorePanel").activeSelf);
        Assert.Null(Sprite("Basin"));
        Assert.False(PlayerPrefs.HasKey("basinNumber"));

        PlayerPrefs.SetString("basinsUnlocked", "Yes");
        Run("click SideBarBasinManger.showBasin9");
        Assert.Equal("basin9", Sprite("Basin"));
        Assert.Equal(9, PlayerPrefs.GetInt("basinNumber"));
    }

    [Fact]
    public void TheFirstDetergentPickClonesTheObjectAndLaterPicksReuseTheClone()
    {
        // The first pick clones Detergent at world (0, 1); the second pick only changes the
        // clone's sprite, and the original is left without one.
        Run("click SideBarDetergentManager.showdetergent");
        Assert.Equal("detergent", Sprite("Detergent(Clone)"));
        At(0, 1, "Detergent(Clone)");

        Run("click SideBarDetergentManager.showDetergent1");
        Assert.Equal("detergent1", Sprite("Detergent(Clone)"));
        Assert.Null(Sprite("Detergent"));
    }

    [Fact]
    public void LockedDetergentsOpenTheStoreAndKeepTheShownOne()
    {
        // A locked pick made before any unlocked one opens the store and makes no clone.
        Run("click SideBarDetergentManager.showDetergent2");
        Assert.True(Obj("StorePanel").activeSelf);
        Assert.Null(Obj("Detergent(Clone)"));

        // Detergent 5 is locked here, so the clone keeps detergent1 until the flag is set.
        Run("click SideBarDetergentManager.showDetergent1", "click SideBarDetergentManager.showDetergent5");
        Assert.Equal("detergent1", Sprite("Detergent(Clone)"));

        PlayerPrefs.SetString("detergentsUnlocked", "Yes");
        Run("click SideBarDetergentManager.showDetergent5");
        Assert.Equal("detergent5", Sprite("Detergent(Clone)"));
    }

    [Fact]
    public void UnlockedDetergentAsFirstPickClonesTheObject()
    {
        // An unlocked first pick has to clone too, just as the plain detergent button does.
        PlayerPrefs.SetString("detergentsUnlocked", "Yes");
        Run("click SideBarDetergentManager.showDetergent7");
        Assert.Equal("detergent7", Sprite("Detergent(Clone)"));
    }

    [Fact]
    public void PickingAClothClonesItOnceAndLockedClothsOpenTheStore()
    {
        // Two picks leave a single clone. Locked cloth 3 prints the store line and changes nothing
        // until clothesUnlocked is Yes.
        Run("click SideBarClothManager.showCloth", "click SideBarClothManager.showCloth1");
        Assert.Equal("cloth1", Sprite("Cloth(Clone)"));

        Assert.Contains("In Store", Run("click SideBarClothManager.showCloth3"));
        Assert.Equal("cloth1", Sprite("Cloth(Clone)"));

        PlayerPrefs.SetString("clothesUnlocked", "Yes");
        Run("click SideBarClothManager.showCloth3");
        Assert.Equal("cloth3", Sprite("Cloth(Clone)"));
    }

    [Fact]
    public void TheStoreShowsOnlyTheOffersNotBought()
    {
        // A bought tub offer is hidden; the assertion message names any offer that fails.
        PlayerPrefs.SetString("tubsUnlocked", "Yes");
        string printed = Run("click SideBarBasinManger.store");

        Assert.Contains("In Store", printed);
        Assert.True(Obj("StorePanel").activeSelf);
        Assert.False(Obj("TubStoreImage").activeSelf);
        foreach (string offer in new[] { "BasinStoreImage", "CommodeStoreImage", "DetergentStoreImage", "ClothStoreImage",
                     "UnlockEverythingStoreImage", "NoAdsStoreImage" })
            Assert.True(Obj(offer).activeSelf, offer);
    }

    [Fact]
    public void AnOpenStoreHidesWhatIsBoughtEveryFrame()
    {
        // The store checks the flags again while it is open: noAds plus six sold items hides those
        // two offers and shows restore, and everythingUnlocked closes the panel itself.
        Run("click SideBarClothManager.store");
        PlayerPrefs.SetString("noAdsUnlocked", "Yes");
        PlayerPrefs.SetInt("soldItems", 6);
        // Waiting 0.02 s lets frames run so the per-frame checks see the new flags.
        Run("wait 0.02");
        Assert.False(Obj("NoAdsStoreImage").activeSelf);
        Assert.False(Obj("UnlockEverythingStoreImage").activeSelf);
        Assert.True(Obj("RestoreImage").activeSelf);
        Assert.True(Obj("StorePanel").activeSelf);

        PlayerPrefs.SetString("everythingUnlocked", "Yes");
        Run("wait 0.02");
        Assert.False(Obj("RestoreImage").activeSelf);
        Assert.False(Obj("StorePanel").activeSelf);
    }

    [Fact]
    public void TheUnlockButtonAndInAppManagerLogTheUnlockAllBasinsFlag()
    {
        // The button reports at once; the in-app manager's per-frame check prints the default line
        // while the flag is unset and "Don't Unlock" once it is "No".
        Assert.Contains("Show popup, buttons are locked", Run("click UnlockAllBasins.unlockAllBasinsButton"));
        Assert.Contains("THis is Default or Basins are unlocked", Run("wait 0.02"));

        PlayerPrefs.SetString("unlockAllBasins", "Yes");
        Assert.Contains("Buttons are unlocked", Run("click UnlockAllBasins.unlockAllBasinsButton"));
        PlayerPrefs.SetString("unlockAllBasins", "No");
        Assert.Contains("Don't Unlock", Run("wait 0.02"));
    }

    [Fact]
    public void TheLowerBarShowsEachPanelAndPointsTheScrollViewAtIt()
    {
        // Before a basin is picked the detergent panel stays shut and says why; after the pick it
        // opens and becomes the scroll view's content.
        Assert.Contains("ShowDetergentButton is off", Run("click LowerBarManger.showDetergentContent"));

        Run("click SideBarBasinManger.showBasin", "click LowerBarManger.showDetergentContent");
        Assert.False(Obj("BasinContent").activeSelf);
        Assert.True(Obj("DetergentContent").activeSelf);
        Assert.Same(Get<RectTransform>("DetergentContent"), Get<ScrollRect>("SideBar").content);

        Assert.Contains("sound: LowerBar plays clipbutton", Run("click LowerBarManger.showClothContent"));
        Assert.False(Obj("DetergentContent").activeSelf);
        Assert.True(Obj("ClothContent").activeSelf);
        Assert.Same(Get<RectTransform>("ClothContent"), Get<ScrollRect>("SideBar").content);

        Run("click LowerBarManger.showShower");
        Assert.True(Obj("Shower").activeSelf);
    }

    [Fact]
    public void ForwardToTubStoresTheLevelAndLoadsTubWithTheMusicKept()
    {
        // Music that is already playing is not restarted on leaving; Tub replaces the basin scene
        // and the music object keeps playing.
        string printed = Run("click LowerBarManger.forwardToTub");

        Assert.Equal("tub", PlayerPrefs.GetString("level"));
        Assert.Contains("sound: LowerBar plays clickclip", printed);
        Assert.DoesNotContain("MusicObject plays", printed);
        Assert.Contains("scene: loading Tub", printed);
        Assert.NotNull(Obj("Tube"));
        Assert.Null(Obj("Basin"));
        Assert.True(Get<MusicScript>("MusicObject").gameMusic.isPlaying);
    }
}

/// <summary>Sounds and music follow the "music" setting that MusicScript keeps.</summary>
public class SoundTests : SceneTest
{
    [Fact]
    public void ANewPlayerHearsTheMusicAndTheClicks()
    {
        Start("WarmUp");

        // A fresh start stores "unmute" and plays the music.
        Assert.Equal("unmute", PlayerPrefs.GetString("music"));
        Assert.True(Get<MusicScript>("MusicObject").gameMusic.isPlaying);
        Assert.Contains("sound: Basin plays clipbasin", Run("click SideBarBasinManger.showBasin"));
    }

    [Fact]
    public void AStoredMuteSilencesEveryClickAndTheMusic()
    {
        // Mute is stored before Start so the scene reads it. No click in either scene prints a
        // sound line, the tube press after loading Tub included.
        PlayerPrefs.SetString("music", "mute");
        Start("WarmUp");

        string printed = Run("click SideBarBasinManger.showBasin", "click SideBarDetergentManager.showDetergent3",
            "click SideBarClothManager.showCloth", "click LowerBarManger.showDetergentContent", "click LowerBarManger.forwardToTub",
            "press Tube");
        Assert.DoesNotContain("sound:", printed);
        Assert.Equal("mute", PlayerPrefs.GetString("music"));
        Assert.False(Get<MusicScript>("MusicObject").gameMusic.isPlaying);
    }

    [Fact]
    public void LeavingTheLevelRestartsTheMusicOnlyWhenItIsNotPlaying()
    {
        // Starting muted leaves the music off; switching to unmute before leaving makes the scene
        // change start it.
        PlayerPrefs.SetString("music", "mute");
        Start("WarmUp");
        PlayerPrefs.SetString("music", "unmute");

        Assert.Contains("sound: MusicObject plays", Run("click LowerBarManger.forwardToTub"));
        Assert.True(Get<MusicScript>("MusicObject").gameMusic.isPlaying);
    }
}

/// <summary>The pictures of the item buttons 2 to 9, each after its own purchase flag.</summary>
public class ItemPictureTests : SceneTest
{
    /// <summary>
    /// Each row gives the scene, panel, button, flag, unlocked sprite name and the commands that
    /// open the panel. The detergent row picks a basin first, since that panel stays shut without
    /// one.
    /// </summary>
    [Theory]
    [InlineData("WarmUp", "DetergentContent", "DetergentButton2", "detergentsUnlocked", "Detergent2", "click SideBarBasinManger.showBasin", "click LowerBarManger.showDetergentContent")]
    [InlineData("WarmUp", "ClothContent", "ClothButton9", "clothesUnlocked", "Cloth9", "click LowerBarManger.showClothContent")]
    [InlineData("Tub", "TubContent", "TubButton5", "tubsUnlocked", "Tub5")]
    [InlineData("Commode", "CommodeContent", "CommodeButton4", "commodesUnlocked", "Commode4")]
    public void ItemButtonsShowLockedPicturesUntilTheirFlagIsYes(string scene, string panel, string button, string flag, string unlocked, params string[] show)
    {
        Start(scene);
        Run(show);
        Assert.True(Obj(panel).activeSelf);
        // A button shows "locked" plus its item name until its flag is Yes, and the plain name
        // from the next frame on.
        Assert.Equal("locked" + unlocked, Get<Image>(button).sprite.name);

        PlayerPrefs.SetString(flag, "Yes");
        Run("wait 0.02");
        Assert.Equal(unlocked, Get<Image>(button).sprite.name);
    }
}
