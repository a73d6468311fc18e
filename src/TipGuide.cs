[System.Serializable]
public partial class TipGuide : TipGroup {
    private float curRandomTime;
    private float randomTime;

    public override void InitDic() {
        base.InitDic();

        // 300 ticks between guides. curRandomTime starts at 0.
        randomTime = 60 * 5f;
    }

    public override void m_Update() {
        if (DataMgr.globalData.canSpawnTipGuide) {
            // The timer pauses while a guide is showing. TipGuideInfo.Recycle lowers the count
            // again.
            if (curShowCount < maxShowCount) {
                if (curRandomTime >= randomTime) {
                    curRandomTime = 0f;
                    ShowGuide();
                }
                else
                    curRandomTime += 1f;
            }
        }
    }

    public override void ChangeShowCount(int count) {
        curShowCount += count;
    }
}
