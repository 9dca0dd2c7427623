/*
 * Builds the Init scene's root with the managers that live across scenes, filling their data from
 * JSON and text files under Data/.
 */
using System;
using System.Linq;
using UnityEngine;
using B = Build;

/// <summary>The Init scene: one root holding the managers that live across scenes.</summary>
static class InitScene
{
    public static void Build()
    {
        var root = B.Obj("Init");
        var admob = root.AddComponent<AdmobInterface>();
        // Quan is built without a parent, outside Init, and passed through Engine.Asset for
        // GameManager.
        var quan = B.Img("Quan", null, "Quan").gameObject;
        quan.AddComponent<ClickQuan>();
        var game = root.AddComponent<GameManager>();
        game.tipDataAll = B.Asset<TipDataAll>("TipDataAll.json");
        // Sprites level1 to level24 fill the list in order, so index i holds level i + 1.
        game._levelIconGrounp = new LevelIconGrounp
        {
            levelIconGrounp = Enumerable.Range(1, 24).Select(i => B.Sprite("level" + i)).ToList()
        };
        game.quan = Engine.Asset(quan);
        var sound = root.AddComponent<SoundManager>();
        sound.bgm = B.Obj("Bgm", root.transform).AddComponent<AudioSource>();
        sound.effect = B.Obj("Effect", root.transform).AddComponent<AudioSource>();
        // One SoundData per SoundType value, each with a clip named after that value.
        root.AddComponent<SoundRegister>().soundList = Enum.GetValues<SoundType>()
            .Select(t => new SoundData { soundType = t, audioClip = B.Clip(t.ToString()) }).ToList();
        root.AddComponent<LocalizationManager>().languageData = new LanguageData
        {
            textAssets = new[] { "CN", "CT", "EN", "JP", "KR" }.Select(n => new TextAsset(B.Text(n + ".txt"))).ToList()
        };
        root.AddComponent<ItemManager>().itemDataAll = B.Asset<ItemDataAll>("ItemDataAll.json");
        root.AddComponent<Ads>();
        admob.example = root.AddComponent<Example>();
    }
}
