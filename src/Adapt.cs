/*
 * Holds per-device scale factors and position offsets as inspector-set fields on a component.
 */
using UnityEngine;

public class Adapt : MonoBehaviour {
    public float ipadScale;
    public float iphoneXScale;
    public float baseScale;

    public Vector3 iphoneXOffsetPos;
    public Vector3 ipadOffsetPos;

    private RectTransform rt;

    private void Awake() {
    }
}
