/*
 * Checks Level Selection's locks and Gun Selection's buying from a new run, through the scripts'
 * fields and PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class ScreenTests
{
    [Fact]
    public void LevelSelectionOpensLevelOneAloneAndLoadLevelGoesToTheGunShop()
    {
        Play.Run();
        LevelSelection levelSelection = (LevelSelection)Scenes.Script;
        Assert.True(levelSelection.levelButtons[0].enabled);
        // Child 0 is the lock object that Scenes puts under each button: hidden on the open level,
        // shown on locked ones.
        Assert.False(levelSelection.levelButtons[0].transform.GetChild(0).gameObject.activeSelf);
        Assert.False(levelSelection.levelButtons[1].enabled);
        Assert.True(levelSelection.levelButtons[1].transform.GetChild(0).gameObject.activeSelf);

        string shown = Play.More("click LoadLevel 3");
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
        Assert.Contains("scene: Gun Selection", shown);
        Assert.IsType<GunSelection>(Scenes.Script);
    }

    [Fact]
    public void GunShopSellsForEnoughCashAndShowsInsufficientCashOtherwise()
    {
        Play.Run();
        PlayerPrefs.SetInt("TotalEarning", 300);
        // 300 cash less 250 leaves the 50 asserted below.
        Play.More("click LoadLevel 1", "click BuyBtn 3", "click BuyYesBtn");
        GunSelection shop = (GunSelection)Scenes.Script;
        Assert.Equal(50, PlayerPrefs.GetInt("TotalEarning"));
        Assert.Equal(1, PlayerPrefs.GetInt("UnlockedWeapon3"));
        Assert.Equal(3, PlayerPrefs.GetInt("Weapon"));
        Assert.False(shop.buyButtons[1].activeSelf);
        Assert.Equal("50", shop.Earning.text);

        // 50 is now too little, so this buy shows the dialog and keeps cash and locks as they
        // were.
        Play.More("click BuyBtn 2", "click BuyYesBtn");
        Assert.True(shop.insufficientCashDialog.activeSelf);
        Assert.Equal(50, PlayerPrefs.GetInt("TotalEarning"));
        Assert.Equal(0, PlayerPrefs.GetInt("UnlockedWeapon2"));
        Assert.True(shop.buyButtons[0].activeSelf);
    }
}
