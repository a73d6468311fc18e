using UnityEngine;

/// <summary>
/// 场景实体: the player, found by name in the scene.
/// </summary>
public class EntityManager : Singleton<EntityManager>
{
    public PlayerEntity Player { get; private set; }

    public void Init()
    {
        Player = GameObject.Find("Player").GetComponent<PlayerEntity>();
    }
}
