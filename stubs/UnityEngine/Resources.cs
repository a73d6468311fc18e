// Stand-in for the Unity engine (UnityEngine): Resources.Load from the "Resources" folder beside the program, TextAsset and Sprite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;

namespace UnityEngine
{
    public sealed class TextAsset : Object
    {
        private readonly byte[] m_Bytes;

        internal TextAsset(byte[] bytes) { m_Bytes = bytes; }

        // UTF-8, with or without a byte order mark.
        public string text
        {
            get
            {
                int skip = m_Bytes.Length >= 3 && m_Bytes[0] == 0xEF && m_Bytes[1] == 0xBB && m_Bytes[2] == 0xBF ? 3 : 0;
                return Encoding.UTF8.GetString(m_Bytes, skip, m_Bytes.Length - skip);
            }
        }
    }

    // The art is missing: every sprite is a blank placeholder that only carries its name.
    public sealed class Sprite : Object
    {
        internal Sprite() { }
    }

    public static class Resources
    {
        private static readonly Dictionary<string, GameObject> s_Prefabs = new Dictionary<string, GameObject>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, Sprite> s_Placeholders = new Dictionary<string, Sprite>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, Type> s_ComponentTypes = new Dictionary<string, Type>();

        private static string Root => Path.Combine(AppContext.BaseDirectory, "Resources");

        public static T Load<T>(string path) where T : Object
        {
            if (path == null) return null;
            path = path.Replace('\\', '/').Trim('/');
            // Every path gives a sprite here, even a path with no file behind it, whereas Unity
            // returns null when nothing is found.
            if (typeof(T) == typeof(Sprite)) return Placeholder(path) as T;
            if (typeof(T) == typeof(GameObject)) return LoadPrefab(path) as T;
            if (typeof(T) == typeof(TextAsset)) return LoadText(path) as T;
            // Any other asset type gives null here, though Unity loads it when a matching asset
            // exists.
            return null;
        }

        private static Sprite Placeholder(string path)
        {
            if (s_Placeholders.TryGetValue(path, out Sprite cached) && cached) return cached;
            var asset = new Sprite { name = path.Substring(path.LastIndexOf('/') + 1) };
            s_Placeholders[path] = asset;
            return asset;
        }

        // Finds Resources/<path>.<ext>; names match without regard to case, as Unity's do. ".txt" comes first.
        private static string FindFile(string path, string onlyExtension)
        {
            string dir = Root;
            string[] parts = path.Split('/');
            for (int i = 0; i < parts.Length - 1; i++)
            {
                if (!Directory.Exists(dir)) return null;
                string exact = Path.Combine(dir, parts[i]);
                if (Directory.Exists(exact)) { dir = exact; continue; }
                dir = Directory.GetDirectories(dir).FirstOrDefault(d => string.Equals(Path.GetFileName(d), parts[i], StringComparison.OrdinalIgnoreCase));
                if (dir == null) return null;
            }
            if (!Directory.Exists(dir)) return null;
            string file = parts[parts.Length - 1];
            return Directory.GetFiles(dir)
                .Where(f => string.Equals(Path.GetFileNameWithoutExtension(f), file, StringComparison.OrdinalIgnoreCase) && Path.GetExtension(f) != ".meta")
                .Where(f => onlyExtension == null || string.Equals(Path.GetExtension(f), onlyExtension, StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => string.Equals(Path.GetExtension(f), ".txt", StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .ThenBy(f => Path.GetFileName(f) == file + Path.GetExtension(f) ? 0 : 1)
                .ThenBy(f => f, StringComparer.Ordinal)
                .FirstOrDefault();
        }

        private static TextAsset LoadText(string path)
        {
            string file = FindFile(path, null);
            if (file == null) return null;
            // Each call makes a new TextAsset here, whereas Unity hands back the same loaded asset
            // object for repeated loads of one path.
            return new TextAsset(File.ReadAllBytes(file)) { name = Path.GetFileNameWithoutExtension(file) };
        }

        // ---------------------------------------------------------------- prefab layouts

        // Resources/<path>.txt: one line per GameObject, two spaces of indent per depth, "Name" or "Name: Comp, Comp".
        // The loaded prefab is a template outside the scene; its scripts get no messages until Instantiate copies it.
        private static GameObject LoadPrefab(string path)
        {
            if (s_Prefabs.TryGetValue(path, out GameObject cached) && cached) return cached;
            string file = FindFile(path, ".txt");
            if (file == null) return null;
            List<(int depth, string name, string[] components)> lines = ParseLayout(File.ReadAllLines(file));
            if (lines == null) return null;

            GameObject root = null;
            var stack = new List<GameObject>();
            foreach ((int depth, string name, string[] components) in lines)
            {
                var go = new GameObject(name, false, true);
                if (root == null)
                {
                    root = go;
                    stack.Add(go);
                }
                else
                {
                    int d = Math.Max(1, Math.Min(depth, stack.Count));
                    go.transform.AttachRaw(stack[d - 1].transform);
                    if (stack.Count > d) stack.RemoveRange(d, stack.Count - d);
                    stack.Add(go);
                }
                foreach (string typeName in components)
                {
                    Type type = FindComponentType(typeName);
                    if (type == null) Debug.LogError("Resources.Load(\"" + path + "\"): no component type named '" + typeName + "' for " + name);
                    else go.AddComponent(type);
                }
            }
            if (root == null) return null;
            s_Prefabs[path] = root;
            return root;
        }

        private static List<(int, string, string[])> ParseLayout(string[] fileLines)
        {
            var result = new List<(int, string, string[])>();
            foreach (string raw in fileLines)
            {
                string line = raw.Replace("\t", "  ").TrimEnd();
                if (line.Trim().Length == 0 || line.TrimStart().StartsWith("#") || line.TrimStart().StartsWith("//")) continue;
                int spaces = line.Length - line.TrimStart(' ').Length;
                string body = line.Trim();
                string name = body;
                string[] components = Array.Empty<string>();
                int colon = body.IndexOf(':');
                if (colon >= 0)
                {
                    name = body.Substring(0, colon).Trim();
                    components = body.Substring(colon + 1).Split(',').Select(s => s.Trim()).Where(s => s.Length > 0).ToArray();
                }
                result.Add((spaces / 2, name, components));
            }
            return result.Count > 0 ? result : null;
        }

        // By full or simple name, in every loaded assembly; engine types win a tie on a simple name.
        private static Type FindComponentType(string typeName)
        {
            lock (s_ComponentTypes)
            {
                if (s_ComponentTypes.TryGetValue(typeName, out Type cached) && cached != null) return cached;
                Type found = null;
                Type simple = null;
                // The game's plug-ins load only when first used, so their references are loaded here.
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                    foreach (AssemblyName reference in asm.GetReferencedAssemblies())
                        try { Assembly.Load(reference); } catch (Exception) { }
                foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
                {
                    Type[] types;
                    try { types = asm.GetTypes(); }
                    catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                    foreach (Type t in types)
                    {
                        if (!typeof(Component).IsAssignableFrom(t) || t.IsAbstract || t.IsGenericTypeDefinition) continue;
                        if (t.FullName == typeName) found = t;
                        else if (t.Name == typeName && (simple == null || (asm == typeof(Component).Assembly && simple.Assembly != asm))) simple = t;
                    }
                    if (found != null) break;
                }
                found = found ?? simple;
                if (found != null) s_ComponentTypes[typeName] = found;
                return found;
            }
        }
    }
}
