using SampleView;
using UnityEngine;

/// <summary>
/// The map of a factory view: its floors and sorting order; a boost that is over leaves the portal.
/// </summary>
public class MapView2 : MonoBehaviour
{
	public int SortingOrder;

	public FloorView[] FloorViews()
	{
		return GetComponentsInChildren<FloorView>(true);
	}

	public void OnBoostOver()
	{
		Singleton<FactoryMgr>.Instance.InPortal = false;
	}
}
