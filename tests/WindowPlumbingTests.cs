/*
 * Opening the achievement window a second time while it is open adds no mask. The mask sits first
 * under GameMain with the window right after it, and closing the window hides the mask.
 */
using System.Linq;
using CircularScrollView;
using UnityEngine;
using Xunit;

public class WindowPlumbingTests
{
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
        // The close button is pressed only after 60 frames have run.
        GameObject.Find("GameMain/AchievementWindow/btnClose").GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
        Assert.False(mask.activeSelf);
    }
}
