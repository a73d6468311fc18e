/*
 * Shows a prompt by writing it, prefixed, to the Unity log.
 */
using UnityEngine;

/// <summary>
/// 提示系统
/// </summary>
public class PromptSystem : Singleton<PromptSystem>
{
    public void PromptMsg(string msg)
    {
        Debug.Log($"Prompt: {msg}");
    }
}
