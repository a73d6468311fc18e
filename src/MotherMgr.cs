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

    // 上次显示的加速剩余秒数
    private int m_boostLeft = -1;

    /// <summary>
    /// Shows the whole seconds left of the running boost each time they change, and "off" once it ends.
    /// </summary>
    public void RefreshBoostCountdown()
    {
        int left = FactoryMgr.Instance.BoostOpen ? (int)Mathf.Ceil(FactoryMgr.ConfirmTime - Time.time) : 0;
        if (m_isShowBoostCountdown && left != m_boostLeft)
        {
            Debug.Log(left > 0 ? $"Boost countdown: {left}s" : "Boost countdown: off");
        }
        m_boostLeft = left;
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
