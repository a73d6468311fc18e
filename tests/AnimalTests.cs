using System.Reflection;
using Common;
using PathCreation;
using SampleView;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class AnimalTests
{
    private static DogItemView MakeDog(InItemType type, DogPoint point, FacilityView facility, PathCreator path)
    {
        DogItemView view = new DogItemView(ObjectPoolManager.Instance.PopPooledObject((int)PrefabType.Dog));
        view.ItemGO.SetActive(true);
        view.SetData(new DogItemInfo { InItemType = type }, point, path, facility, null);
        return view;
    }

    private static void Walk(DogItemView view, int frames)
    {
        for (int i = 0; i < frames; i++)
        {
            EngineLoop.Step(1);
            view.m_Update();
        }
    }

    [Fact]
    public void AnimalsTakeFreePointsWalkSitAndSwim()
    {
        Game.Start();
        GameObject floor = Object.Instantiate(Resources.Load<GameObject>("Prefabs/Floor"));
        Transform facilityTR = floor.transform.Find("Facility");
        facilityTR.GetChild(0).position = new Vector3(3, 0, 0);
        facilityTR.GetChild(0).rotation = Quaternion.Euler(0, 90, 0);
        FacilityView facility = new FacilityView(facilityTR.gameObject);
        Animator facilityAnim = facilityTR.GetComponent<Animator>();
        PathCreator path = new GameObject("DogPath").AddComponent<PathCreator>();
        new GameObject("Start").transform.SetParent(path.transform);
        new GameObject("End").transform.SetParent(path.transform);
        path.transform.GetChild(1).position = new Vector3(1, 0, 0);

        facility.PlayAnim(true);
        Assert.False(facilityAnim.GetBool("Play"));
        DogPoint first = facility.CheckCanSetDog();
        Assert.Same(facilityTR.GetChild(0).gameObject, first.ItemGO);

        // Ground: walks the one-unit path in a second, turns to the point and sits.
        DogItemView dog = MakeDog(InItemType.Ground, first, facility, path);
        Assert.True(first.IsUsing);
        Assert.Same(facilityTR.GetChild(1).gameObject, facility.CheckCanSetDog().ItemGO);
        facility.PlayAnim(true);
        Assert.True(facilityAnim.GetBool("Play"));
        Walk(dog, 30);
        Assert.InRange(dog.ItemGO.transform.position.x, 1f, 2f);
        Walk(dog, 70);
        Assert.Equal(new Vector3(3, 0, 0), dog.ItemGO.transform.position);
        Assert.Equal(first.ItemGO.transform.rotation, dog.ItemGO.transform.rotation);
        Animator anim = dog.ItemGO.GetComponent<Animator>();
        Assert.True(anim.GetBool("Sit"));
        Assert.False(anim.GetBool("LieDown"));

        // Countdown and earn pop-up over the point.
        dog.RefreshCutDown(1, 4);
        CutDownProxy ring = (CutDownProxy)typeof(DogItemView).GetField("cutDown", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dog);
        Image fill = ring.ItemGO.transform.Find("imgFill").GetComponent<Image>();
        Assert.InRange(fill.fillAmount, 0.25f, 0.26f);
        Walk(dog, 60);
        Assert.InRange(fill.fillAmount, 0.49f, 0.51f);
        dog.ShowEarn(1500);
        GameObject earn = first.ItemGO.transform.GetChild(0).gameObject;
        Assert.True(earn.activeSelf);
        Assert.Equal("+1.5K", earn.GetComponentInChildren<TMPro.TextMeshPro>().text);
        EngineLoop.Step(61);
        // Released: the game's own animals may have taken it from the pool since.
        Assert.False(earn.activeSelf && earn.transform.parent == first.ItemGO.transform);

        // Sit facility: lies down. All points used: none left.
        DogPoint second = facility.CheckCanSetDog();
        DogItemView pool = MakeDog(InItemType.FacilitySit, second, facility, path);
        Assert.Null(facility.CheckCanSetDog());
        Walk(pool, 100);
        Assert.True(pool.ItemGO.GetComponent<Animator>().GetBool("LieDown"));

        // Pool: idles 2 to 6 seconds, moves, idles again on arrival.
        pool.SwitchSwimmingState(DogItemView.SwimmingPoolState.Idle);
        Walk(pool, 119);
        Assert.Equal(DogItemView.SwimmingPoolState.Idle, pool.SwimmingState);
        int frames = 0;
        while (pool.SwimmingState == DogItemView.SwimmingPoolState.Idle && frames++ < 300)
            Walk(pool, 1);
        Assert.Equal(DogItemView.SwimmingPoolState.Move, pool.SwimmingState);
        frames = 0;
        while (pool.SwimmingState == DogItemView.SwimmingPoolState.Move && frames++ < 300)
            Walk(pool, 1);
        Assert.Equal(DogItemView.SwimmingPoolState.Idle, pool.SwimmingState);

        // Paid as FactoryAnimalManager does: the ring flies off shrinking and is released when its move
        // ends. ClearData frees the point once; the second call does nothing.
        dog.SendMoney(floor.transform);
        dog.ClearData();
        Assert.False(first.IsUsing);
        Assert.False(dog.ItemGO.activeSelf);
        EngineLoop.Step(15);
        Assert.True(fill.gameObject.activeInHierarchy);
        Assert.InRange(ring.ItemGO.transform.localScale.x, 0.1f, 0.9f);
        EngineLoop.Step(15);
        Assert.False(fill.gameObject.activeInHierarchy);
        first.SetUse(true);
        dog.ClearData();
        Assert.True(first.IsUsing);
        facility.PlayAnim(false);
        Assert.False(facilityAnim.GetBool("Play"));

        pool.ClearData();
        Object.Destroy(floor);
        Object.Destroy(path.gameObject);
        EngineLoop.Step(1);
    }
}
