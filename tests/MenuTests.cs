/*
 * Starts the game from launch with chosen saved data or system culture and exercises the start
 * scene: the start panel, sound settings, level-choice paging and locks, languages, and the item
 * and achievement galleries. Saved data goes in through Play's Int and Str lines, so each test
 * controls exactly which levels, items, achievements and settings are stored. Checks read the
 * shown objects with their texts and sprites, PlayerPrefs, and the logged scene loads. A load
 * counts for a step only if its line appears in what that Run returned.
 */
using System.Globalization;
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The start: Init and StartGame, the level choice, settings, languages and the galleries.</summary>
public class MenuTests
{
    [Fact]
    public void LaunchOpensTheStartPanelWithMusicAndThreeOpenLevels()
    {
        using var play = new Play();
        // IndexOf returns -1 for a missing line, so the range check fails unless Init was loaded
        // and StartGame was loaded after it.
        Assert.InRange(play.Log.IndexOf("scene Init"), 0, play.Log.IndexOf("scene StartGame"));
        Assert.True(Shown("StartPanel"));
        var bgm = SoundManager.Instance.bgm;
        Assert.Equal("bgm", bgm.clip.name);
        Assert.True(bgm.loop);
        Assert.Equal(1, bgm.volume);
        play.Run("click Start");
        // With no saved data, levels 1 to 3 are open and level 4 shows its question mark.
        Assert.False(Shown("Content1/level3/Lock"));
        Assert.True(Shown("Content1/level4/Question"));
    }

    [Fact]
    public void SoundTurnsOffAndOnFromBothPanelsAndIsReadAtLaunch()
    {
        using (var play = new Play())
        {
            play.Run("click Sound");
            Assert.Equal("SoundOff", Sprite("StartPanel/Sound"));
            Assert.Equal(0, SoundManager.Instance.effect.volume);
            // Each read uses the opposite of the expected value as its default, so the check
            // passes only if the key was written.
            Assert.Equal(0, PlayerPrefs.GetInt("Sound", 1));
            play.Run("click Setting");
            Assert.Equal("SoundOff", Sprite("TipPanel/Sound"));
            play.Run("click TipPanel/Sound");
            Assert.Equal("SoundOn", Sprite("TipPanel/Sound"));
            Assert.Equal(1, SoundManager.Instance.bgm.volume);
            Assert.Equal(1, PlayerPrefs.GetInt("Sound", 0));
        }
        // A stored Sound of 0 is applied at launch: the button shows off and the music is silent.
        using (new Play(Int("Sound", 0)))
        {
            Assert.Equal("SoundOff", Sprite("StartPanel/Sound"));
            Assert.Equal(0, SoundManager.Instance.bgm.volume);
        }
    }

    [Fact]
    public void LevelChoicePagesLocksBadgesAndOpensALevel()
    {
        // Level 1 has S1Complete 0 and level 2 has S2Complete 1. Both show the Qiao badge, level 3
        // has no key and shows none, and opening the panel rewrites S1Complete to 1.
        using var play = new Play(Int("S1Complete", 0), Int("S2Complete", 1));
        play.Run("click Start");
        Assert.Equal("1/4", Text("ChoicePanel/Page"));
        Assert.False(Shown("ChoicePanel/Last"));
        Assert.True(Shown("Content1/level1/Qiao"));
        Assert.True(Shown("Content1/level2/Qiao"));
        Assert.False(Shown("Content1/level3/Qiao"));
        Assert.Equal(1, PlayerPrefs.GetInt("S1Complete"));
        // Level 4 is still locked, so clicking it loads nothing.
        play.Run("click Content1/level4");
        Assert.DoesNotContain("scene EscapeClass", play.Log);
        play.Run("click ChoicePanel/Next", "click ChoicePanel/Next", "click ChoicePanel/Next");
        Assert.Equal("4/4", Text("ChoicePanel/Page"));
        Assert.False(Shown("ChoicePanel/Next"));
        // At six levels per page, slot 6 on page 4 is (4 − 1) × 6 + 6 = 24, the last level, which
        // is still locked.
        Assert.Equal("level24", Sprite("Content2/level6"));
        Assert.True(Shown("Content2/level6/Question"));
        play.Run("click ChoicePanel/Last", "click ChoicePanel/Last", "click ChoicePanel/Last");
        // Three Last clicks return to page 1, where level 2 is open; opening it stores 2 as the
        // current level.
        Assert.Contains("scene EscapeClass", play.Run("click Content1/level2"));
        Assert.Equal(2, PlayerPrefs.GetInt("LJCurrentLevel"));
    }

    [Fact]
    public void OpenLevelUnlocksEveryLevel()
    {
        using var play = new Play();
        // After OpenLevel, paging forward and back rebuilds page 1, so level 6 shows no question
        // mark and opens.
        play.Run("click Start", "click OpenLevel", "click ChoicePanel/Next", "click ChoicePanel/Last");
        Assert.False(Shown("Content1/level6/Question"));
        Assert.Contains("scene EscapeClass", play.Run("click Content1/level6"));
    }

