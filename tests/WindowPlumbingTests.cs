using UnityEngine;
using Xunit;

public class WindowPlumbingTests
{
    private class PlumbingWindow : BaseWindowWrapper<PlumbingWindow>
    {
    }

    [Fact]
    public void InstanceIsAddedToGameMainOnceAndAgainAfterDestroy()
    {
        Game.Start();
        PlumbingWindow first = PlumbingWindow.Instance;
        Assert.Same(GameMain.Instance.gameObject, first.gameObject);
        Assert.Same(first, PlumbingWindow.Instance);
        Assert.Single(GameMain.Instance.GetComponentsInChildren<PlumbingWindow>(true));

        Object.Destroy(first);
        EngineLoop.Step();
        PlumbingWindow second = PlumbingWindow.Instance;
        Assert.NotSame(first, second);
        Assert.Single(GameMain.Instance.GetComponentsInChildren<PlumbingWindow>(true));
    }

    [Fact]
    public void MaskItemTakesTheStateOfTheWindowBehindIt()
    {
        Game.Start();
        Assert.NotNull(PlumbingWindow.Instance);
        MaskItemView mask = new MaskItemView(new GameObject("Mask"));
        mask.SetData(GameMain.Instance.transform);
        Assert.Equal(UIMaskState.Mask, mask.State);
        Assert.Throws<System.NullReferenceException>(() => mask.SetData(mask.ItemGO.transform));
        Object.Destroy(mask.ItemGO);
    }
}
