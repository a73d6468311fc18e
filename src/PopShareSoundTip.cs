using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The spin popup: its button plays the rewarded ad, whose reward draws one spin row by its
/// probability, pays it into the wallet and opens the boost.
/// </summary>
public class PopShareSoundTip : BaseWindowWrapper<PopShareSoundTip>
{
    private Button btnWatch;

    protected override void InitCtrl()
    {
        btnWatch = GetComp<Button>("BtnWatch");
        btnWatch.onClick.AddListener(OnBtnWatchClick);
    }

    private void OnBtnWatchClick()
    {
        LorraVia.AdManager.Instance.ShowRewardAD("Spin", OnSpinReward);
        Close();
    }

    private void OnSpinReward()
    {
        RefSpin[] rows = RefBase.LoadTable<RefSpin>().Cast<RefSpin>().ToArray();
        int roll = Random.Range(0, rows.Sum(row => row.Probability));
        RefSpin spin = rows.First(row => (roll -= row.Probability) < 0);
        if (spin.RewardType == RewardType.Diamond)
            CurrencyMgr.Instance.AddDiamond(spin.Value);
        else
            CurrencyMgr.Instance.AddCoin(spin.Value);
        MsgManager.Instance.SendMsg("OnOpenBoost");
    }
}
