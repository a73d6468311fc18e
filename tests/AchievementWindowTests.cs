using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementWindowTests
{
    private const string Win = "GameMain/AchievementWindow/";

    private static Text TextAt(string path) => GameObject.Find(Win + path).GetComponent<Text>();

    [Fact]
    public void PopupListsAchievementsShowsMilestoneOnceAndCloses()
    {
        Game.Start();
        // An open window that also holds a list must not be taken for this one's.
        PopupManager.Popup(EWindow.UPGRADE, true);
        PopupManager.Popup(EWindow.ACHIEVEMENT, true);
        EngineLoop.Step(30);
        Assert.Empty(GameObject.Find(Win + "SR/Content").GetComponentsInChildren<AchievementView>(false));
        EngineLoop.Step(30);
        AchievementView[] cells = GameObject.Find(Win + "SR/Content").GetComponentsInChildren<AchievementView>(false);
        Assert.Equal(3, cells.Length);
        Assert.Equal("Make 50 products", cells[1].transform.Find("txtDesc").GetComponent<Text>().text);
        Assert.Equal("0/50", cells[1].transform.Find("txtFill").GetComponent<Text>().text);

        AchievementWindow.Instance.ShowComplete(FactoryType.Ground, 1001f);
        Assert.True(GameObject.Find(Win + "CompletePanel").activeSelf);
        Assert.Equal("Candy Factory reached a profit of 1001! The 50% bonus gives 1501.", TextAt("CompletePanel/txtTip").text);
        TextAt("CompletePanel/txtTip").text = "";
        AchievementWindow.Instance.ShowComplete(FactoryType.Ground, 5000f);
        Assert.Equal("", TextAt("CompletePanel/txtTip").text);

        GameObject.Find(Win + "btnClose").GetComponent<Button>().onClick.Invoke();
        Assert.False(AchievementWindow.Instance.IsOpen);
        UpgradeWindow.Instance.Close();
    }

    [Fact]
    public void ReachedAchievementCanBeCompletedOnce()
    {
        Game.Start();
        AchievementData data = RefAchievement.GetAchievementDataList()[0];
        data.CurValue = 4;
        Assert.Equal(0.4f, data.GetProgress(), 3);
        Assert.False(data.CanComplete());
        data.CurValue = 12;
        Assert.Equal(1f, data.GetProgress());

        PopupManager.Popup(EWindow.ACHIEVEMENT, true);
        EngineLoop.Step(60);
        Transform cell = GameObject.Find(Win + "SR/Content").GetComponentsInChildren<AchievementView>(false)[0].transform;
        Assert.True(cell.Find("btnComplete").gameObject.activeSelf);
        cell.Find("btnComplete").GetComponent<Button>().onClick.Invoke();
        Assert.Equal(AchievementState.Complete, data.State);
        Assert.False(data.CanComplete());
        Assert.False(cell.Find("btnComplete").gameObject.activeSelf);
        Assert.True(cell.Find("imgComplete").gameObject.activeSelf);

        AchievementWindow.Instance.Close();
        data.CurValue = 0;
        data.State = AchievementState.Doing;
    }
}
