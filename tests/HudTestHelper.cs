using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Reaches the main HUD's objects by path and keeps what the game writes to the console.
/// </summary>
public static class Hud
{
    public static GameObject Go(string path) => GameObject.Find("Canvas/UIMAIN/" + path);

    public static void Click(string path) => Go(path).GetComponent<Button>().onClick.Invoke();

    public static string Text(string path) => Go(path).GetComponent<Text>().text;

    public static string Log(Action action)
    {
        TextWriter output = Console.Out;
        StringWriter log = new StringWriter();
        Console.SetOut(log);
        try
        {
            action();
        }
        finally
        {
            Console.SetOut(output);
        }
        return log.ToString();
    }
}
