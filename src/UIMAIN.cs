using UnityEngine;

/// <summary>
/// The main HUD.
/// </summary>
public class UIMAIN : SingletonMonoBehavior<UIMAIN>
{
	/// 刷新金币显示
	public static void OnCoinRefresh(float _coin, bool _isFly)
	{
		MsgManager.Instance.SendMsg(EventEnum.EventFactoryCoinChange, _coin, _isFly);
	}

	/// 刷新按钮显示
	public void CheckButtonVisual()
	{
		MsgManager.Instance.SendMsg(EventEnum.EventWorldChange);
	}
}
