using UnityEngine;

/// <summary>
/// The warning popup shown when the upgrade tabs switch.
/// </summary>
public class WStackWarning : MonoBehaviour
{
    public GameObject ItemGO
    {
        get { return gameObject; }
    }
}
