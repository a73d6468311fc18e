/*
 * Holds the current score in memory only and the best score in PlayerPrefs under "BestScore". Init
 * reloads the best score, and every set of BestScore saves it at once.
 */
using UnityEngine;
using DG.Tweening;

public class ScoreMgr : Singleton<ScoreMgr> {

    #region 生命周期管理

    private int m_score = 0;
    private int m_bestScore = 0;   
    public int Score {
        get => m_score;
        set {
            m_score = value;
        }
    }

    public int BestScore {
        get => m_bestScore;
        set {
            m_bestScore = value;
            PlayerPrefs.SetInt("BestScore", m_bestScore);
        }
    }

    public void Init() {
        m_bestScore = PlayerPrefs.GetInt("BestScore");
    }

    public void Clear() {
      
    }


    #endregion

}
