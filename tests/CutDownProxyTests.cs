using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CutDownProxyTests
{
    [Fact]
    public void ShowScalesToStartScaleAndRefreshFills()
    {
        Game.Start();
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("Prefabs/CutDown"));
        go.transform.localScale = new Vector3(2, 2, 2);
        CutDownProxy proxy = new CutDownProxy();
        proxy.Refresh(go);
        proxy.Show(true, 0.5f);
        Assert.Equal(Vector3.zero, go.transform.localScale);
        EngineLoop.Step(15);
        Assert.InRange(go.transform.localScale.x, 0.1f, 1.9f);
        EngineLoop.Step(16);
        Assert.Equal(new Vector3(2, 2, 2), go.transform.localScale);
        proxy.Refresh(3, 4);
        Assert.Equal(0.75f, go.transform.Find("imgFill").GetComponent<Image>().fillAmount);

        // Sent off, it flies shrinking and goes back to the pool when its move ends.
        proxy.SendMoney(Camera.main.transform);
        EngineLoop.Step(15);
        Assert.True(go.activeSelf);
        Assert.InRange(go.transform.localScale.x, 0.1f, 1.9f);
        EngineLoop.Step(16);
        Assert.False(go.activeSelf);

        // Released in the middle of its move, the ring is left where its next user puts it, at its scale.
        go.SetActive(true);
        proxy.SendMoney(Camera.main.transform);
        EngineLoop.Step(5);
        proxy.Release();
        go.SetActive(true);
        proxy.RefreshPos(Vector3.one);
        EngineLoop.Step(30);
        Assert.Equal((Vector3.one, new Vector3(2, 2, 2)), (go.transform.position, go.transform.localScale));
        Object.Destroy(go);
    }
}
