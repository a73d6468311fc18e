using UnityEngine;
using Xunit;

public class UnlockAnimProxyTests
{
    [Fact]
    public void UnlockStartAnimEndsAtStartPositionAndScaleOne()
    {
        Game.Start();
        GameObject go = new GameObject("UnlockAnim");
        go.transform.position = new Vector3(1, 2, 3);
        UnlockAnimProxy proxy = go.AddComponent<UnlockAnimProxy>();
        proxy.UnlockStartAnim();
        EngineLoop.Step(10);
        Assert.True(go.transform.localScale.x < 1);
        EngineLoop.Step(60);
        Assert.Equal(new Vector3(1, 2, 3), go.transform.position);
        Assert.Equal(Vector3.one, go.transform.localScale);
        Object.Destroy(go);
    }
}
