/*
 * Clears and re-inits FactoryViewMgr, then checks that every child of the "Factory" object is
 * inactive while the view from GetFactoryView is active and belongs to the current factory.
 */
using SampleView;
using UnityEngine;
using Xunit;

public class FactoryViewMgrTests
{
    [Fact]
    public void FindsTheViewsAndShowsTheCurrentFactorysOne()
    {
        Game.Start();
        FactoryViewMgr mgr = FactoryViewMgr.Instance;
        mgr.Clear();
        mgr.Init();
        Transform factory = GameObject.Find("Factory").transform;
        for (int i = 0; i < factory.childCount; i++)
            Assert.False(factory.GetChild(i).gameObject.activeSelf);
        FactoryView view = mgr.GetFactoryView();
        Assert.True(view.gameObject.activeSelf);
        Assert.Equal(FactoryMgr.Instance.CurFactoryID, view.FactoryID);

        // The second Clear and Init, followed by 60 frames, leave the views re-inited for later
        // tests.
        mgr.Clear();
        mgr.Init();
        EngineLoop.Step(60);
    }
}
