using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the config table rows. A table T is read on its first lookup from Resources/Data/T.txt:
/// tab-separated, the first line the column names, each further line one row handed to
/// LoadByLine as a column-to-cell dictionary. A row whose LoadByLine throws is not cached.
/// </summary>
public class RefBase
{
    private static readonly Dictionary<Type, Dictionary<int, RefBase>> s_Cache = new Dictionary<Type, Dictionary<int, RefBase>>();

    /// 获取第一列Key名称
    public virtual string GetFirstKeyName() { return ""; }

    /// 加载每一行
    public virtual void LoadByLine(Dictionary<string, string> _value, int _line) { }

    protected void AddCache(int _line, RefBase _ref)
    {
        if (!s_Cache.TryGetValue(_ref.GetType(), out Dictionary<int, RefBase> rows))
        {
            rows = new Dictionary<int, RefBase>();
            s_Cache.Add(_ref.GetType(), rows);
        }
        rows[_line] = _ref;
    }

    /// <summary>
    /// Reads table T into its cache map, keyed by the field that GetFirstKeyName names, on the first
    /// call; then finds the row of the key, or null.
    /// </summary>
    public static T GetRef<T, K>(ref Dictionary<K, T> _map, K _key) where T : RefBase, new()
    {
        if (_map == null)
        {
            _map = new Dictionary<K, T>();
            foreach (RefBase row in LoadTable<T>())
            {
                _map[(K)typeof(T).GetField(row.GetFirstKeyName()).GetValue(row)] = (T)row;
            }
        }
        return _map.TryGetValue(_key, out T found) ? found : null;
    }

    /// <summary>
    /// The rows of table T in line order, read from its file once.
    /// </summary>
    public static IEnumerable<RefBase> LoadTable<T>() where T : RefBase, new()
    {
        if (!s_Cache.TryGetValue(typeof(T), out Dictionary<int, RefBase> rows))
        {
            s_Cache.Add(typeof(T), rows = new Dictionary<int, RefBase>());
            string[] lines = Resources.Load<TextAsset>("Data/" + typeof(T).Name).text.Replace("\r", "").Split('\n');
            string[] columns = lines[0].Split('\t');
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Length == 0) continue;
                string[] cells = lines[i].Split('\t');
                Dictionary<string, string> value = new Dictionary<string, string>();
                for (int c = 0; c < columns.Length; c++)
                {
                    value[columns[c]] = c < cells.Length ? cells[c] : "";
                }
                try
                {
                    new T().LoadByLine(value, i);
                }
                catch (Exception e)
                {
                    Debug.LogError($"{typeof(T).Name} line {i}: {e.Message}");
                }
            }
        }
        return rows.Values;
    }
}
