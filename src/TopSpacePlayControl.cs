using UnityEngine;

/// <summary>
/// The scene's anchor points of the top UI space, found under its object by name.
/// </summary>
public class TopSpacePlayControl : SingletonMonoBehavior<TopSpacePlayControl>
{
    public Transform forwardPos;

    protected override void Awake()
    {
        base.Awake();
        forwardPos = transform.Find("forwardPos");
    }
}
