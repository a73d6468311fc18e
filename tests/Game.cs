using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game once per test run the way the Player does, with "tick 60" then "quit" typed on
/// standard input, on fresh PlayerPrefs, and keeps the Player's exit code.
/// </summary>
public static class Game
{
    private static int? m_ExitCode;

    public static int Start()
    {
        if (m_ExitCode == null)
        {
            UnityEngine.PlayerPrefs.DeleteAll();
            TextReader input = Console.In;
            Console.SetIn(new StringReader("tick 60\nquit\n"));
            m_ExitCode = Program.Main();
            Console.SetIn(input);
        }
        return m_ExitCode.Value;
    }
}
