using UnityEngine;

/// <summary>
/// The item an object stands for, set by the SetData extension.
/// </summary>
public class ItemData : MonoBehaviour
{
    public ItemType Type;
    public int MapID;
    public int Count;
    public int ID;
    public Resource_DestroyState DestroyState;
}
