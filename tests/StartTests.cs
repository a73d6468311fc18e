using System.Linq;
using Xunit;

public class StartTests
{
    [Fact]
    public void PlayerStartsTheGameTicksAndQuits()
    {
        Assert.Equal(0, Game.Start());
        // No frame of the start threw.
        Assert.DoesNotContain("Exception", Game.StartLog);
        // The tables are loaded, then built by RefDataMgr.Init.
        Assert.True(RefDataMgr.Instance.LoadCompleted);
        Assert.NotNull(RefDataMgr.Instance.RefWorld);
        // The main HUD is open under the canvas, and its bottom panel shows the factory's coins.
        Assert.NotEmpty(Hud.Text("BottomPanel/TxtCoin"));
        // The factories of the factory table, each with its five floors of the floor table.
        Assert.Equal(new[] { 1001, 1002, 1201 }, FactoryMgr.Instance.FactoryDic.Keys.OrderBy(id => id));
        Assert.All(FactoryMgr.Instance.FactoryDic.Values, factory => Assert.Equal(5, factory.FloorDic.Count));
    }
}
