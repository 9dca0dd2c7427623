/*
 * Drives levels of the EscapeClass scene through Play commands and checks what the scene shows,
 * what PlayerPrefs holds and what the log printed. Most tests start from Play.Level, which stores
 * the level number and a seen tutorial, loads the scene and waits past the loading panel, so the
 * level is playable when the test begins. The first test goes through the menu instead, to watch
 * the loading panel and the tutorial itself. Each Play is disposed before the next starts, and
 * disposing also checks that nothing printed an exception.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>Playing a level in EscapeClass: start, pick up, sort, win and lose, buttons, hints.</summary>
public class LevelTests
{
    [Fact]
    public void ALevelStartsAfterTheLoadingPanelWithItsTitleTutorialAndArrows()
    {
        using (var play = new Play())
        {
            // The 0.1 s wait falls inside the loading time, so the panel is still up and the level
            // is not yet shown; the further 2 s wait takes it past.
            play.Run("click Start", "click Content1/level3", "wait 0.1");
            Assert.True(Shown("LoadingPanel"));
            Assert.False(Shown("Level3"));
            play.Run("wait 2");
            Assert.False(Shown("LoadingPanel"));
            Assert.True(Shown("Level3/Bg1"));
            Assert.Equal("Level3", Text("LevelText"));
            // On Bg1 only the Right arrow is shown; moving to Bg2 swaps which arrow is shown.
            Assert.False(Shown("UIGameManager/Left"));
            play.Run("click UIGameManager/Right");
            Assert.True(Shown("Level3/Bg2"));
            Assert.False(Shown("Level3/Bg1"));
            Assert.True(Shown("UIGameManager/Left"));
            Assert.False(Shown("UIGameManager/Right"));
            Assert.True(Shown("TutorialPanel"));
            // The stored Tutorial value after closing is expected to be 2, the same value
            // Play.Level writes to skip the tutorial.
            play.Run("wait 20");
            play.Run("click EnterBtn");
            Assert.False(Shown("TutorialPanel"));
            Assert.Equal(2, PlayerPrefs.GetInt("Tutorial"));
        }
        using (Level(5, Str("Language", "CN")))
        {
            Assert.Equal("第5关", Text("LevelText"));
        }
    }

    [Fact]
    public void ClickingAnItemPutsItInTheBagAndShowsItsImage()
    {
        using var play = Level(1);
        play.Run("click Bottle", "wait 0.1");
        Assert.False(Shown("Bottle"));
        Assert.Equal("item1", Sprite("Grid1/ItemIcon"));
        Assert.Equal(1, PlayerPrefs.GetInt("Item1"));
        Assert.Equal("item1", Sprite("ItemImage"));
        play.Run("click ItemTipPanel");
        Assert.False(Shown("ItemTipPanel"));
    }

    [Fact]
    public void SortingEveryItemClearsTheLevel()
    {
        using var play = Level(1);
        // Both items are picked before sorting, so they fill Grid1 and Grid2 in pick order; Grid1
        // goes to Recoverable, which shows a text clone for about a second.
        play.Run("click Bottle", "click BananaPeel", "wait 0.1", "drag Grid1 Recoverable");
        Assert.Equal("可回收垃圾", Text("Recoverable/Text(Clone)"));
        play.Run("wait 1");
        Assert.False(Shown("Recoverable/Text(Clone)"));
        play.Run("drag Grid2 Kitchen");
        // The default of -1 lets the check tell a written 0 from a missing key.
        Assert.Equal(0, PlayerPrefs.GetInt("S1Complete", -1));
        Assert.Equal(4, PlayerPrefs.GetInt("LJcurrenMaxLevel"));
        // The win is recorded at once, but the Success panel appears only after 1.5 s.
        Assert.False(Shown("Success"));
        play.Run("wait 1.5");
        Assert.True(Shown("Success"));
    }

    [Fact]
    public void AWrongBinEndsTheGame()
    {
        using var play = Level(2);
        play.Run("click Battery", "wait 0.1", "drag Grid1 Other");
        // A wrong bin stops play and still empties the grid; Failed follows after the same delay
        // as Success.
        Assert.False(UIGameManager.Instance.isGameStart);
        Assert.True(ItemPack.Instance.itemGrids[0].isEmpty);
        play.Run("wait 1.5");
        Assert.True(Shown("Failed"));
        Assert.False(Shown("Success"));
    }

    [Fact]
    public void TheToiletBinGivesItsProp()
    {
        using var play = Level(17);
        play.Run("click Hair", "wait 0.1", "drag Grid1 Closestool");
        Assert.Equal("Coin", ItemPack.Instance.itemGrids[0].GetItem().name);
    }

    [Fact]
    public void EveryThirdAdCallShowsTheInterstitial()
    {
        // The AdOnFail counter is seeded before a failure: from 1 it steps to 2 with no
        // interstitial, and from 2 it wraps to 0 and the interstitial is logged.
        using (var play = Level(2, Int("AdOnFail", 1)))
        {
            play.Run("click Battery", "wait 0.1", "drag Grid1 Other", "wait 1.5");
            Assert.Equal(2, PlayerPrefs.GetInt("AdOnFail"));
            Assert.DoesNotContain("full screen", play.Log);
        }
        using (var play = Level(2, Int("AdOnFail", 2)))
        {
            play.Run("click Battery", "wait 0.1", "drag Grid1 Other", "wait 1.5");
            Assert.Equal(0, PlayerPrefs.GetInt("AdOnFail"));
            Assert.Contains("Pangle: full screen video ad", play.Log);
        }
    }

    [Fact]
    public void InLevelButtonsNextResetBackShareConfigAndKeyD()
    {
        using var play = Level(1);
        play.Run("click Share");
        Assert.Equal("playButton", SoundManager.Instance.effect.clip.name);
        play.Run("click UIGameManager/Config");
        Assert.True(Shown("ConfigPanel"));
        // Run returns only what these commands printed, so the reload is checked for this click
        // alone.
        Assert.Contains("scene EscapeClass", play.Run("click UIGameManager/Reset"));
        play.Run("wait 2.1");
        // The win is triggered directly, without sorting, to reach the Success panel's Next
        // button.
        UIGameManager.Instance.GameCompelete();
        play.Run("wait 2");
        Assert.Contains("scene EscapeClass", play.Run("click Success/Next", "wait 2.1"));
        Assert.Equal("Level2", Text("LevelText"));
        play.Run("key D");
        Assert.Empty(PlayerPrefs.All);
        Assert.Contains("scene StartGame", play.Run("click UIGameManager/Back", "wait 0.1"));
        Assert.True(Shown("ChoicePanel"));
    }

    [Fact]
    public void NextAfterTheLastLevelShowsTheOverPanelThenTheLevelChoice()
    {
        using var play = Level(24);
        // Level 24 is the last, so Next shows Over instead of loading, and the start scene follows
        // within 2.1 s.
        UIGameManager.Instance.Next();
        Assert.True(Shown("Over"));
        Assert.Contains("scene StartGame", play.Run("wait 2.1"));
        Assert.True(Shown("ChoicePanel"));
    }

    [Fact]
    public void HintsShowTheLevelsFilledSlotsAndATextAfterTheAd()
    {
        using var play = Level(2);
        play.Run("click Hint");
        Assert.True(Shown("Tip2"));
        Assert.False(Shown("Tip3"));
        play.Run("click Tip1");
        Assert.False(Shown("Tip1"));
        Assert.Equal("The battery goes in the Harmful bin.", Text("TipText1"));
    }
}
