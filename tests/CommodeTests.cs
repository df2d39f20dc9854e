/*
 * Drives the commode scene through typed commands and checks where the lower bar leads and how the
 * lever's flush runs over time. Each test gets a freshly started scene from the constructor, so
 * the two tests share nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The commode level: its lower bar, the commode pictures and the flush.</summary>
public class CommodeTests : SceneTest
{
    public CommodeTests() => Start("Commode");

    [Fact]
    public void TheLowerBarShowsThePanelsHidesTheSideBarForTheShowerAndLeavesForTheScreenshot()
    {
        Assert.Contains("sound: LowerBar plays commodeClip", Run("click LowerBarManagerCommode.showDetergentContent"));
        Assert.False(Obj("CommodeContent").activeSelf);
        Assert.Same(Get<RectTransform>("DetergentContent"), Get<ScrollRect>("SideBar").content);

        // The shower hides the side bar, and the next panel choice has to bring it back, which the
        // cloth step checks.
        Run("click LowerBarManagerCommode.showShower");
        Assert.False(Obj("SideBar").activeSelf);
        Assert.True(Obj("Shower").activeSelf);

        Run("click LowerBarManagerCommode.showClothContent");
        Assert.True(Obj("SideBar").activeSelf);
        Assert.True(Obj("ClothContent").activeSelf);
        Assert.Same(Get<RectTransform>("ClothContent"), Get<ScrollRect>("SideBar").content);

        // Leaving for the screenshot scene stores level "basin"; the lever goes with the old scene
        // while the music object lives on.
        string printed = Run("click LowerBarManagerCommode.forwardToScreenshot");
        Assert.Equal("basin", PlayerPrefs.GetString("level"));
        Assert.Contains("scene: loading ScreenShot", printed);
        Assert.Null(Obj("Lever"));
        Assert.NotNull(Obj("MusicObject"));
    }

    [Fact]
    public void DraggingTheLeverFlushesThePoopThreeSecondsLater()
    {
        Assert.DoesNotContain("Exception", Run("press Lever", "release Lever"));
        Run("wait 1.5");
        Assert.NotEqual(-1, Obj("Hand").transform.position.y);

        // The first drag of a press flushes: the sound plays, the hand object is removed, the
        // lever shows its second sprite and the animation starts. Another drag in the same press
        // stays silent.
        Assert.Contains("sound: Lever plays playclip", Run("press Lever", "drag Lever 700 300"));
        Assert.Null(Obj("Hand"));
        Assert.DoesNotContain("sound", Run("drag Lever 700 300"));
        Assert.Equal("leverTwo", Sprite("Lever"));
        Assert.True(Obj("FlushAnimation").activeSelf);

        // The poop goes exactly three seconds after the flush: it is still there at 2.9 s and gone
        // at 3.0 s, with the animation switched off.
        Run("wait 2.9");
        Assert.NotNull(Obj("Poop"));
        Run("wait 0.1");
        Assert.Null(Obj("Poop"));
        Assert.False(Obj("FlushAnimation").activeSelf);
        Run("drag Lever 700 300");
        Assert.False(Obj("FlushAnimation").activeSelf);

        // Only a release resets the lever to its first sprite and lets the next drag flush again.
        Run("release Lever");
        Assert.Equal("leverOne", Sprite("Lever"));
        Assert.Contains("sound: Lever plays playclip", Run("press Lever", "drag Lever 700 300"));
        Assert.True(Obj("FlushAnimation").activeSelf);
    }
}
