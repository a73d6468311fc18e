/*
 * Singleton for moving between worlds through FactoryMgr: CurrWorld looks up the current RefWorld,
 * PreWorld changes factory, moves the map view and sends EventWorldChange, and NextWorld leaves
 * all to FactoryMgr.EnterNextWorld.
 */
using DG.Tweening;

/// <summary>
/// 世界管理: the current world and moving between worlds.
/// </summary>
public class WorldManager : Singleton<WorldManager>
{
    // 进入世界的移动时间和曲线
    public float enterDur = 1f;

    public Ease enterCurve = Ease.Linear;

    public RefWorld CurrWorld => RefWorld.GetRef(FactoryMgr.Instance.CurWorldID);

    public void PreWorld()
    {
        // The factory ID is set first, so the view move and the world change message both come
        // after it.
        FactoryMgr.Instance.CurFactoryID = FactoryMgr.Instance.GetNextFactoryID(false);
        SampleView.FactoryView.Instance.ToNextMap(false);
        MsgManager.Instance.SendMsg((int) EventEnum.EventWorldChange);
    }

    public void NextWorld()
    {
        FactoryMgr.Instance.EnterNextWorld();
    }

    public int GetWorldIdByFloorId(int floorId)
    {
        return FactoryMgr.Instance.GetWorldID(FloorManager.Instance.GetFloorList()[floorId].Factory);
    }
}
