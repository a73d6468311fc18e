/*
 * Empty MonoBehaviour whose enable and disable callbacks do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

public class Test : MonoBehaviour
{
    private void OnEnable()
    {
    }

    private void OnDisable()
    {
    }
}
