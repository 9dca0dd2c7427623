/*
 * Builds the gameplay scene in one pass: a root holding UIGameManager and Example, whose children
 * are the top bar, the 24 level panels from Levels.Make, and the bag, item tip, hint, config,
 * result, tutorial and loading panels. Each button is wired to a method of the manager or of the
 * panel component it sits in, and built objects go into the fields those components read. Most
 * panels start inactive; the top bar, bag, item tip panel and loading panel are built shown.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// The EscapeClass scene: canvas "UIGameManager" (+ Example) with the top bar, arrows, Hand tool, the 24
/// level panels (Levels.cs), bag, item tip, hints, config, Success / Failed / Over, tutorial and loading.
/// </summary>
static class EscapeClassScene
{
    /// <summary>go with a localized child label "Label".</summary>
    static GameObject Titled(Component c, string key)
    {
        // Puts the localized child under c and returns c's GameObject, so one call can both add
        // the label and store the object in a GameObject field.
        B.Localized("Label", c.transform, key);
        return c.gameObject;
    }

    public static void Build()
    {
        Resources.Add("Prefabs/Text", Engine.Asset(B.Label("Text", null).gameObject));
        var root = B.Obj("UIGameManager");
        var t = root.transform;
        var ui = root.AddComponent<UIGameManager>();
        root.AddComponent<Example>();
        // Declared null so the Config button's lambda can capture it; the lambda reads the
        // variable only when clicked, after the config panel is assigned further down.
        GameObject config = null;
        ui.levelText = B.Label("LevelText", t, "", 0, 600);
        ui.text = B.Label("Message", t);
        Titled(B.Btn("Back", t, ui.OnBackBtn), "返回");
        Titled(B.Btn("Reset", t, ui.Reset), "重玩");
        Titled(B.Btn("Share", t, ui.OnShare), "分享");
        // ui.getTipPanel is read when the button is clicked, not now, so it is the hint panel
        // assigned below.
        Titled(B.Btn("Hint", t, () => ui.OpenPanel(ui.getTipPanel)), "提示");
        Titled(B.Btn("Config", t, () => config.SetActive(true)), "设置");
        // The arrows sit at x = -500 and 500; Left passes false and Right passes true to ChangeBg.
        ui.leftBtn = B.Btn("Left", t, () => ui.ChangeBg(false), -500).gameObject;
        ui.rightBtn = B.Btn("Right", t, () => ui.ChangeBg(true), 500).gameObject;
        var hand = B.Img("Hand", t, "Hand", 300, 600);
        ui.hand = hand.gameObject.AddComponent<Hand>();
        ui.hand._icon = B.Img("HandIcon", hand.transform, "HandIcon");

        // Levels keeps one table row per level and Make reads row n - 1, so index i holds level i
        // + 1.
        ui.gamePanelArray = new GameObject[24];
        for (int i = 0; i < 24; i++)
        {
            ui.gamePanelArray[i] = Levels.Make(i + 1, t);
        }

        var pack = B.Img("ItemPack", t, "ItemPack", 0, -700);
        var bag = pack.gameObject.AddComponent<ItemPack>();
        bag.itemGrids = new ItemGrid[6];
        for (int i = 0; i < 6; i++)
        {
            // Grid1 to Grid6 sit 100 apart, from x = -250 to 250; each grid's icon is a child
            // Image with no sprite.
            var grid = B.Img("Grid" + (i + 1), pack.transform, "Grid", -250 + 100 * i).gameObject.AddComponent<ItemGrid>();
            grid._icon = B.Img("ItemIcon", grid.transform);
            bag.itemGrids[i] = grid;
        }
        bag.tip = Titled(B.Img("FullTip", t, "FullTip", 0, 0, false), "背包已满");
        ui.ItemPack = pack.gameObject;

        var tip = B.Img("ItemTipPanel", t, "ItemTipPanel").gameObject.AddComponent<TipPanel>();
        tip.itemImage = B.Img("ItemImage", tip.transform);
        tip.spritesArray = new Sprite[0];
        ui.tipPanel = tip.gameObject;

        // Three hint rows at y = 200, 50 and -100: each has a hidden text label and, at the same
        // spot, a button cover; ShowItem[i] and hideItem[i] pair them by row index.
        var hints = Titled(B.Img("GetTipPanel", t, "GetTipPanel", 0, 0, false), "提示");
        var getTip = hints.AddComponent<GetTipPanel>();
        getTip.ShowItem = new GameObject[3];
        getTip.hideItem = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            var text = B.Label("TipText" + (i + 1), hints.transform, "", 0, 200 - 150 * i, false);
            text.gameObject.AddComponent<TipContent>().text = text;
            getTip.ShowItem[i] = text.gameObject;
            // The cover is built with no action because its listener, ShowTIp.Show, belongs to a
            // component that is added to the cover on the next line.
            var cover = B.Btn("Tip" + (i + 1), hints.transform, null, 0, 200 - 150 * i);
            var show = cover.gameObject.AddComponent<ShowTIp>();
            show.tipNum = i;
            show.getTip = getTip;
            cover.onClick.AddListener(show.Show);
            getTip.hideItem[i] = Titled(cover, "观看广告");
        }
        B.Btn("Close", hints.transform, () => ui.ClosePanel(hints));
        ui.getTipPanel = hints;

        // The config panel starts hidden; its Sound button's Image goes into panel.image alongside
        // the soundOn and soundOff sprites.
        config = Titled(B.Img("ConfigPanel", t, "ConfigPanel", 0, 0, false), "设置");
        var panel = config.AddComponent<ConfigPanel>();
        panel.image = B.Btn("Sound", config.transform, panel.OnSoundBtn).GetComponent<Image>();
        panel.soundOn = B.Sprite("soundOn");
        panel.soundOff = B.Sprite("soundOff");
        Titled(B.Btn("PlayWay", config.transform, panel.OnPlayWay), "玩法");
        Titled(B.Btn("Comment", config.transform, panel.OnComment), "评论");
        Titled(B.Btn("Back", config.transform, panel.OnBack), "返回");
        B.Btn("Close", config.transform, () => panel.CloseBtn(config));
        var way = B.Img("PlayWayPanel", config.transform, "PlayWayPanel", 0, 0, false).gameObject.AddComponent<PlayWayPanel>();
        B.Localized("Text", way.transform, "玩法说明");
        B.Btn("Close", way.transform, way.Close);
        panel.playWayPanel = way.gameObject;

        ui.SuccessPanel = Titled(B.Img("Success", t, "Success", 0, 0, false), "成功");
        ui.gameCompleteImage = B.Img("SuccessImage", ui.SuccessPanel.transform, "SuccessImage");
        Titled(B.Btn("Next", ui.SuccessPanel.transform, ui.Next), "下一关");
        ui.FailedPanel = Titled(B.Img("Failed", t, "Failed", 0, 0, false), "失败");
        ui.gameOverImage = B.Img("FailedImage", ui.FailedPanel.transform, "FailedImage");
        Titled(B.Btn("Reset", ui.FailedPanel.transform, ui.Reset), "重玩");
        ui.over = Titled(B.Img("Over", t, "Over", 0, 0, false), "全部通关");

        // Every name the tutorial looks up; OnEnable and its coroutine switch them on and off.
        var tutorial = B.Img("TutorialPanel", t, "TutorialPanel", 0, 0, false).gameObject.AddComponent<TutorialPanel>();
        var parts = new Dictionary<string, GameObject>();
        // None of these names is in Levels.Items, so Place adds no Prop or ClickProp and each
        // Image shows a sprite of its own name; a leading '-' builds the part inactive and @x:y
        // sets its position.
        Levels.Place("-bg,JianDao@100:100,Item@0:-400,-HandItem@0:-400,-Bag,-Box,-Quan@100:100,-Hand,position1@-200:-300,"
            + "position2@0:-300,position3@200:-300,-itemPack@0:-400,-KuaiDi,Top@300:500,TopHand@300:500,-Hand1@300:500,-Smoke",
            tutorial.transform, parts);
        parts["EnterBtn"] = B.Btn("EnterBtn", tutorial.transform, tutorial.OnEnterBtn, 0, -600, false).gameObject;
        // The array takes every part, EnterBtn included, without the dictionary keys.
        tutorial.gameObjects = new List<GameObject>(parts.Values).ToArray();
        tutorial.text = B.Label("Text", tutorial.transform, "", 0, 500, false);
        ui.TutorialPanel = tutorial.gameObject;

        var load = B.Img("LoadingPanel", t, "LoadingPanel").gameObject.AddComponent<LoadingPanel>();
        Titled(load, "加载中");
        load.transforms = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            // The four dots sit at x = -3, -1, 1 and 3 (2i - 3), all at y = 1.
            load.transforms[i] = B.Img("Dot" + (i + 1), load.transform, "Dot", 2 * i - 3, 1).transform;
        }
        ui.loadPanel = load.gameObject;
    }
}
