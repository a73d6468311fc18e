/// <summary>
/// Every spawnTime ticks the shown news is recycled and a random one from the news table shows,
/// taking the show slot again.
/// </summary>
public class TipNews : TipGroup {
    private float curTime;
    private float spawnTime;

    public override void Init() {
        base.Init();
    }

    public override void InitDic() {
        base.InitDic();

        // 300 ticks between news.
        spawnTime = 60 * 5f;

        foreach (RefTipNews refTipNews in RefBase.LoadTable<RefTipNews>()) {
            TipNewsInfo info = new TipNewsInfo();
            info.Init(this, TipType.News, refTipNews);
            infoList.Add(info);
        }
    }

    public override void m_Update() {
        if (curTime >= spawnTime) {
            curTime = 0f;
            infoList.Find(x => !x.canUse)?.Recycle();
            if (curShowCount < maxShowCount && infoList.Count > 0) {
                ChangeShowCount(1);
                infoList[UnityEngine.Random.Range(0, infoList.Count)].Use();
            }
        }
        else
            curTime += 1f;
    }

    public override void ChangeShowCount(int count) {
        curShowCount += count;
    }
}
