using UnityEngine;

/// <summary>
/// 玩家: its floor and its keys.
/// </summary>
public class PlayerEntity : MonoBehaviour
{
    // 当前楼层
    public int currFloor;

    // 钥匙数量
    public float keyNum;
}
