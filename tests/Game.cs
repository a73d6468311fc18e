using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the game once per test run the way the Player does, with "tick 60" then "quit" typed on
/// standard input, on a fresh save (the PlayerPrefs file deleted), and keeps the Player's exit code and
/// what it wrote.
/// </summary>
public static class Game
{
    private static int? m_ExitCode;

    public static string StartLog { get; private set; }

    public static int Start()
    {
        if (m_ExitCode == null)
        {
            string saved = Path.Combine(AppContext.BaseDirectory, "PersistentData");
            if (Directory.Exists(saved)) Directory.Delete(saved, true);
            TextReader input = Console.In;
            Console.SetIn(new StringReader("tick 60\nquit\n"));
            StartLog = Hud.Log(() => m_ExitCode = Program.Main());
            Console.SetIn(input);
        }
        return m_ExitCode.Value;
    }
}
