using UnityEngine;
using Xunit;

public class StartTests
{
    [Fact]
    public void PlayerStartsTicksAndQuits()
    {
        Assert.Equal(0, Game.Start());
        Assert.NotNull(GameMain.Instance);
        Assert.Same(GameMain.Instance.gameObject, GameObject.Find("GameMain"));
        Assert.True(Time.frameCount >= 61);
    }
}
