using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using B = Build;

/// <summary>
/// The 24 level panels: a table of backgrounds, objects and bins, then each
/// level's prop script wired as a scene holds it.
/// </summary>
static class Levels
{
    // Item names by Prop.id; the rubbish type of item N is Types[N], a letter of Letters
    // (RubblishType order, bins named by Bins).
    static readonly string[] Items =
    {
        "", "Bottle", "BananaPeel", "Battery", "Tissue", "Newspaper", "Can", "AppleCore", "Poison", "MouseDead",
        "IceCream", "Cup", "FireworksBad", "Leftovers", "Garland", "Wrapper", "Water", "PhotoBreak",
        "TableLampDown", "Carton", "Tape", "Bone", "Hair", "Coin", "Medicine", "Paint", "EggShell", "Rag",
        "CleanRag", "", "Wallet"
    };
    const string Types = " RKHORRKNOKOHKOOROHROKCRHHKOO N";
    const string Letters = "HKORCN";
    static readonly string[] Bins = { "Harmful", "Kitchen", "Other", "Recoverable", "Closestool", "NotRubbish" };

    // Per level: backgrounds (';') of objects (','), bins (letters of Letters), rubblishNum.
    // An object is [-]Name[=id][@x:y]: "-" builds it inactive, "=id" makes it item id under another name;
    // a name of Items is that item.
    static readonly string[] Table =
    {
        "Bottle,BananaPeel|RK|2",
        "Battery,Tissue,Newspaper|HOR|3",
        "Can;AppleCore|RK|2",
        "Poison,-MouseDead@0:-100,Mouse@-200:-100,MouseStart@-200:-100,MouseEnd@200:-100,-Drug@0:-100,Hole@0:-150|OR|1",
        "Cup,WoMen@20:0,-WoMenTurn@20:0,-Left=10@15:0,-Right=10@30:0,Crow1,CrowStart@-30:200,CrowEnd@60:200,Crow@60:200|KO|2",
        "Rocket@0:-300,FireEnd@0:200,-Boom@0:200,Fireworks@-200:0,-FireworksBad@-200:0;Leftovers|HK|2",
        "Leftovers,EggShell,FlyCenter@0:100,Fly@0:100|K|2",
        "BananaPeel,Girl,Garland@0:150,GarlandEnd@200:-200|OK|2",
        "Bottle,-Wrapper,NPC,-NPCStand|OR|2",
        "Newspaper,Walker@-300:0,-NPCTakeEnd@300:0,-NPCStand;Can|R|2",
        "Tissue,-Water,Drinker,-NPCDrink,-NPCStand|RO|2",
        "Battery,Photo@0:300,PhotoEnd@0:-200,-PhotoBreak@0:-200|OH|2",
        "Cup,TableLamp@0:300,-TableLampDown@0:-200|HO|2",
        "Bottle,Can|R|2",
        "-Carton,-Tape,Parcel|RO|2",
        "Bone,Paint,Newspaper,Dog|HR|2",
        "Hair;Medicine,-Coin|CRH|2",
        "Bottle;BananaPeel;Battery|RKH|3",
        "Tissue,EggShell,Can|OKR|3",
        "Medicine;Newspaper|HR|2",
        "Paint,Leftovers|HK|2",
        "Cup,AppleCore;Can|OKR|3",
        // Can, Newspaper and AppleCore are extra: seven pick-ups fill the six-slot bag.
        "Battery,Bottle,EggShell,Tissue,Can,Newspaper,AppleCore|HRKO|4",
        "Rag,Wallet,-CleanRag,Faucet,-FaucetOpen|ON|2",
    };

    /// <summary>Image objects from a spec under parent, items with Prop + ClickProp; all go into o.</summary>
    public static void Place(string spec, Transform parent, Dictionary<string, GameObject> o)
    {
        foreach (var s in spec.Split(','))
        {
            var at = s.TrimStart('-').Split('@');
            var name = at[0].Split('=');
            var xy = at.Length > 1 ? at[1].Split(':') : new[] { "0", "0" };
            int id = name.Length > 1 ? int.Parse(name[1]) : Array.IndexOf(Items, name[0]);
            var image = B.Img(name[0], parent, id > 0 ? "item" + id : name[0], int.Parse(xy[0]), int.Parse(xy[1]), s[0] != '-');
            if (id > 0)
            {
                var prop = image.gameObject.AddComponent<Prop>();
                prop.id = id;
                prop.itemSprite = image.sprite;
                prop.rubblishType = (RubblishType)Letters.IndexOf(Types[id]);
                prop.rubblishNum = 1;
                image.gameObject.AddComponent<ClickProp>();
            }
            o[name[0]] = image.gameObject;
        }
    }

