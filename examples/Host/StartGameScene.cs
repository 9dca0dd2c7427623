/*
 * Builds the title scene under the "StartGame" canvas, with the start panel shown and the level
 * choice, settings, item and achievement panels hidden. Buttons are wired to methods of the panel
 * component they belong to, and panels are stored in each other's fields so each can reach the
 * others. Helpers build each gallery as two pages side by side: six level buttons per page at x =
 * 0 and 800, and nine item or achievement icons per page at x = 0 and 1080.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

/// <summary>The StartGame scene: start panel, level choice, settings, item and achievement galleries.</summary>
static class StartGameScene
{
    public static void Build()
    {
        var canvas = B.Obj("StartGame");
        var c = canvas.transform;
        var game = canvas.AddComponent<StartGame>();
        // The achievement data comes from Data/AchievementAll.json and hangs on its own child
        // object.
        B.Obj("AchievementManager", c).AddComponent<AchievementManager>().achievement = B.Asset<AchievementAll>("AchievementAll.json");
        var start = B.Obj("StartPanel", c).AddComponent<StartPanel>();
        var choice = B.Obj("ChoicePanel", c, active: false).AddComponent<ChoicePanel>();
        // The settings component lives on the hidden object named "TipPanel".
        var config = B.Img("TipPanel", c, active: false).gameObject.AddComponent<ConfigPanel>();
        var items = B.Obj("ItemPanel", c, active: false).AddComponent<ItemPanel>();
        var achievements = B.Obj("AchievementPanel", c, active: false).AddComponent<AchievementPanel>();
        // StartGame keeps only the start and choice panels; the other three are reached through
        // the button lambdas below.
        game.startPanel = start.gameObject;
        game.choicePanel = choice.gameObject;

        var t = start.transform;
        Labeled(B.Btn("Start", t, start.OnStartBtn), "开始");
        start.sound = Labeled(B.Btn("Sound", t, start.OnSoundBtn), "声音").GetComponent<Image>();
        Labeled(B.Btn("Setting", t, () => game.OpenPanel(config.gameObject)), "设置");
        Labeled(B.Btn("Items", t, () => game.OpenPanel(items.gameObject)), "图鉴");
        Labeled(B.Btn("Achievements", t, () => game.OpenPanel(achievements.gameObject)), "成就");
        start.choicePanel = choice.gameObject;
        // Build.Sprite keeps one sprite per name, so the start and settings panels share the same
        // SoundOn and SoundOff sprites.
        start.soundOn = config.soundOn = B.Sprite("SoundOn");
        start.soundOff = config.soundOff = B.Sprite("SoundOff");

        t = choice.transform;
        B.Localized("Title", t, "选择关卡");
        choice.content1 = Levels("Content1", t, 0);
        choice.content2 = Levels("Content2", t, 800);
        choice.text = B.Label("Page", t);
        choice.lastBtn = B.Btn("Last", t, choice.OnLastBtn);
        choice.nextBtn = B.Btn("Next", t, choice.OnNextBtn);
        Labeled(B.Btn("Back", t, choice.OnBackBtn), "返回");
        // Config gets no listener here; the choice panel is given the settings panel through
        // choice.config.
        choice.configBtn = B.Btn("Config", t);
        choice.config = config.gameObject;
        Labeled(B.Btn("OpenLevel", t, game.OpenLevel), "解锁全部");

        t = config.transform;
        B.Localized("Title", t, "设置");
        config.startPanel = start.gameObject;
        config.choicePanel = choice.gameObject;
        config.image = Labeled(B.Btn("Sound", t, config.OnSoundBtn), "声音").GetComponent<Image>();
        Labeled(B.Btn("PlayWay", t, config.OnPlayWay), "玩法");
        Labeled(B.Btn("Comment", t, config.OnComment), "评论");
        Labeled(B.Btn("Back", t, config.OnBack), "返回");
        B.Btn("Close", t, () => config.CloseBtn(config.gameObject));
        B.Localized("Language", t, "语言");
        // ChangeLanguage sits on the settings object; its five buttons are named by the same codes
        // as the language files InitScene loads.
        var language = config.gameObject.AddComponent<ChangeLanguage>();
        B.Btn("CN", t, language.ChangeChinese);
        B.Btn("CT", t, language.ChangeChineseT);
        B.Btn("EN", t, language.ChangeEnglish);
        B.Btn("JP", t, language.ChangeJapanese);
        B.Btn("KR", t, language.ChangeKorean);
        // The play-way panel is a hidden child of settings with its own Close button.
        var playWay = B.Img("PlayWayPanel", t, active: false).gameObject.AddComponent<PlayWayPanel>();
        config.playWayPanel = playWay.gameObject;
        B.Localized("Text", playWay.transform, "玩法说明");
        B.Btn("Close", playWay.transform, playWay.Close);

        t = items.transform;
        B.Localized("Title", t, "图鉴");
        items.content1 = ItemIcons("Content1", t, 0, items);
        items.content2 = ItemIcons("Content2", t, 1080, items);
        items.lastBtn = B.Btn("Last", t, items.OnLast).gameObject;
        items.nextBtn = B.Btn("Next", t, items.OnNext).gameObject;
        items.imgae = B.Img("Image", t);
        items.showText = B.Label("ShowText", t);
        items.text = B.Label("Page", t);
        items.ItemNum = B.Label("ItemNum", t);
        B.Btn("Close", t, () => game.ClosePanel(items.gameObject));

        t = achievements.transform;
        B.Localized("Title", t, "成就");
        // Both pages give 18 icons, 0 to 8 on the first and 9 to 17 on the second, so each page's
        // Transform is the parent of icons[0] and icons[9].
        var icons = AchievementIcons("Content1", t, 0, achievements).Concat(AchievementIcons("Content2", t, 1080, achievements)).ToList();
        achievements.content1 = icons[0].transform.parent;
        achievements.content2 = icons[9].transform.parent;
        achievements.lastBtn = B.Btn("Last", t, achievements.OnLast).gameObject;
        achievements.nextBtn = B.Btn("Next", t, achievements.OnNext).gameObject;
        achievements.text = B.Label("Page", t);
        achievements.AchievementNum = B.Label("AchievementNum", t);
        B.Btn("Close", t, () => game.ClosePanel(achievements.gameObject));
        // The large-image view is a hidden child of the achievement panel; its image and
        // description fill the panel's imgae and showText fields.
        var big = B.Img("BigImagePanel", t, active: false).gameObject;
        achievements.imgae = B.Img("BigImage", big.transform);
        achievements.showText = B.Label("Description", big.transform);
        B.Btn("Close", big.transform, () => game.ClosePanel(big));
        var tip = B.Img("AchievementTipPanel", t, active: false).gameObject.AddComponent<AchievementTip>();
        achievements.tip = tip;
        // GetTip is built with no listener here.
        tip.getTipBtn = Labeled(B.Btn("GetTip", tip.transform), "观看广告").gameObject;
        tip.text = B.Label("Condition", tip.transform);
        B.Btn("Close", tip.transform, () => game.ClosePanel(tip.gameObject));
        // This loop runs last because the icons exist before big and tip do; every icon gets both
        // panels.
        foreach (var icon in icons)
        {
            icon.panel1 = big;
            icon.panel2 = tip.gameObject;
        }
    }

    /// <summary>
    /// Adds a localized child "Label" and returns the same button, so calls can chain GetComponent.
    /// </summary>
    static Button Labeled(Button button, string key)
    {
        B.Localized("Label", button.transform, key);
        return button;
    }

    /// <summary>Six level buttons level1..level6, each with its lock, badge and question mark.</summary>
    static Transform Levels(string name, Transform parent, float x)
    {
        // Each page is a Content at x holding level1 to level6, each a button whose Lock, Qiao and
        // Question children start active; each button's sprite is named after the button.
        var content = B.Obj(name, parent, x).AddComponent<Content>();
        content.levels = Enumerable.Range(1, 6).Select(i =>
        {
            var level = B.Btn("level" + i, content.transform).gameObject.AddComponent<Level>();
            level.image = level.GetComponent<Image>();
            level.panel = B.Img("Lock", level.transform, "Lock").gameObject;
            level.Qiao = B.Img("Qiao", level.transform, "Qiao").gameObject;
            level.question = B.Img("Question", level.transform, "Question").gameObject;
            return level;
        }).ToArray();
        return content.transform;
    }

    static Transform ItemIcons(string name, Transform parent, float x, ItemPanel panel)
    {
        // Item pages sit at y = 100; each of the nine icons keeps its Image and a Question child
        // and points back to the item panel.
        var content = B.Obj(name, parent, x, 100).AddComponent<ItemContent>();
        content.achevementIcons = Enumerable.Range(1, 9).Select(i =>
        {
            var icon = B.Img("Item" + i, content.transform).gameObject.AddComponent<ItemIcon>();
            icon.image = icon.GetComponent<Image>();
            icon.question = B.Img("Question", icon.transform, "Question").gameObject;
            icon.itemPanel = panel;
            return icon;
        }).ToArray();
        return content.transform;
    }

    static AchevementIcon[] AchievementIcons(string name, Transform parent, float x, AchievementPanel panel)
    {
        var content = B.Obj(name, parent, x, 100).AddComponent<AchievementContent>();
        // Returns the array just assigned, so the caller gets the icons rather than the page
        // Transform.
        return content.achevementIcons = Enumerable.Range(1, 9).Select(i =>
        {
            var icon = B.Btn("Achievement" + i, content.transform).gameObject.AddComponent<AchevementIcon>();
            icon.image = icon.GetComponent<Image>();
            icon.question = B.Img("Question", icon.transform, "Question").gameObject;
            icon.achievementPanel = panel;
            return icon;
        }).ToArray();
    }
}
