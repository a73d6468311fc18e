using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The game's one strings lookup, over Resources/Language.txt: one "key&lt;TAB&gt;text" a line,
/// the text a format string for the arguments given. A key with no line reads as itself.
/// </summary>
public static class Language
{
    private static Dictionary<string, string> m_Texts;

    public static string GetContent(object key, params object[] args)
    {
        if (m_Texts == null)
        {
            m_Texts = new Dictionary<string, string>();
            TextAsset asset = Resources.Load<TextAsset>("Language");
            foreach (string line in asset.text.Split('\n'))
            {
                string[] cells = line.TrimEnd('\r').Split('\t', 2);
                if (cells.Length == 2)
                {
                    m_Texts[cells[0]] = cells[1].Replace("\\n", "\n");
                }
            }
        }
        string text = m_Texts.TryGetValue(key.ToString(), out string found) ? found : key.ToString();
        return args.Length == 0 ? text : string.Format(text, args);
    }
}
