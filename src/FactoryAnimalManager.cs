using System.Collections.Generic;
using System.Linq;
using Common;
using SampleView;

/// <summary>
/// Puts the animals of the floors on screen: each animal gets a DogItemView on a free point of its
/// floor's facilities, and the view of an animal that left its floor is cleared.
/// </summary>
public class FactoryAnimalManager : Singleton<FactoryAnimalManager>
{
    private readonly Dictionary<FloorInfo, Dictionary<DogItemInfo, DogItemView>> m_DogViews = new Dictionary<FloorInfo, Dictionary<DogItemInfo, DogItemView>>();

    public void UpdateAnimal(FloorInfo floorInfo)
    {
        if (!m_DogViews.TryGetValue(floorInfo, out Dictionary<DogItemInfo, DogItemView> views))
        {
            views = new Dictionary<DogItemInfo, DogItemView>();
            m_DogViews.Add(floorInfo, views);
        }
        // A paid animal sends its countdown ring off to the factory (the ring goes back to the pool when
        // its move ends) and, while its factory is on screen, shows what it earned where it sat.
        foreach (DogItemInfo item in views.Keys.Where(x => !floorInfo.ProductInfoList.Contains(x)).ToList())
        {
            views[item].SendMoney(floorInfo.FactoryInfo.Factory.transform);
            views[item].ClearData();
            if (item.Gain > 0 && floorInfo.FactoryInfo.Factory.gameObject.activeInHierarchy)
                views[item].ShowEarn(item.Gain);
            views.Remove(item);
        }

        // Only the floors of the factory on screen have views.
        FactoryView factoryView = FactoryViewMgr.Instance.GetFactoryView();
        if (factoryView == null || factoryView.FactoryID != floorInfo.FactoryInfo.FactoryID)
            return;
        FloorView floorView = factoryView.FloorView[floorInfo.GetFloorIndex()];
        foreach (DogItemInfo item in floorInfo.ProductInfoList)
        {
            if (!views.TryGetValue(item, out DogItemView view))
            {
                DogPoint dogPoint = floorView.FacilityViewList.Select(x => x.CheckCanSetDog()).FirstOrDefault(x => x != null);
                if (dogPoint == null)
                    continue;
                view = new DogItemView(ObjectPoolManager.Instance.PopPooledObject((int)PrefabType.Dog));
                view.ItemGO.SetActive(true);
                view.SetData(item, dogPoint, FactoryViewMgr.Instance.GetPath(), dogPoint.GetFacility(), floorView);
                if (floorInfo.RefFloor.FactoryType == FactoryType.Pool)
                    view.SwitchSwimmingState(DogItemView.SwimmingPoolState.Idle);
                dogPoint.GetFacility().PlayAnim(true);
                views.Add(item, view);
            }
            view.RefreshCutDown(item.Progress, item.MaxProgress);
            view.m_Update();
        }
    }
}