    [Fact]
    public void SettingsPanelShowsHowToPlayClosesOnCommentAndGoesBackToTheStartPanel()
    {
        using var play = new Play();
        play.Run("click Setting", "click PlayWay");
        Assert.True(Shown("PlayWayPanel"));
        play.Run("click PlayWayPanel/Close");
        Assert.False(Shown("PlayWayPanel"));
        play.Run("click Comment");
        Assert.False(Shown("TipPanel"));
        // This time the config panel is opened from the level choice; its Back button returns to
        // the start panel and closes both other panels.
        play.Run("click Start", "click ChoicePanel/Config", "wait 0.5", "click TipPanel/Back");
        Assert.True(Shown("StartPanel"));
        Assert.False(Shown("ChoicePanel"));
        Assert.False(Shown("TipPanel"));
    }

    [Fact]
    public void ALanguageButtonReloadsTheGameInThatLanguage()
    {
        using var play = new Play();
        // A language button reloads from Init, so the same order check as at launch applies to its
        // output.
        var output = play.Run("click Setting", "click JP", "wait 0.1");
        Assert.InRange(output.IndexOf("scene Init"), 0, output.IndexOf("scene StartGame"));
        Assert.Equal("JP", PlayerPrefs.GetString("Language"));
        Assert.Equal("スタート", Text("Start/Label"));
        Assert.Equal("電池は有害ゴミへ。", GameManager.Instance.GetTip(2, 0));
        // JP is expected to select entry 3 of the item and achievement lists, and the reload must
        // not leave a second Init root.
        Assert.Same(ItemManager.Instance.itemDataAll.itemDataAll[3], ItemManager.Instance._itemGrounp);
        Assert.Same(AchievementManager.Instance.achievement.achievement[3], AchievementManager.Instance._AchievementGrounp);
        Assert.Single(Engine.Roots, root => root.name == "Init");
    }

    [Fact]
    public void WithNoStoredLanguageTheSystemLanguagePicks()
    {
        // No Language key is stored, so the ko-KR UI culture decides; it selects tip entry 4.
        using var play = new Play(CultureInfo.GetCultureInfo("ko-KR"));
        Assert.Equal("시작", Text("Start/Label"));
        Assert.Same(GameManager.Instance.tipDataAll.tipDataAll[4], GameManager.Instance._TipDataGrounp);
    }

    [Fact]
    public void ItemGalleryShowsOwnedItemsPageByPage()
    {
        using var play = new Play(Int("Item1", 1), Int("Item30", 1));
        play.Run("click Items");
        // Two of 29 items are owned. With nine slots per page, page 4 slot 1 is 3 × 9 + 1 =
        // item28, slot 2 shows item30 and slot 3 is not shown.
        Assert.Equal("2/29", Text("ItemNum"));
        Assert.Equal("1/4", Text("ItemPanel/Page"));
        Assert.False(Shown("ItemPanel/Content1/Item1/Question"));
        Assert.True(Shown("ItemPanel/Content1/Item2/Question"));
        play.Run("click ItemPanel/Next", "click ItemPanel/Next", "click ItemPanel/Next");
        Assert.Equal("4/4", Text("ItemPanel/Page"));
        Assert.Equal("item28", Sprite("ItemPanel/Content2/Item1"));
        Assert.Equal("item30", Sprite("ItemPanel/Content2/Item2"));
        Assert.False(Shown("ItemPanel/Content2/Item2/Question"));
        Assert.False(Shown("ItemPanel/Content2/Item3"));
        // Closing and reopening returns to page 1 with no Last button.
        play.Run("click ItemPanel/Close", "click Items");
        Assert.Equal("item1", Sprite("ItemPanel/Content2/Item1"));
        Assert.Equal("1/4", Text("ItemPanel/Page"));
        Assert.False(Shown("ItemPanel/Last"));
        play.Run("click ItemPanel/Next");
        Assert.Equal("2/4", Text("ItemPanel/Page"));
    }

    [Fact]
    public void AchievementGalleryShowsAnOwnedOneAndALockedOnesConditionAfterTheAd()
    {
        using var play = new Play(Str("Language", "EN"), Int("First Sort", 1));
        play.Run("click Achievements");
        // Ten achievements at nine per page give two pages, so page 2 holds only achievement10.
        Assert.Equal("1/10", Text("AchievementNum"));
        Assert.Equal("1/2", Text("AchievementPanel/Page"));
        play.Run("click Achievement1");
        Assert.Equal("achievement1big", Sprite("BigImage"));
        Assert.Equal("You sorted your first rubbish.", Text("Description"));
        // A locked achievement hides its condition behind GetTip until GetTip is clicked.
        play.Run("click BigImagePanel/Close", "click Achievement2");
        Assert.True(Shown("GetTip"));
        Assert.False(Shown("Condition"));
        play.Run("click GetTip");
        Assert.False(Shown("GetTip"));
        Assert.Equal("Put a battery in the Harmful bin.", Text("Condition"));
        play.Run("click AchievementTipPanel/Close", "click AchievementPanel/Next");
        Assert.Equal("2/2", Text("AchievementPanel/Page"));
        Assert.Equal("achievement10", Sprite("AchievementPanel/Content2/Achievement1"));
        Assert.False(Shown("AchievementPanel/Content2/Achievement2"));
        play.Run("click AchievementPanel/Close", "click Achievements");
        Assert.Equal("1/2", Text("AchievementPanel/Page"));
        Assert.False(Shown("AchievementPanel/Last"));
        Assert.True(Shown("AchievementPanel/Next"));
    }
}
