using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Runs an action after a delay in seconds, on GameMain's frame loop.
/// </summary>
public static class Timer
{
    public static void DelayInvoke(Action _action, float _delay)
    {
        GameMain.Instance.StartCoroutine(CoDelayInvoke(_action, _delay));
    }

    private static IEnumerator CoDelayInvoke(Action _action, float _delay)
    {
        yield return new WaitForSeconds(_delay);
        _action();
    }
}
