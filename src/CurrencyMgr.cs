/*
 * Keeps the gold and diamond balances as doubles, loads them from PlayerPrefs in Init and,
 * whenever a property is set, saves the new value and sends it through MsgManager. The Add and
 * Minus helpers go through those setters, so each change is both saved and announced. Init writes
 * the fields directly, so loading sends no messages.
 */
using UnityEngine;

public class CurrencyMgr : Singleton<CurrencyMgr> {

    #region 生命周期管理
    // 构造函数
    public CurrencyMgr() { }

    private const string GOLD = "Gold";
    private double m_gold = 0;

    public double Gold {
        get => m_gold;
        set {
            m_gold = value;
            // The double is cast to float before saving, so the stored value is float-precise, and
            // Init reads that float back into the double.
            PlayerPrefs.SetFloat(GOLD, (float)m_gold);
            // Sent under each key that the gold listeners register (floor rows, top panel, upgrades).
            foreach (object key in new object[] { MoneyMsgDefine.GoldChange, "Msg/GoldChange", (int)EventEnum.EventGoldenChange })
                MsgManager.Instance.SendMsg(key, value);
        }
    }

    private const string DIAMOND_KEY = "Diamond";
    private double m_diamond = 0;
    public double Diamond {
        get => m_diamond;
        set {
            m_diamond = value;
            PlayerPrefs.SetFloat(DIAMOND_KEY, (float)m_diamond);
            // Diamonds are announced under two keys, the MoneyMsgDefine one and the EventEnum
            // integer.
            foreach (object key in new object[] { MoneyMsgDefine.DiamondChange, (int)EventEnum.EventDiamondChange })
                MsgManager.Instance.SendMsg(key, value);
        }
    }

    public void Init() {
        Clear();

        m_gold = PlayerPrefs.GetFloat(GOLD);
        m_diamond = PlayerPrefs.GetFloat(DIAMOND_KEY);
    }

    public void Clear() {

    }

    public void InitMsg() {

    }

    public void ClearMsg() {

    }
    #endregion

    #region 公共方法
    public void AddCoin(double value) {
        Gold += value;
    }

    public void MinusCoin(double value) {
        Gold -= value;
    }

    public void AddDiamond(double value) {
        Diamond += value;
    }



    public void MinusDiamond(double value) {
        Diamond -= value;
    }


    #endregion
}
