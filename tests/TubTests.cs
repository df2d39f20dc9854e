/*
 * Drives the tub scene and checks the chain in which each placed item enables the next, along with
 * a missed drop and drags made while the store is open. Drag targets are screen pixels, turned
 * into world points by the rule in the class summary.
 */
using UnityEngine;
using Xunit;

/// <summary>The tub level: its pictures and drag chains. Screen point (640, 360) is the world's origin, 72 pixels a unit.</summary>
public class TubTests : SceneTest
{
    public TubTests() => Start("Tub");

    [Fact]
    public void TheChainHandsOnFromTubeToTowelToRollToMat()
    {
        Run("wait 0.5");
        Assert.NotNull(Get<iTween>("Hand"));

        // 208, 504 is world (-6, 2): (208-640)/72 and (504-360)/72. Reaching it ends the hint
        // hand's tween, hides the hand and hands control on to TowelTwo.
        Assert.Contains("sound: Tube plays playclip", Run("press Tube", "drag Tube 208 504"));
        Assert.Null(Get<iTween>("Hand"));
        Assert.False(Obj("Hand").activeSelf);
        Assert.True(Get<BoxCollider2D>("TowelTwo").enabled);
        Assert.True(Get<DragTowelTwo>("TowelTwo").enabled);
        Assert.False(Get<DragTube>("Tube").enabled);
        // After release the tube settles at (-7, 2.3), turned -40 degrees, and the hand comes back
        // with a new tween.
        Run("release Tube", "wait 3");
        At(-7, 2.3f, "Tube");
        Assert.Equal(-40, Obj("Tube").transform.rotation.eulerAngles.z, 2);
        Assert.True(Obj("Hand").activeSelf);
        Assert.NotNull(Get<iTween>("Hand"));

        Run("drag TowelTwo 676 504", "release TowelTwo");
        Assert.True(Get<DragToiletTissueRoll>("ToiletTissueRoll").enabled);
        Run("wait 1", "drag ToiletTissueRoll 1108 396", "release ToiletTissueRoll", "wait 1");
        At(1.1f, 2.36f, "TowelTwo");
        At(7.2f, -0.4f, "ToiletTissueRoll");
        Assert.True(Get<BoxCollider2D>("Mat").enabled);
        Assert.True(Get<DragMat>("Mat").enabled);

        Assert.Contains("sound: Mat plays playclip", Run("press Mat", "drag Mat 100 100"));
        // 100, 100 maps to (-7.5, -3.61), so the mat sits on the drag point itself.
        At(-7.5f, -3.61f, "Mat");
    }

    [Fact]
    public void AnItemReleasedOutsideItsZoneGlidesBackAndStaysLocked()
    {
        // 640, 360 is the origin, and the tube follows the pointer there. Dropped outside its
        // zone, it slides back to its start and TowelTwo stays without a collider.
        Run("drag Tube 640 360");
        At(0, 0, "Tube");
        Run("release Tube", "wait 1");
        At(-5.5f, -4, "Tube");
        Assert.False(Get<BoxCollider2D>("TowelTwo").enabled);
        Assert.Contains("TowelTwo has no BoxCollider2D on", Run("drag TowelTwo 676 504"));
    }

    [Fact]
    public void NothingDragsWhileTheStoreIsOpen()
    {
        Obj("StorePanel").SetActive(true);
        Run("drag Tube 208 504", "drag Towel 1000 432", "wait 1");
        At(-5.5f, -4, "Tube");
        At(-2.2f, -2.3f, "Towel");
        Assert.False(Get<DragTowelTwo>("TowelTwo").enabled);
    }

    [Fact]
    public void PlacingTheTowelHandsOnToTheSpray()
    {
        // 1000, 432 is (5, 1). HandTwo's tween ends as soon as the towel gets there, and after
        // release the towel settles at (5.5, 2) scaled 1.75.
        Run("press Towel", "drag Towel 1000 432");
        Assert.Null(Get<iTween>("HandTwo"));
        Assert.True(Get<BoxCollider2D>("Spray").enabled);
        Assert.True(Get<DragSpray>("Spray").enabled);
        Run("release Towel", "wait 1");
        At(5.5f, 2, "Towel");
        Assert.Equal(1.75f, Obj("Towel").transform.localScale.x, 2);

        Assert.Contains("sound: Spray plays playclip", Run("press Spray", "drag Spray 640 432"));
        At(0, 1, "Spray");
    }
}
