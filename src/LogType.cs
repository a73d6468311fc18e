/// <summary>
/// Log event names; UBCCService.ubigLog prints the member name as given.
/// </summary>
public enum LogType
{
	floor_profitx_unlocked,
	floor_profitx_x_unlock_w_cash,
	floor_profitx_x_unlock_w_ad,
	floor_profitx_unlock_w_cash,
	floor_profitx_unlock_w_ad,
	floor_profitx_up_w_cash,
	floor_profitx_up_w_ad
}
