using System.Linq;
using Common;
using SampleView;
using UnityEngine;
using Xunit;

public class AnimalTests
{
    [Fact]
    public void TheFloorsAnimalsWalkInSitAtAFreePointAndShowWhatTheyEarned()
    {
        Game.Start();
        Transform floors = FactoryViewMgr.Instance.GetFactoryView().transform;
        Transform[] points = floors.GetComponentsInChildren<PathPoint>(true).Select(p => p.transform).ToArray();
        Transform At(GameObject dog) => points.FirstOrDefault(p => p.position == dog.transform.position);

        // No animal on the conveyors, as at a start; the next one comes in at the path's start.
        foreach (FloorInfo floor in FactoryMgr.Instance.FactoryDic.Values.SelectMany(factory => factory.FloorInfoList))
        {
            floor.ProductInfoList.Clear();
            FactoryAnimalManager.Instance.UpdateAnimal(floor);
        }
        Assert.Null(GameObject.Find("Dog(Clone)"));
        EngineLoop.Step(1);
        GameObject dog = GameObject.Find("Dog(Clone)");
        Assert.InRange((dog.transform.position - FactoryViewMgr.Instance.GetPath().transform.position).magnitude, 0, 0.1f);

        // It walks the path's two units in two seconds to a point of its floor, and sits there.
        int frames = 0;
        while (At(dog) == null && frames++ < 600)
            EngineLoop.Step(1);
        Assert.InRange(frames, 90, 121);
        Transform point = At(dog);
        EngineLoop.Step(31);
        Assert.True(dog.GetComponent<Animator>().GetBool("Sit"));

        // Paid at the end of its ride, it leaves the point, which shows what it earned, and its skin
        // goes with it.
        GameObject skin = dog.transform.Find("SkinRoot").GetChild(0).gameObject;
        frames = 0;
        while (dog.activeSelf && dog.transform.position == point.position && frames++ < 900)
            EngineLoop.Step(1);
        TMPro.TextMeshPro earn = point.GetComponentInChildren<TMPro.TextMeshPro>();
        Assert.True(earn.gameObject.activeInHierarchy);
        Assert.StartsWith("+", earn.text);
        EngineLoop.Step(1);
        Assert.True(skin == null);

        // Reused, the animal walks in before it sits.
        while (!dog.activeSelf && frames++ < 1800)
            EngineLoop.Step(1);
        Assert.False(dog.GetComponent<Animator>().GetBool("Sit"));
    }
}
