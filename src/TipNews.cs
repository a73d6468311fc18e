/// <summary>
/// m_Update is empty, so news is never spawned on a timer. The count changes only through
/// ChangeShowCount.
/// </summary>
public class TipNews : TipGroup {
    private float curTime;
    private float spawnTime;

    public override void Init() {
        base.Init();
    }

    public override void InitDic() {
        base.InitDic();
    }

    public override void m_Update() {
    }

    public override void ChangeShowCount(int count) {
        curShowCount += count;
    }
}
