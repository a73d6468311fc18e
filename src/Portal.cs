using UnityEngine;

/// <summary>
/// The portal UI, kept over the portal of the factory on screen.
/// </summary>
public class Portal : MonoBehaviour
{
    public void SetData(Transform _portalTR)
    {
        transform.position = _portalTR.position;
    }
}
