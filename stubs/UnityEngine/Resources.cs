// Stand-in for the Unity engine: Resources.Load reads text assets (.json/.txt) and plain-text
// .prefab layouts from the Resources folder beside the program. A layout has one line an object,
// the root first: `path [#Tag] [: Component ...] [| field=value; ...]`, paths below the root.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Resources
    {
        static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

        public static T Load<T>(string path) where T : Object
        {
            string file = Path.Combine(AppContext.BaseDirectory, "Resources", path);
            if (typeof(T) == typeof(TextAsset))
            {
                // Unity also loads text assets from other extensions such as .bytes, .csv and
                // .xml; this stub looks only for .json and .txt.
                string found = new[] { ".json", ".txt" }.Select(e => file + e).FirstOrDefault(File.Exists);
                return found == null ? null : (T)(Object)new TextAsset { text = File.ReadAllText(found), name = path };
            }
            if (!prefabs.TryGetValue(path, out GameObject prefab) && File.Exists(file + ".prefab"))
            {
                prefab = prefabs[path] = Parse(File.ReadAllLines(file + ".prefab"));
            }
            // Asking for a component type gives null here, as only the root GameObject is kept;
            // Unity returns that component from the prefab's root.
            return prefab as T;
        }

        static GameObject Parse(string[] lines)
        {
            GameObject root = null;
            foreach (string line in lines.Where(l => l.Trim().Length > 0))
            {
                string[] parts = line.Split(new[] { '|' }, 2);
                string[] head = parts[0].Split(new[] { ':' }, 2);
                string[] words = head[0].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                GameObject go = root == null ? root = new GameObject(words[0]) : Ensure(root.transform, words[0]);
                string tag = words.FirstOrDefault(w => w.StartsWith("#"));
                if (tag != null) go.tag = tag.Substring(1);
                var components = head.Length < 2 ? new List<Component>() :
                    head[1].Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(n => go.Add(FindType(n), false)).ToList();
                if (parts.Length < 2) continue;
                foreach (string pair in parts[1].Split(';').Where(p => p.Contains("=")))
                {
                    string[] kv = pair.Split(new[] { '=' }, 2);
                    string key = kv[0].Trim();
                    foreach (var c in components)
                    {
                        var field = c.GetType().GetField(key);
                        var property = c.GetType().GetProperty(key);
                        if (field != null) field.SetValue(c, Convert(kv[1].Trim(), field.FieldType));
                        else if (property != null && property.CanWrite) property.SetValue(c, Convert(kv[1].Trim(), property.PropertyType));
                    }
                }
            }
            Engine.roots.Remove(root);
            return root;
        }

        static GameObject Ensure(Transform root, string path)
        {
            Transform t = root;
            foreach (string part in path.Split('/'))
            {
                Transform next = t.Find(part);
                if (next == null)
                {
                    next = new GameObject(part).transform;
                    next.SetParent(t);
                }
                t = next;
            }
            return t.gameObject;
        }

        static object Convert(string value, Type type)
        {
            if (type == typeof(string)) return value;
            if (type.IsEnum) return Enum.Parse(type, value);
            if (type == typeof(Vector3))
            {
                float[] v = value.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
                return new Vector3(v[0], v[1], v[2]);
            }
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        static Type FindType(string name)
        {
            if (!types.TryGetValue(name, out Type type))
            {
                type = types[name] = AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                    .First(t => t.Name == name && typeof(Component).IsAssignableFrom(t));
            }
            return type;
        }
    }
}
