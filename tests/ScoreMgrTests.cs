using UnityEngine;
using Xunit;

public class ScoreMgrTests
{
    [Fact]
    public void BestScoreIsKeptAcrossInit()
    {
        Game.Start();
        ScoreMgr.Instance.BestScore = 42;
        ScoreMgr.Instance.Score = 7;
        ScoreMgr.Instance.Init();
        Assert.Equal(42, ScoreMgr.Instance.BestScore);
        Assert.Equal(42, PlayerPrefs.GetInt("BestScore"));
    }
}