    /// <summary>Level panel n ("Level" + n, inactive) with its Scene.</summary>
    public static GameObject Make(int n, Transform parent)
    {
        var f = Table[n - 1].Split('|');
        var panel = B.Obj("Level" + n, parent, active: false);
        var scene = panel.AddComponent<Scene>();
        var o = new Dictionary<string, GameObject>();
        var bgs = f[0].Split(';');
        scene.levelType = bgs.Length > 1 ? LevelType.Multiple : LevelType.Cut;
        scene.bg = new GameObject[bgs.Length];
        for (int i = 0; i < bgs.Length; i++)
        {
            scene.bg[i] = B.Img("Bg" + (i + 1), panel.transform, "bg" + n + "_" + (i + 1), active: i == 0).gameObject;
            Place(bgs[i], scene.bg[i].transform, o);
        }
        for (int i = 0; i < f[1].Length; i++)
        {
            int k = Letters.IndexOf(f[1][i]);
            var bin = B.Img(Bins[k], panel.transform, Bins[k], -300 + 200 * i, -500);
            bin.gameObject.AddComponent<Rubblish>().rubblishType = (RubblishType)k;
            o[Bins[k]] = bin.gameObject;
        }
        scene.rubblishNum = int.Parse(f[2]);
        Extras(n, o, scene.bg[0].transform);
        scene.gameObjects = new List<GameObject>(o.Values).ToArray();
        return panel;
    }

    static void Click(GameObject go, UnityEngine.Events.UnityAction action)
    {
        go.AddComponent<Button>().onClick.AddListener(action);
    }

    static T Add<T>(Dictionary<string, GameObject> o, string name) where T : Component
    {
        return o[name].AddComponent<T>();
    }

    static void Extras(int n, Dictionary<string, GameObject> o, Transform bg)
    {
        var none = new GameObject[0];
        switch (n)
        {
            case 4:
                var mouse = Add<Mouse>(o, "Mouse");
                mouse.start = o["MouseStart"].transform;
                mouse.end = o["MouseEnd"].transform;
                mouse.drug = o["Drug"];
                var hole = Add<SimpleDrag>(o, "Hole");
                hole.itemName = "Poison";
                hole.showItem = new[] { o["Drug"] };
                hole.hideItem = none;
                break;
            case 5:
                // Crow1 sits at the origin (local = world). The crow starts at CrowEnd x=60 and flies to
                // CrowStart x=-30 in 3 s, then back, each leg 3 s (30 units/s); a click hits while
                // 10 <= x < 40: Left when x <= 20, Right above. Through the Host, after the command that loads
                // the level and `wait 2.1` (level shown), a click after a further wait of 0.60..1.24 s hits
                // Right, 1.26..1.58 s Left, 4.26..4.58 s Left, 4.60..5.24 s Right, and so on every 6 s.
                var crow = Add<Crow>(o, "Crow");
                crow.shitPrefab = Engine.Asset(B.Img("Dropping", null, "Dropping").gameObject);
                Click(crow.gameObject, crow.Action);
                break;
            case 6:
                Add<Fire>(o, "Rocket");
                break;
            case 7:
                Add<FlyMove>(o, "Fly").pos = o["FlyCenter"].transform;
                break;
            case 8:
                var girl = Add<Gril>(o, "Girl");
                girl.image = o["Garland"].GetComponent<Image>();
                girl.image.raycastTarget = false;
                Click(girl.gameObject, girl.Action);
                break;
            case 9:
                var npc = Add<NPC>(o, "NPC");
                npc.prop = o["Wrapper"].GetComponent<Prop>();
                Click(npc.gameObject, npc.Action);
                break;
            case 10:
                var walker = Add<NPCMove>(o, "Walker");
                Click(walker.gameObject, walker.Actino);
                Click(o["NPCTakeEnd"], walker.Actino);
                break;
            case 11:
                var drinker = Add<NPCDrink>(o, "Drinker");
                Click(drinker.gameObject, drinker.ActionS1);
                break;
            case 12:
                Add<Photo>(o, "Photo");
                break;
            case 13:
                Add<TableLamp>(o, "TableLamp");
                break;
            case 14:
                Add<RublishTong>(o, "Recoverable");
                break;
            case 15:
                var hand = Add<HandDrag>(o, "Parcel");
                hand.showItem = new[] { o["Carton"], o["Tape"] };
                hand.smokePrefab = Engine.Asset(B.Img("Smoke", null, "Smoke").gameObject);
                var entry = new EventTrigger.Entry { eventID = EventTriggerType.PointerEnter };
                entry.callback.AddListener(e => hand.OnPointerEnter());
                Add<EventTrigger>(o, "Parcel").triggers.Add(entry);
                break;
            case 16:
                Add<DragEvent>(o, "Dog");
                o["Dog"].tag = Constant.InteractionTag;
                break;
            case 17:
                o["Closestool"].GetComponent<Rubblish>().prop = o["Coin"].GetComponent<Prop>();
                break;
            case 24:
                var faucet = Add<Faucet>(o, "Faucet");
                faucet.itemName = "Rag";
                faucet.prop = o["CleanRag"].GetComponent<Prop>();
                faucet.showItem = faucet.hideItem = none;
                faucet.washText = B.Label("WashText", bg, "", 0, 200, false);
                faucet.lastWashText = B.Label("LastWashText", bg, "冲洗完成", 0, 200, false);
                break;
        }
    }
}
