/*
 * Writes the reward mode, amount and start and end points to the Unity log.
 */
using UnityEngine;

/// <summary>
/// 奖励飞行效果
/// </summary>
public class GameFlyManager : Singleton<GameFlyManager>
{
    public void Play(RewardMode mode, double num, Vector3 from, Vector3 to)
    {
        Debug.Log($"Fly {mode} {num} from {from} to {to}");
    }
}
