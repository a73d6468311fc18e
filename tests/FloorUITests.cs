/*
 * Drives the second floor's row through each floor state and checks that its fills, cost and level
 * texts, upgrade button and stars follow the FloorInfo behind it. Because every test shares the
 * one game run from Game.Start, the end puts back the coins, the prestige and a fresh floor state.
 * A last step builds a row from a copy without stars.
 */
using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class FloorUITests
{
    [Fact]
    public void RowFollowsFloorStateLevelAndStars()
    {
        Game.Start();
        FactoryView view = FactoryViewMgr.Instance.GetFactoryView();
        FloorView floor = view.FloorView[1];
        FloorInfo info = floor.FloorInfo;
        Transform row = floor.transform.Find("FloorUI");
        Image fillBG = row.Find("fillBG").GetComponent<Image>();
        Image imgFill = row.Find("imgFill").GetComponent<Image>();
        Text txtCost = row.Find("txtCost").GetComponent<Text>();
        Text txtLevel = row.Find("txtLevel").GetComponent<Text>();
        GameObject btnUpgrade = row.Find("btnUpgrade").gameObject;

        // Locked: empty fills, no texts.
        view.UpdateFactoryView();
        // The view keeps its state as an int, so the enum is cast to compare.
        Assert.Equal((int)PortalUnlockInfo.Locked, floor.FloorState);
        Assert.Equal(0, fillBG.fillAmount);
        Assert.Equal(0, imgFill.fillAmount);
        Assert.Equal("", txtCost.text);
        Assert.Equal("", txtLevel.text);

        // The reset button unlocks a locked floor: empty fills with its cost and level.
        double gold = DataManager.Instance.Coin;
        // Coins set to exactly the unlock cost, the least the reset button must accept.
        DataManager.Instance.Coin = info.GetUnlockCost();
        row.Find("btnReset").GetComponent<Button>().onClick.Invoke();
        Assert.Equal(FloorState.Unlocking, info.State);
        Assert.Equal(0, imgFill.fillAmount);
        Assert.Equal(info.GetUpgradeCost().ToCoinsFormat(1), txtCost.text);
        Assert.Equal("Lv.0", txtLevel.text);

        // Unlocked when the countdown ends: full fills; at the top level the upgrade button goes and no cost shows.
        info.UnlockTime -= 100;
        EngineLoop.Step(1);
        Assert.Equal(1, fillBG.fillAmount);
        Assert.Equal(1, imgFill.fillAmount);
        Assert.Equal("Lv.1", txtLevel.text);
        Assert.True(btnUpgrade.activeSelf);
        // One coin short of the upgrade cost must leave the row at Lv.1.
        DataManager.Instance.Coin = info.GetUpgradeCost() - 1;
        btnUpgrade.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Lv.1", txtLevel.text);
        DataManager.Instance.Coin = info.GetUpgradeCost();
        btnUpgrade.GetComponent<Button>().onClick.Invoke();
        Assert.Equal("Lv.2", txtLevel.text);
        // Three more paid upgrades take the level from 2 to 5.
        for (int i = 0; i < 3; i++)
        {
            DataManager.Instance.Coin = info.GetUpgradeCost();
            btnUpgrade.GetComponent<Button>().onClick.Invoke();
        }
        Assert.Equal(("Lv.5", "", false), (txtLevel.text, txtCost.text, btnUpgrade.activeSelf));

        // Stars repeat in groups of five: two prestiges show the second of each group.
        info.PrestigeUpgrade();
        info.PrestigeUpgrade();
        Transform stars = row.Find("Stars");
        for (int i = 0; i < stars.childCount; i++)
            Assert.Equal(i == 1 || i == 6, stars.GetChild(i).gameObject.activeSelf);

        // The floor is reset so other tests see it locked.
        DataManager.Instance.Coin = gold;
        info.PrestigeLv = 0;
        info.Init();
        MsgManager.Instance.SendMsg("OnUpgradeRefresh");
        view.UpdateFactoryView();

        // A row without stars takes them from the template.
        GameObject bare = Object.Instantiate(row.gameObject);
        Object.Destroy(bare.transform.Find("Stars").gameObject);
        // Destroy takes effect at the end of the frame, so the step is needed before SetData looks
        // for the stars.
        EngineLoop.Step(1);
        new FloorUI(bare).SetData(floor);
        Assert.Equal(10, bare.transform.Find("Stars").childCount);
        Object.Destroy(bare);
    }
}
