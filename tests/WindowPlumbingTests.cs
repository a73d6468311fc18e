using System.Linq;
using CircularScrollView;
using UnityEngine;
using Xunit;

public class WindowPlumbingTests
{
    private class PlumbingWindow : BaseWindowWrapper<PlumbingWindow>
    {
    }

    [Fact]
    public void InstanceIsAddedToGameMainOnceAndAgainAfterDestroy()
    {
        Game.Start();
        PlumbingWindow first = PlumbingWindow.Instance;
        Assert.Same(GameMain.Instance.gameObject, first.gameObject);
        Assert.Same(first, PlumbingWindow.Instance);
        Assert.Single(GameMain.Instance.GetComponentsInChildren<PlumbingWindow>(true));

        Object.Destroy(first);
        EngineLoop.Step();
        PlumbingWindow second = PlumbingWindow.Instance;
        Assert.NotSame(first, second);
        Assert.Single(GameMain.Instance.GetComponentsInChildren<PlumbingWindow>(true));
    }

    [Fact]
    public void AnOpenWindowShowsItsMaskBehindIt()
    {
        Game.Start();
        Transform main = GameMain.Instance.transform;
        Hud.Click("BottomPanel/BtnAchievement");
        int masks = main.GetComponentsInChildren<Transform>(true).Count(t => t.name == "Mask");
        // Opened again while open: still one mask, in front of the window's layout.
        Hud.Click("BottomPanel/BtnAchievement");
        Assert.Equal(masks, main.GetComponentsInChildren<Transform>(true).Count(t => t.name == "Mask"));
        Assert.Equal(new[] { "Mask", "AchievementWindow" }, new[] { main.GetChild(0).name, main.GetChild(1).name });
        GameObject mask = main.GetChild(0).gameObject;
        Assert.True(mask.activeSelf);
        EngineLoop.Step(60);
        GameObject.Find("GameMain/AchievementWindow/btnClose").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.False(mask.activeSelf);
    }

    [Fact]
    public void SetActiveSkipsNullAndFollowsTheFlag()
    {
        GameObject go = new GameObject("Toggled");
        UIUtils.SetActive(go, false);
        Assert.False(go.activeSelf);
        UIUtils.SetActive(go, true);
        Assert.True(go.activeSelf);
        UIUtils.SetActive(null, true);
        Object.Destroy(go);
    }
}
