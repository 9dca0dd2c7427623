/*
 * Checks the bag's rules by playing real levels: each test loads a level with Level, drives it
 * with play.Run command strings (click, drag, enter, wait) or calls ItemPack directly, and then
 * asserts on the grids' contents, the icon sprites, PlayerPrefs and UIGameManager's drag state.
 */
using UnityEngine;
using Xunit;
using static Play;

/// <summary>The bag's rules: ItemPack over its ItemGrids, and a grid's drag onto an Interaction object.</summary>
public class BagTests
{
    /// <summary>
    /// Returns the Prop component of the object that Find returns for this name, or null if that
    /// object has none.
    /// </summary>
    static Prop Prop(string name) => Find(name).GetComponent<Prop>();

    [Fact]
    public void PutInTakesTheFirstFreeGrid()
    {
        using var play = Level(19);
        // Grid3 must stay empty, so the drag onto Other has to free Grid1 and Can has to land
        // there instead of in Grid3.
        play.Run("click Tissue", "click EggShell", "drag Grid1 Other", "click Can");
        Assert.Equal("item6", Sprite("Grid1/ItemIcon"));
        Assert.Equal("item26", Sprite("Grid2/ItemIcon"));
        Assert.Null(Sprite("Grid3/ItemIcon"));
    }

    [Fact]
    public void AFullBagRefusesTheItemButTheGalleryKeepsIt()
    {
        using var play = Level(23);
        var pack = ItemPack.Instance;
        foreach (var item in new[] { "Battery", "Bottle", "EggShell", "Tissue", "Can", "Newspaper" })
        {
            Assert.True(pack.PutIn(Prop(item)));
        }
        Assert.False(pack.HasEmptyGrid());
        Assert.False(pack.PutIn(Prop("AppleCore")));
        // PutIn returned false, but the refused item is still counted in the Item7 pref.
        Assert.Equal(1, PlayerPrefs.GetInt("Item7"));
        Assert.True(Shown("FullTip"));
        // FullTip is hidden again after 1.6 seconds of game time.
        play.Run("wait 1.6");
        Assert.False(Shown("FullTip"));
    }

    [Fact]
    public void IsContainsItemSwapsOnlyTheFirstMatch()
    {
        using var play = Level(23);
        var pack = ItemPack.Instance;
        pack.PutIn(Prop("Tissue"));
        pack.PutIn(Prop("Bottle"));
        pack.PutIn(Prop("Bottle"));
        // A null name or a name that is not in the bag returns false and swaps nothing.
        Assert.False(pack.IsContainsItem(null, Prop("Can")));
        Assert.False(pack.IsContainsItem("Cup", Prop("Can")));
        Assert.True(pack.IsContainsItem("Bottle", Prop("Can")));
        Assert.Equal("Can", pack.itemGrids[1].GetItem().name);
        Assert.Equal("Bottle", pack.itemGrids[2].GetItem().name);
        // Grid 1 now holds Can, so the first Bottle left is in grid 2, and the one-argument form
        // empties that grid.
        Assert.True(pack.IsContainsItem("Bottle"));
        Assert.True(pack.itemGrids[2].isEmpty);
    }

    [Fact]
    public void RemveItemEmptiesEverySlotOfThatName()
    {
        using var play = Level(23);
        var pack = ItemPack.Instance;
        pack.PutIn(Prop("Bottle"));
        pack.PutIn(Prop("Tissue"));
        pack.PutIn(Prop("Bottle"));
        // Grids 0 and 2 both hold Bottle and are both emptied; Tissue keeps grid 1, so HaveItem
        // stays true.
        pack.RemveItem("Bottle");
        Assert.True(pack.itemGrids[0].isEmpty);
        Assert.Equal("Tissue", pack.itemGrids[1].GetItem().name);
        Assert.True(pack.itemGrids[2].isEmpty);
        Assert.True(pack.HaveItem());
    }

    [Fact]
    public void ADragRunsTheEnteredActionOnlyOverAnInteractionObjectWhileTheGameIsStarted()
    {
        using var play = Level(1);
        var manager = UIGameManager.Instance;
        play.Run("click Bottle", "click ItemTipPanel", "click Grid1");
        Assert.Null(manager.currentItemGrid);
        play.Run("enter Recoverable", "drag Grid1 Bg1");
        Assert.False(ItemPack.Instance.itemGrids[0].isEmpty);
        // While the game is not started, the drag changes nothing and enterAction stays set.
        manager.isGameStart = false;
        play.Run("drag Grid1 Recoverable");
        Assert.False(ItemPack.Instance.itemGrids[0].isEmpty);
        Assert.NotNull(manager.enterAction);
        manager.isGameStart = true;
        play.Run("drag Grid1 Recoverable");
        Assert.True(ItemPack.Instance.itemGrids[0].isEmpty);
        Assert.Null(manager.enterAction);
        Assert.Null(manager.currentItemGrid);
        // Assert.Equal uses Vector3.Equals, so the icon must be back at exactly zero, not just
        // within the tolerance of ==.
        Assert.Equal(Vector3.zero, Find("Grid1/ItemIcon").transform.localPosition);
    }
}
