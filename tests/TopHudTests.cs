using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TopHudTests
{
    [Fact]
    public void SpinPaysARowAndRunsTheBoost()
    {
        Game.Start();
        GameObject spin = Hud.Go("TopPanel").transform.Find("BtnSpin").gameObject;
        EngineLoop.Step(10);
        Assert.True(spin.activeSelf);
        double gold = CurrencyMgr.Instance.Gold, diamond = CurrencyMgr.Instance.Diamond;
        Hud.Click("TopPanel/BtnSpin");
        GameObject.Find("GameMain/PopShareSoundTip/BtnWatch").GetComponent<Button>().onClick.Invoke();
        string log = Hud.Log(() => EngineLoop.Step(60));
        Assert.Contains(CurrencyMgr.Instance.Gold - gold + CurrencyMgr.Instance.Diamond - diamond, RefBase.LoadTable<RefSpin>().Select(row => (double)((RefSpin)row).Value));
        // While the boost runs no other spin can be started.
        Assert.False(spin.activeSelf);
        Assert.Contains($"Boost countdown: {FactoryMgr.Instance.GetBoostTime()}s", log);
        log = Hud.Log(() => EngineLoop.Step(FactoryMgr.Instance.GetBoostTime() * 60));
        Assert.Contains("Boost countdown: 1s", log);
        Assert.True(spin.activeSelf);
        CurrencyMgr.Instance.Gold = gold;
        CurrencyMgr.Instance.Diamond = diamond;
    }
}
