using UnityEngine;

/// <summary>
/// 加速倒计时和加速广告
/// </summary>
public class MotherMgr : Singleton<MotherMgr>
{
    // 是否显示加速倒计时
    private bool m_isShowBoostCountdown;

    public void ShowBoostCountdown()
    {
        m_isShowBoostCountdown = true;
    }

    public void RefreshBoostCountdown()
    {
        if (m_isShowBoostCountdown)
        {
            Debug.Log($"Boost countdown: {(FactoryMgr.Instance.BoostOpen ? "on" : "off")}");
        }
    }

    public void HideBoostCountdown()
    {
        m_isShowBoostCountdown = false;
    }

    // 没有加速时可以看广告加速
    public bool CanPlayBoostAD()
    {
        return !FactoryMgr.Instance.BoostOpen && LorraVia.AdManager.Instance.IsRewardADReady();
    }
}
