/*
 * Checks the interactive objects inside EscapeClass levels: items dragged onto objects, the hand
 * tool, moving and animated props, clickable characters and pointer feedback. Each case loads one
 * level through Play.Level, or builds it by hand when the scene must change before play starts. It
 * then drives the level with click, drag, enter and wait commands. Movement is checked by
 * comparing world positions read with At before and after a wait, and state changes by which
 * objects are shown and what the item grids hold.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>The objects placed in the levels: items used on objects, the hand tool, the moving props.</summary>
public class PropTests
{
    /// <summary>
    /// Shown treats a null Find as not shown, so At is only called on objects that are shown.
    /// </summary>
    static Vector3 At(string name) => Find(name).transform.position;

    [Fact]
    public void ItemsUsedOnObjects()
    {
        using (var play = Level(4))
        {
            // The poison used on the hole is consumed, and the Drug object appears.
            play.Run("click Poison", "wait 0.1", "drag Grid1 Hole");
            Assert.True(Shown("Drug"));
            Assert.True(ItemPack.Instance.itemGrids[0].isEmpty);
        }
        using (var play = Level(16))
        {
            play.Run("click Bone", "wait 0.1", "drag Grid1 Dog");
            Assert.True(ItemPack.Instance.itemGrids[0].isEmpty);
        }
        using (var play = Level(24))
        {
            // Acting on the faucet with nothing dragged onto it leaves it closed.
            Find("Faucet").GetComponent<Faucet>().PlayAction();
            Assert.False(Shown("FaucetOpen"));
            // The wallet goes onto the faucet and comes back. The rag dragged next opens the
            // faucet for about a second and returns as CleanRag.
            play.Run("click Wallet", "wait 0.1", "drag Grid1 Faucet", "wait 1");
            play.Run("click Rag", "wait 0.1", "drag Grid2 Faucet");
            Assert.True(Shown("FaucetOpen"));
            play.Run("wait 1");
            Assert.False(Shown("FaucetOpen"));
            Assert.Equal("Wallet", ItemPack.Instance.itemGrids[0].GetItem().name);
            Assert.Equal("CleanRag", ItemPack.Instance.itemGrids[1].GetItem().name);
        }
    }

    [Fact]
    public void OnLevel24NotRubbishIsAcceptedOnlyAfterTenWashes()
    {
        using (var play = Level(24))
        {
            // Without washing, putting the wallet in NotRubbish fails the level.
            play.Run("click Wallet", "wait 0.1", "drag Grid1 NotRubbish", "wait 1.5");
            Assert.True(Shown("Failed"));
        }
        using (var play = Level(24))
        {
            play.Run("click Wallet", "wait 0.1", "drag Grid1 Faucet", "wait 1");
            Assert.Equal("冲洗次数1", Text("WashText"));
            // Nine more washes after the first make ten, which swaps WashText for LastWashText and
            // keeps the wallet in its grid.
            for (int i = 2; i <= 10; i++)
            {
                play.Run("drag Grid1 Faucet", "wait 1");
            }
            Assert.False(Shown("WashText"));
            Assert.True(Shown("LastWashText"));
            Assert.Equal("Wallet", ItemPack.Instance.itemGrids[0].GetItem().name);
            // After ten washes, NotRubbish takes the wallet and play goes on with no Failed panel.
            play.Run("drag Grid1 NotRubbish", "wait 1.5");
            Assert.True(ItemPack.Instance.itemGrids[0].isEmpty);
            Assert.True(UIGameManager.Instance.isGameStart);
            Assert.False(Shown("Failed"));
        }
    }

    [Fact]
    public void TheHandToolSplitsAHandObjectAndNothingElse()
    {
        using var play = Level(15);
        // A drag onto a plain background is ignored and leaves useHand off.
        play.Run("drag Hand Bg1");
        Assert.False(UIGameManager.Instance.useHand);
        Assert.True(Shown("Parcel"));
        play.Run("drag Hand Parcel");
        Assert.True(Shown("Parcel/Smoke(Clone)"));
        Assert.False(Shown("Carton"));
        // The split runs behind a smoke clone; after 0.7 s the parcel is replaced by its carton
        // and tape.
        play.Run("wait 0.7");
        Assert.True(Shown("Carton"));
        Assert.True(Shown("Tape"));
        Assert.False(Shown("Parcel"));
    }

    [Fact]
    public void WalkersFlyersAndTheRocketMove()
    {
        using (var play = Level(4))
        {
            var start = At("Mouse");
            play.Run("wait 2");
            Assert.True(At("Mouse").x > start.x);
            // Within seven seconds of the poison, MouseDead shows and the mouse image is disabled
            // while its object stays.
            play.Run("click Poison", "wait 0.1", "drag Grid1 Hole", "wait 7");
            Assert.True(Shown("MouseDead"));
            Assert.False(Find("Mouse").GetComponent<Image>().enabled);
        }
        // The level is built by hand instead of through Play.Level, so its panel can be moved
        // after one frame and before the 2.1 s loading wait.
        using (var play = new Play(Int("LJCurrentLevel", 5), Int("Tutorial", 2)))
        {
            SceneManager.LoadScene("EscapeClass");
            Engine.Frame();
            // The level sits off the world origin, as under a real canvas.
            UIGameManager.Instance.gamePanelArray[4].transform.localPosition = new Vector3(100, 0, 0);
            // After loading and a further 0.9 s, clicking the crow is expected to turn WoMen and
            // swap the arrows within 1.1 s.
            play.Run("wait 2.1", "wait 0.9", "click Crow", "wait 1.1");
            Assert.True(Shown("WoMenTurn"));
            Assert.False(Shown("WoMen"));
            Assert.True(Shown("Right"));
            Assert.False(Shown("Left"));
        }
        using (var play = Level(6))
        {
            // By 0.8 s the rocket shows Boom and Fireworks; one second later Fireworks has given
            // way to FireworksBad.
            play.Run("wait 0.8");
            Assert.True(Shown("Boom"));
            Assert.True(Shown("Fireworks"));
            play.Run("wait 1");
            Assert.True(Shown("FireworksBad"));
            Assert.False(Shown("Fireworks"));
        }
        using (var play = Level(7))
        {
            var start = At("Fly");
            play.Run("wait 1");
            Assert.NotEqual(start, At("Fly"));
        }
        using (var play = Level(10))
        {
            var start = At("Walker");
            play.Run("wait 1");
            Assert.True(At("Walker").x > start.x);
            play.Run("click Walker");
            Assert.True(Shown("NPCStand"));
            Assert.False(Shown("Walker"));
        }
    }

    [Fact]
    public void PeopleActWhenClicked()
    {
        using (var play = Level(8))
        {
            // Before the girl acts, the garland ignores clicks. After her 2.1 s action it sits at
            // GarlandEnd and can be picked up.
            Assert.Contains("not clickable: Garland", play.Run("click Garland"));
            play.Run("click Girl", "wait 2.1");
            Assert.Equal(At("GarlandEnd"), At("Garland"));
            play.Run("click Garland", "wait 0.1");
            Assert.Equal("Garland", ItemPack.Instance.itemGrids[0].GetItem().name);
        }
        using (var play = Level(9))
        {
            // Clicking the NPC hands over its wrapper and swaps it for the standing figure.
            play.Run("click NPC");
            Assert.Equal("Wrapper", ItemPack.Instance.itemGrids[0].GetItem().name);
            Assert.True(Shown("NPCStand"));
            Assert.False(Shown("NPC"));
        }
        using (var play = Level(11))
        {
            // The drinker shows NPCDrink for a second, then stands and leaves Water.
            play.Run("click Drinker");
            Assert.True(Shown("NPCDrink"));
            play.Run("wait 1");
            Assert.False(Shown("NPCDrink"));
            Assert.True(Shown("NPCStand"));
            Assert.True(Shown("Water"));
        }
    }

    [Fact]
    public void ThePhotoAndTheLampFallAndBlockPlayWhileFalling()
    {
        using (var play = Level(12))
        {
            // Play is blocked while the photo falls and resumes by 2.6 s.
            Assert.False(UIGameManager.Instance.isGameStart);
            play.Run("wait 2.6");
            Assert.True(Shown("PhotoBreak"));
            Assert.False(Shown("Photo"));
            Assert.True(UIGameManager.Instance.isGameStart);
        }
        using (var play = Level(13))
        {
            play.Run("wait 2.6");
            Assert.True(Shown("TableLampDown"));
            Assert.False(Shown("TableLamp"));
        }
    }

    [Fact]
    public void PointerFeedbackBinJumpRippleAndLoadingMarkers()
    {
        using (var play = Level(14))
        {
            var start = At("Recoverable");
            // Entering a bin raises it, and a second later it is back at y = 1 to three decimals.
            play.Run("enter Recoverable", "wait 0.3");
            Assert.True(At("Recoverable").y > start.y);
            play.Run("wait 1");
            Assert.Equal(1, At("Recoverable").y, 3);
            // A click on the background spawns a Quan ripple under UIGameManager, which is gone
            // after 0.3 s.
            play.Run("click Bg1");
            Assert.True(Shown("UIGameManager/Quan(Clone)"));
            play.Run("wait 0.3");
            Assert.False(Shown("UIGameManager/Quan(Clone)"));
        }
        using (var play = new Play())
        {
            play.Run("click Start", "click Content1/level1", "wait 0.5");
            // Half a second into loading, the first dot is expected at y = 2.
            Assert.Equal(2, At("LoadingPanel/Dot1").y, 3);
        }
    }
}
