[System.Serializable]
public partial class TipInfo {
    public TipType tipType;

    public bool canUse;

    public void Init(TipType _type) {
        tipType = _type;
    }

    public virtual void Use() {
    }

    public virtual void Recycle() {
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
