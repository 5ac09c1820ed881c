// Part of the Unity engine stand-in: builds GameObjects from the plain scene and prefab data in
// stubs/Scenes/<Scene>.txt and stubs/Resources/<path>.txt, which take the place of the scenes
// and prefabs that the Unity editor would have made.
//
// One object a line, two spaces of indent a level, '#' starts a comment. After the name:
//   !                     starts inactive
//   pos=x,y,z             local position
//   +Type                 adds a component (simple class name)
//   field=value           sets a field of the last component: 12, 0.5, true, "text", @Root/Path (an
//                         object under a top object of the file, or its component of the field's type), [a,b], #Name (a blank
//                         sprite), #Name*N (N blank sprites Name0..)
//   click=Type.Method(arg) the button's handler, on the nearest component of Type
//   on.Trigger=t:Method,..  the animator's events for that trigger, sent t seconds after it
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;

namespace UnityEngine
{
    public static class SceneLoader
    {
        static Dictionary<string, Type> types;

        public static void LoadScene(string file)
        {
            foreach (var root in Build(file, true)) if (root.activeInHierarchy) Engine.Awaken(root);
        }

        public static GameObject LoadPrefab(string file) => Build(file, false)[0];

        static List<GameObject> Build(string file, bool inScene)
        {
            var roots = new List<GameObject>();
            var stack = new List<GameObject>();
            var pending = new List<(Component component, string key, string value, GameObject top)>();
            foreach (var raw in File.ReadAllLines(file))
            {
                if (raw.Trim().Length == 0 || raw.TrimStart().StartsWith("#")) continue;
                int depth = (raw.Length - raw.TrimStart().Length) / 2;
                var tokens = Regex.Matches(raw.Trim(), "\"(?:[^\"\\\\]|\\\\.)*\"|[^\\s\"]+(?:=\"(?:[^\"\\\\]|\\\\.)*\")?")
                    .Select(m => m.Value).ToList();
                var go = new GameObject(tokens[0], inScene && depth == 0);
                if (depth == 0) roots.Add(go);
                else go.transform.SetParent(stack[depth - 1].transform, false);
                if (stack.Count > depth) stack.RemoveRange(depth, stack.Count - depth);
                stack.Add(go);
                Component last = null;
                foreach (var token in tokens.Skip(1))
                {
                    if (token == "!") go.active = false;
                    else if (token.StartsWith("+")) last = go.AddComponentSilently(FindType(token.Substring(1)));
                    else if (token.StartsWith("pos=")) go.transform.localPosition = Vector(token.Substring(4));
                    else
                    {
                        int eq = token.IndexOf('=');
                        pending.Add((last, token.Substring(0, eq), token.Substring(eq + 1), stack[0]));
                    }
                }
            }
            foreach (var (component, key, value, top) in pending) Set(component, key, value, top);
            return roots;
        }

        static Component AddComponentSilently(this GameObject go, Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = go;
            c.name = go.name;
            go.components.Add(c);
            return c;
        }

        public static Type FindType(string name)
        {
            types ??= AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => a.GetTypes())
                .Where(t => typeof(Component).IsAssignableFrom(t)).GroupBy(t => t.Name).ToDictionary(g => g.Key, g => g.First());
            return types.TryGetValue(name, out var type) ? type : throw new Exception("unknown component " + name);
        }

        static void Set(Component component, string key, string value, GameObject top)
        {
            if (key.StartsWith("on.")) { ((Animator)component).events[key.Substring(3)] = value; return; }
            var field = component.GetType().GetField(key, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (field != null) { field.SetValue(component, Convert(value, field.FieldType, top)); return; }
            var property = component.GetType().GetProperty(key);
            property.SetValue(component, Convert(value, property.PropertyType, top));
        }

        static object Convert(string value, Type type, GameObject top)
        {
            if (value.StartsWith("\"")) return Regex.Unescape(value.Substring(1, value.Length - 2));
            if (value == "null") return null;
            if (type.IsArray)
            {
                var element = type.GetElementType();
                var star = Regex.Match(value, @"^#(\w+)\*(\d+)$");
                var items = star.Success
                    ? Enumerable.Range(0, int.Parse(star.Groups[2].Value)).Select(i => "#" + star.Groups[1].Value + i).ToArray()
                    : value.Trim('[', ']').Split(',', StringSplitOptions.RemoveEmptyEntries);
                var array = Array.CreateInstance(element, items.Length);
                for (int i = 0; i < items.Length; i++) array.SetValue(Convert(items[i], element, top), i);
                return array;
            }
            if (value.StartsWith("#")) return new Sprite { name = value.Substring(1) };
            if (value.StartsWith("@"))
            {
                var parts = value.Substring(1).Split('/', 2);
                var root = parts[0] == top.name ? top : Engine.AllObjects().First(o => o.transform.parent == null && o.name == parts[0]);
                var go = parts.Length == 1 ? root : root.transform.Find(parts[1]).gameObject;
                return type == typeof(GameObject) ? go : go.GetComponent(type);
            }
            if (type == typeof(Vector3)) return Vector(value);
            if (type.IsEnum) return Enum.Parse(type, value);
            return System.Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        static Vector3 Vector(string value)
        {
            var v = value.Split(',').Select(x => float.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            return new Vector3(v[0], v[1], v[2]);
        }

        /// <summary>Calls an editor-bound handler "Type.Method" or "Type.Method(arg)".</summary>
        internal static void CallBinding(GameObject go, string binding)
        {
            var m = Regex.Match(binding, @"^(\w+)\.(\w+)(?:\((.*)\))?$");
            var type = FindType(m.Groups[1].Value);
            Component target = null;
            // Unity calls the handler on the one object chosen in the editor; here the nearest
            // component of that type up the parent chain is used, and failing that, the first one
            // among all loaded objects.
            for (var t = go.transform; t != null && target == null; t = t.parent) target = t.gameObject.GetComponent(type);
            target ??= Engine.AllObjects().Select(o => o.GetComponent(type)).FirstOrDefault(c => c != null);
            // Unity keeps the argument's type as set in the editor; here digits give an int and
            // anything else, floats and bools included, gives a string, so a handler that takes a
            // float or bool is invoked with a string and the call throws.
            var args = m.Groups[3].Success ? new object[] { int.TryParse(m.Groups[3].Value, out var n) ? n : m.Groups[3].Value } : new object[0];
            Engine.Call(target, m.Groups[2].Value, args);
        }
    }
}
