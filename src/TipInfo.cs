[System.Serializable]
public partial class TipInfo {
    public TipType tipType;

    /// <summary>
    /// False while the tip is shown: Use takes it, Recycle gives it back.
    /// </summary>
    public bool canUse;

    public void Init(TipType _type) {
        tipType = _type;
        canUse = true;
    }

    public virtual void Use() {
        canUse = false;
    }

    public virtual void Recycle() {
        canUse = true;
    }

    public virtual void m_Update() {
    }

    //奖励数量文本
    public string InitRewardCountText() {
        TipGiftInfo giftInfo = this as TipGiftInfo;
        return giftInfo != null ? giftInfo.GetRewardCount().ToString() : string.Empty;
    }

    public virtual string GetIconStr(bool isBtnIcon = true, int _factoryID = 0) {
        return FunctionCall.GetIconNameStr(InitRewardCountText(), isBtnIcon);
    }
}
