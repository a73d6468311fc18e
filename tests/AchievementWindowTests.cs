/*
 * Drives the running game through the achievement window and checks what the player sees. The
 * first test pushes the current factory's coins toward a milestone, waits for the popup, checks
 * its tip, the three-cell list and closing, then replaces the WorldMoneyMgr and checks that the
 * popup stays away. The second test lets products count until the first achievement can be
 * completed, then checks the fill text, the 100-coin payout, the saved state and that a second
 * click pays nothing. Both tests put back the coins and achievement state they change, because the
 * game state is shared with other tests.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AchievementWindowTests
{
    /// <summary>
    /// TextAt prepends this prefix, so TextAt("CompletePanel/txtTip") looks up
    /// "GameMain/AchievementWindow/CompletePanel/txtTip".
    /// </summary>
    private const string Win = "GameMain/AchievementWindow/";

    private static Text TextAt(string path) => GameObject.Find(Win + path).GetComponent<Text>();

    [Fact]
    public void MilestonePopsUpOnceWithListAndCloses()
    {
        Game.Start();
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        double coin = factory.Coin;
        // Another test's coins may have popped the milestone up already.
        if (AchievementWindow.Instance.IsOpen) AchievementWindow.Instance.Close();
        // An open window that also holds a list must not be taken for this one's.
        PopupManager.Popup(EWindow.UPGRADE, true);
        // Clearing the Ground entry of isHasCompleteOpen re-arms the milestone, and 999 coins
        // leaves it one coin short, so the animals' next payment crosses it.
        DataManager2020Mgr.Instance.WorldMoneyMgr.isHasCompleteOpen[(int)FactoryType.Ground] = false;
        factory.Coin = 999;
        // This waits at most 900 single frames and stops on the frame the window opens; if it
        // never opens, the loop just ends and the assertions below fail.
        for (int i = 0; i < 900 && !AchievementWindow.Instance.IsOpen; i++) EngineLoop.Step(1);
        GameObject panel = GameObject.Find(Win + "CompletePanel");
        // Only the start of the tip is compared, because the profit figure follows it.
        Assert.StartsWith("Candy Factory reached a profit of ", TextAt("CompletePanel/txtTip").text);
        GameObject.Find(Win + "CompletePanel/btnOK").GetComponent<Button>().onClick.Invoke();
        // OK hides only the milestone panel; the window itself stays open until btnClose is
        // clicked below.
        Assert.False(panel.activeSelf);
        // The list fills a moment later, with the progress at that moment (animals keep paying).
        AchievementData second = RefAchievement.GetAchievementDataList()[1];
        // The value is read before the 60 frames in which the list fills. Products keep counting
        // during that time, so the shown count must lie between this value and the value after the
        // wait.
        int before = second.CurValue;
        EngineLoop.Step(60);
        // Passing false collects only the active cells, and exactly three are expected.
        AchievementView[] cells = GameObject.Find(Win + "SR/Content").GetComponentsInChildren<AchievementView>(false);
        Assert.Equal(3, cells.Length);
        Assert.Equal("Make 50 products", cells[1].transform.Find("txtDesc").GetComponent<Text>().text);
        // The fill text has the form "current/target", so fill[1] is the target and fill[0] is the
        // count shown when the list filled.
        string[] fill = cells[1].transform.Find("txtFill").GetComponent<Text>().text.Split('/');
        Assert.Equal("50", fill[1]);
        Assert.InRange(int.Parse(fill[0]), before, second.CurValue);

        GameObject.Find(Win + "btnClose").GetComponent<Button>().onClick.Invoke();
        Assert.False(AchievementWindow.Instance.IsOpen);

        // After a restart (the shown flags read back), past 1000 again nothing pops up; opened by its
        // button, the window shows no milestone, and closed before its list fills it throws nothing.
        DataManager2020Mgr.Instance.WorldMoneyMgr = new WorldMoneyMgr();
        factory.Coin = 999;
        EngineLoop.Step(60);
        Assert.False(AchievementWindow.Instance.IsOpen);
        // This closes the upgrade window opened at the start, so that the button below opens the
        // achievement window.
        UpgradeWindow.Instance.Close();
        GameObject.Find("UIMAIN/BottomPanel/BtnAchievement").GetComponent<Button>().onClick.Invoke();
        Assert.False(panel.activeSelf);
        // Hud.Log gathers what is logged during the action. Closing the window before its 60-frame
        // fill has run must not log anything containing "Exception".
        Assert.DoesNotContain("Exception", Hud.Log(() =>
        {
            GameObject.Find(Win + "btnClose").GetComponent<Button>().onClick.Invoke();
            EngineLoop.Step(60);
        }));
        factory.Coin = coin;
    }

    [Fact]
    public void ProductsMadeCompleteTheFirstAchievementOnceAndPay()
    {
        Game.Start();
        AchievementData first = RefAchievement.GetAchievementDataList()[0];
        // Resetting the count and state lets the first achievement start again from zero, whatever
        // earlier tests left behind.
        first.CurValue = 0;
        first.State = AchievementState.Doing;
        // This steps 60 frames at a time, up to 30 times, until CanComplete holds. The extra 120
        // frames then show that CurValue stops at 10 and does not run past the target.
        for (int i = 0; i < 30 && !first.CanComplete(); i++) EngineLoop.Step(60);
        EngineLoop.Step(120);
        Assert.Equal(10, first.CurValue);
        Assert.Equal(Vector3.one, GameObject.Find("UIMAIN/BottomPanel/BtnAchievement/AchTip").transform.localScale);

        GameObject.Find("UIMAIN/BottomPanel/BtnAchievement").GetComponent<Button>().onClick.Invoke();
        EngineLoop.Step(60);
        Transform cell = GameObject.Find(Win + "SR/Content").GetComponentsInChildren<AchievementView>(false)[0].transform;
        Assert.Equal("10/10", cell.Find("txtFill").GetComponent<Text>().text);
        FactoryInfo factory = FactoryMgr.Instance.GetCurrentFactory();
        double coin = factory.Coin;
        Button complete = cell.Find("btnComplete").GetComponent<Button>();
        complete.onClick.Invoke();
        Assert.Equal(coin + 100, factory.Coin);
        // The completed state is saved as an int under the key "AchievementState_1".
        Assert.Equal((int)AchievementState.Complete, PlayerPrefs.GetInt("AchievementState_1"));
        Assert.False(complete.gameObject.activeSelf);
        // A second click pays nothing.
        complete.onClick.Invoke();
        Assert.Equal(coin + 100, factory.Coin);

        AchievementWindow.Instance.Close();
        factory.Coin = coin;
        first.CurValue = 0;
        first.State = AchievementState.Doing;
    }
}
