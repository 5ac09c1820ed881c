// Stand-in for the Unity engine (UnityEngine, UnityEngine.UI, UnityEngine.Events,
// UnityEngine.EventSystems, UnityEngine.SceneManagement, UnityEngine.Analytics): a plain object
// tree with simulated frames, only the members that the game's scripts call. Unity itself is not
// rebuilt; scenes and prefabs come from the plain data in stubs/Scenes and stubs/Resources.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
        public static Vector3 Lerp(Vector3 a, Vector3 b, float t) =>
            new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
        public override string ToString() => $"({x}, {y}, {z})";
    }

    public struct Color
    {
        public float r, g, b, a;
        public Color(float r, float g, float b, float a = 1f) { this.r = r; this.g = g; this.b = b; this.a = a; }
        public static Color white => new Color(1, 1, 1, 1);
        public static Color Lerp(Color x, Color y, float t) =>
            new Color(x.r + (y.r - x.r) * t, x.g + (y.g - x.g) * t, x.b + (y.b - x.b) * t, x.a + (y.a - x.a) * t);
        public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
    }

    public struct Color32
    {
        public byte r, g, b, a;
        public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }
    }

    public enum SystemLanguage { Japanese, English }
    public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

    public static class Application
    {
        /// <summary>Follows the machine's locale: LANG starting "ja" is Japanese, anything else English.</summary>
        public static SystemLanguage systemLanguage =>
            (Environment.GetEnvironmentVariable("LANG") ?? "").StartsWith("ja") ? SystemLanguage.Japanese : SystemLanguage.English;
        public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;
        public static void OpenURL(string url) => Console.WriteLine("[url] " + url);
    }

    public static class Time
    {
        /// <summary>
        /// A fixed 0.05 s step that Engine.Frame rescales by timeScale each frame, where Unity
        /// measures the real length of each frame.
        /// </summary>
        public static float deltaTime = 0.05f;
        public static float timeScale = 1f;
        /// <summary>
        /// time advances 0.05 s a frame whatever timeScale is, unlike Unity, where Time.time is
        /// scaled.
        /// </summary>
        public static float time;
        public static int frameCount;
    }

    public static class Random
    {
        /// <summary>
        /// Fixed seed 1, so every run draws the same numbers; Unity seeds its generator anew on
        /// each start.
        /// </summary>
        static System.Random random = new System.Random(1);
        public static int Range(int min, int max) => max <= min ? min : random.Next(min, max);
        public static float Range(float min, float max) => min + (float)random.NextDouble() * (max - min);
    }

    public static class Debug
    {
        /// <summary>
        /// Log writes nothing here, while Unity prints the message to its console and log.
        /// </summary>
        public static void Log(object message) { }
    }

    /// <summary>Kept in a plain file (PLAYER_PREFS, default ./playerprefs.txt) so progress survives a restart.</summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, int> ints;
        static string FilePath => Environment.GetEnvironmentVariable("PLAYER_PREFS") ?? "playerprefs.txt";

        static Dictionary<string, int> Ints()
        {
            if (ints != null) return ints;
            ints = new Dictionary<string, int>();
            if (File.Exists(FilePath))
                foreach (var line in File.ReadAllLines(FilePath))
                {
                    var parts = line.Split('=');
                    if (parts.Length == 2 && int.TryParse(parts[1], out var value)) ints[parts[0]] = value;
                }
            return ints;
        }

        static void Save() => File.WriteAllLines(FilePath, Ints().Select(kv => kv.Key + "=" + kv.Value));
        public static int GetInt(string key, int defaultValue = 0) => Ints().TryGetValue(key, out var v) ? v : defaultValue;
        /// <summary>
        /// Each SetInt rewrites the file at once; Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value) { Ints()[key] = value; Save(); }
        public static void DeleteAll() { Ints().Clear(); Save(); }
    }

    public class Object
    {
        string ownName;
        /// <summary>A component's name is its object's name.</summary>
        public string name
        {
            get => this is Component c && c.gameObject != null ? c.gameObject.name : ownName;
            set { if (this is Component c && c.gameObject != null) c.gameObject.name = value; else ownName = value; }
        }
        internal bool destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = ReferenceEquals(a, null) || a.destroyed, bNull = ReferenceEquals(b, null) || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => o != null;
        public override bool Equals(object o) => o is Object other ? this == other : ReferenceEquals(o, null) && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        /// <summary>Takes effect at the end of the frame.</summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go) Engine.destroyQueue.Add(go);
            else if (o is Component c) Engine.destroyQueue.Add(c);
        }

        public static void DontDestroyOnLoad(Object o)
        {
            var go = o as GameObject ?? (o as Component)?.gameObject;
            // Keeps the root of whatever object is passed; Unity only honours DontDestroyOnLoad on
            // a root object and warns otherwise.
            Engine.keep.Add(go.transform.root.gameObject);
        }

        public static Object Instantiate(Object original) => Engine.Clone((GameObject)original);
        public static T Instantiate<T>(T original) where T : Object => (T)(Object)Engine.Clone(original as GameObject);
    }

    public class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool active = true;
        public Transform transform { get; private set; }
        public GameObject gameObject => this;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }
        internal GameObject(string name, bool inScene)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            if (inScene) Engine.roots.Add(this);
        }

        public bool activeSelf => active;
        public bool activeInHierarchy => active && !destroyed && (transform.parent == null ? Engine.IsLive(this) : transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            active = value;
            // Only Awake is sent on activation; OnEnable and OnDisable, which Unity sends when an
            // object is turned on or off, are never called here.
            if (activeInHierarchy) Engine.Awaken(this);
        }

        public T GetComponent<T>() where T : class => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            var c = (Component)Activator.CreateInstance(type);
            c.gameObject = this;
            c.name = name;
            components.Add(c);
            if (activeInHierarchy) Engine.Awaken(this);
            return c;
        }

        public void SendMessage(string method) => Engine.SendMessage(this, method);

        /// <summary>An active object of the loaded scenes (or kept across loads) with this name.</summary>
        public static GameObject Find(string name) =>
            Engine.AllObjects().FirstOrDefault(go => go.name == name && go.activeInHierarchy);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;
        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Transform : Component, IEnumerable
    {
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();
        public Vector3 localPosition;
        public Vector3 localScale = new Vector3(1, 1, 1);
        public Vector3 localEulerAngles;

        /// <summary>
        /// Local and world angles are the same field here; in Unity eulerAngles are world rotations
        /// that include the parents'.
        /// </summary>
        public Vector3 eulerAngles { get => localEulerAngles; set => localEulerAngles = value; }
        public Transform parent { get => parentTransform; set => SetParent(value); }
        public Transform root => parentTransform == null ? this : parentTransform.root;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// worldPositionStays is ignored: the local position is always kept, while Unity with true
        /// changes it so the world position stays the same.
        /// </summary>
        public void SetParent(Transform newParent, bool worldPositionStays = true)
        {
            if (parentTransform != null) parentTransform.children.Remove(this);
            else Engine.roots.Remove(gameObject);
            parentTransform = newParent;
            if (newParent != null) newParent.children.Add(this);
            else Engine.roots.Add(gameObject);
            if (gameObject.activeInHierarchy) Engine.Awaken(gameObject);
        }

        public Transform Find(string path)
        {
            Transform t = this;
            foreach (var part in path.Split('/'))
            {
                t = t.children.FirstOrDefault(c => c.gameObject.name == part);
                if (t == null) return null;
            }
            return t;
        }

        public IEnumerator GetEnumerator() => children.ToList().GetEnumerator();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>
        /// The delay counts unscaled simulated time; Unity's Invoke follows Time.timeScale.
        /// </summary>
        public void Invoke(string methodName, float time) =>
            Engine.Schedule(this, Engine.now + time, () => Engine.Call(this, methodName));

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var co = new Coroutine { owner = this, routine = routine };
            Engine.Step(co);
            return co;
        }

        public static void print(object message) { }
    }

    public class Coroutine
    {
        internal MonoBehaviour owner;
        internal IEnumerator routine;
        internal float resumeAt;
    }

    public class WaitForSeconds
    {
        internal float seconds;
        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    /// <summary>A blank placeholder: no art ships.</summary>
    public class Sprite : Object { }

    /// <summary>A blank placeholder: no sounds ship; playing one prints its name.</summary>
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        public AudioClip clip;
        /// <summary>
        /// A plain field that can hold any value, including below 0; Unity clamps
        /// AudioSource.volume to the range 0 to 1.
        /// </summary>
        public float volume = 1f;
        public bool loop;
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; Console.WriteLine("[sound] BGM " + clip?.name); }
        public void Stop() { if (isPlaying) Console.WriteLine("[sound] BGM stop " + clip?.name); isPlaying = false; }
        /// <summary>
        /// volumeScale is ignored; only the clip's name is printed.
        /// </summary>
        public void PlayOneShot(AudioClip clip, float volumeScale = 1f) => Console.WriteLine("[sound] SE " + clip?.name);
    }

    public class SpriteRenderer : Component
    {
        public Sprite sprite;
        public Color color = Color.white;
    }

    /// <summary>
    /// Plays, for each trigger, the animation events that the scene data lists for this animator
    /// ("on.Trigger=t:Method,..."): each Method is sent to the object t seconds after the trigger.
    /// </summary>
    public class Animator : Behaviour
    {
        public Dictionary<string, string> events = new Dictionary<string, string>();
        internal bool entryPlayed;

        public void SetTrigger(string trigger)
        {
            if (!events.TryGetValue(trigger, out var list)) return;
            foreach (var item in list.Split(',', StringSplitOptions.RemoveEmptyEntries))
            {
                var parts = item.Split(':');
                float at = float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture);
                Engine.Schedule(this, Engine.now + at, () => { if (gameObject.activeInHierarchy) Engine.SendMessage(gameObject, parts[1]); });
            }
        }
    }

    public static class Resources
    {
        /// <summary>Prefabs come from stubs/Resources/&lt;path&gt;.txt; absent art is a blank placeholder named as asked.</summary>
        public static Object Load(string path)
        {
            var file = Path.Combine(Engine.DataDirectory, "Resources", path + ".txt");
            if (File.Exists(file)) return SceneLoader.LoadPrefab(file);
            // A path with no data file gives a blank Sprite named after its last part, where
            // Unity's Resources.Load returns null.
            return new Sprite { name = Path.GetFileName(path) };
        }

        public static T Load<T>(string path) where T : Object, new()
        {
            var loaded = Load(path);
            // Never null: a missing or mismatched asset becomes a new T, while Unity returns null.
            return loaded as T ?? new T { name = Path.GetFileName(path) };
        }
    }

    /// <summary>The host loop: simulated frames, lifecycle messages, Invoke, coroutines, deferred destroy.</summary>
    public static class Engine
    {
        internal static List<GameObject> roots = new List<GameObject>();
        internal static HashSet<GameObject> keep = new HashSet<GameObject>();
        internal static List<Object> destroyQueue = new List<Object>();
        static List<(Object owner, float at, Action action)> timers = new List<(Object, float, Action)>();
        static List<Coroutine> coroutines = new List<Coroutine>();
        internal static float now;
        static string pendingScene;
        public static string DataDirectory = AppContext.BaseDirectory;
        public static string SceneName { get; private set; }
        public static event Action Tick;
        public static event Action<string> SceneLoaded;

        internal static bool IsLive(GameObject go) => roots.Contains(go);

        public static IEnumerable<GameObject> AllObjects()
        {
            foreach (var root in roots.ToList())
                foreach (var go in Walk(root)) yield return go;
        }

        static IEnumerable<GameObject> Walk(GameObject go)
        {
            yield return go;
            foreach (var child in go.transform.children.ToList())
                foreach (var d in Walk(child.gameObject)) yield return d;
        }

        public static void LoadScene(string name)
        {
            if (SceneName == null) { SceneName = name; Build(name); } else pendingScene = name;
        }

        static void Build(string name)
        {
            SceneName = name;
            SceneLoaded?.Invoke(name);
            SceneLoader.LoadScene(Path.Combine(DataDirectory, "Scenes", name + ".txt"));
        }

        /// <summary>Runs Awake on the newly active behaviours under go.</summary>
        internal static void Awaken(GameObject go)
        {
            foreach (var obj in Walk(go).Where(o => o.activeInHierarchy).ToList())
                foreach (var mb in obj.components.OfType<MonoBehaviour>().ToList())
                {
                    if (mb.awoken) continue;
                    mb.awoken = true;
                    Call(mb, "Awake");
                }
            foreach (var obj in Walk(go).Where(o => o.activeInHierarchy).ToList())
                foreach (var animator in obj.components.OfType<Animator>().Where(a => !a.entryPlayed).ToList())
                {
                    animator.entryPlayed = true;
                    animator.SetTrigger("Entry");
                }
        }

        public static void Frame()
        {
            Time.deltaTime = 0.05f * Time.timeScale;
            now += 0.05f;
            Time.time = now;
            Time.frameCount++;
            var behaviours = AllObjects().Where(o => o.activeInHierarchy)
                .SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && !b.destroyed).ToList();
            foreach (var b in behaviours.Where(b => !b.started))
            {
                b.started = true;
                var result = Call(b, "Start");
                if (result is IEnumerator routine) b.StartCoroutine(routine);
            }
            // Only Start and Update are sent each frame; Unity's LateUpdate and FixedUpdate are
            // never called.
            foreach (var b in behaviours) if (!b.destroyed && b.gameObject.activeInHierarchy) Call(b, "Update");
            foreach (var timer in timers.Where(t => t.at <= now + 0.0001f).ToList())
            {
                timers.Remove(timer);
                if (!timer.owner.destroyed) timer.action();
            }
            // A coroutine begun by Start or Update this frame that yields null resumes in this
            // same pass, a frame earlier than in Unity.
            foreach (var co in coroutines.Where(c => c.resumeAt <= now + 0.0001f).ToList())
            {
                coroutines.Remove(co);
                Step(co);
            }
            Tick?.Invoke();
            foreach (var o in destroyQueue.ToList()) Remove(o);
            destroyQueue.Clear();
            if (pendingScene != null)
            {
                var name = pendingScene;
                pendingScene = null;
                foreach (var root in roots.Where(r => !keep.Contains(r)).ToList()) Remove(root);
                Build(name);
            }
        }

        public static void Pause(bool paused)
        {
            foreach (var b in AllObjects().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList())
                Call(b, "OnApplicationPause", paused);
        }

        static void Remove(Object o)
        {
            if (o is GameObject go)
            {
                foreach (var d in Walk(go).ToList()) { d.destroyed = true; d.components.ForEach(c => c.destroyed = true); }
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
                roots.Remove(go);
                keep.Remove(go);
            }
            else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
        }

        /// <summary>A finger on the object: pointer down, up and click, then the button's handlers.</summary>
        public static void Tap(GameObject go)
        {
            var trigger = go.GetComponent<UnityEngine.EventSystems.EventTrigger>();
            foreach (var type in new[] { UnityEngine.EventSystems.EventTriggerType.PointerDown, UnityEngine.EventSystems.EventTriggerType.PointerUp, UnityEngine.EventSystems.EventTriggerType.PointerClick })
                if (trigger != null && go.activeInHierarchy) trigger.Fire(type);
            go.GetComponent<UnityEngine.UI.Button>()?.Press();
        }

        internal static void Schedule(Object owner, float at, Action action) => timers.Add((owner, at, action));

        internal static void Step(Coroutine co)
        {
            // An inactive or destroyed owner drops the coroutine silently; Unity reports an error
            // when one is started on an inactive object.
            if (co.owner.destroyed || !co.owner.gameObject.activeInHierarchy) return;
            if (!co.routine.MoveNext()) return;
            // WaitForSeconds counts unscaled time, and any other yielded value waits one frame;
            // Unity scales the wait by timeScale and waits for a yielded coroutine to finish.
            co.resumeAt = co.routine.Current is WaitForSeconds wait ? now + wait.seconds : now;
            coroutines.Add(co);
        }

        /// <summary>Calls a method by name, private ones too, the most derived first (as Unity's messages do).</summary>
        internal static object Call(object target, string method, params object[] args)
        {
            for (var type = target.GetType(); type != null; type = type.BaseType)
            {
                var m = type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == method && x.GetParameters().Length == args.Length);
                if (m != null) return m.Invoke(target, args);
            }
            return null;
        }

        internal static void SendMessage(GameObject go, string method)
        {
            // Sent to every component and silently skipped where none has the method; Unity's
            // default SendMessage reports an error when nothing receives it.
            foreach (var c in go.components.ToList()) Call(c, method);
        }

        /// <summary>Clones a whole hierarchy with its components; references inside point into the clone.</summary>
        internal static GameObject Clone(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            var copy = CloneTree(original, null, map);
            foreach (var pair in map.Where(p => p.Key is Component && !(p.Key is Transform)))
                CopyFields(pair.Key, pair.Value, map);
            roots.Add(copy);
            if (copy.activeInHierarchy) Awaken(copy);
            return copy;
        }

        static GameObject CloneTree(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            // The clone keeps the original's name; Unity's Instantiate adds "(Clone)" to it.
            var copy = new GameObject(original.name, false) { active = original.active };
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localScale = original.transform.localScale;
            copy.transform.localEulerAngles = original.transform.localEulerAngles;
            if (parent != null) { copy.transform.parentTransform = parent; parent.children.Add(copy.transform); }
            foreach (var c in original.components.Where(c => !(c is Transform)))
            {
                var cc = (Component)Activator.CreateInstance(c.GetType());
                cc.gameObject = copy;
                cc.name = copy.name;
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (var child in original.transform.children) CloneTree(child.gameObject, copy.transform, map);
            return copy;
        }

        /// <summary>Copies what Unity would serialize: public fields of plain values, objects, arrays and the stand-in's own data.</summary>
        static void CopyFields(Object from, Object to, Dictionary<Object, Object> map)
        {
            // Private fields marked SerializeField, which Unity copies, keep their defaults in the
            // clone here.
            for (var type = from.GetType(); type != null && type != typeof(Component); type = type.BaseType)
                foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    var value = f.GetValue(from);
                    if (value is Object o) f.SetValue(to, map.TryGetValue(o, out var m) ? m : o);
                    else if (value is Array array)
                    {
                        var arr = (Array)array.Clone();
                        for (int i = 0; i < arr.Length; i++)
                            if (arr.GetValue(i) is Object e && map.TryGetValue(e, out var me)) arr.SetValue(me, i);
                        f.SetValue(to, arr);
                    }
                    else if (value == null || f.FieldType.IsValueType || value is string || f.FieldType == typeof(Dictionary<string, string>))
                        f.SetValue(to, value);
                }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T>(T arg);

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveAllListeners() => listeners.Clear();
        public void Invoke() { foreach (var l in listeners.ToList()) l(); }
    }

    public class UnityEvent<T>
    {
        List<UnityAction<T>> listeners = new List<UnityAction<T>>();
        public void AddListener(UnityAction<T> call) => listeners.Add(call);
        public void Invoke(T arg) { foreach (var l in listeners.ToList()) l(arg); }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;
        public void SetNativeSize() { }
    }

    /// <summary>onClick holds the listeners added by code; "click" is the handler bound in the editor (scene data).</summary>
    public class Button : Behaviour
    {
        public bool interactable = true;
        public UnityEvent onClick = new UnityEvent();
        public string click;

        internal void Press()
        {
            if (!interactable) return;
            if (click != null) SceneLoader.CallBinding(gameObject, click);
            onClick.Invoke();
        }
    }
}

namespace UnityEngine.EventSystems
{
    using UnityEngine.Events;

    public enum EventTriggerType { PointerEnter, PointerExit, PointerDown, PointerUp, PointerClick }

    public class BaseEventData { }

    public class EventTrigger : MonoBehaviour
    {
        public List<Entry> triggers = new List<Entry>();

        public class TriggerEvent : UnityEvent<BaseEventData> { }

        public class Entry
        {
            public EventTriggerType eventID = EventTriggerType.PointerEnter;
            public TriggerEvent callback = new TriggerEvent();
        }

        internal void Fire(EventTriggerType type)
        {
            foreach (var entry in triggers.Where(e => e.eventID == type).ToList()) entry.callback.Invoke(new BaseEventData());
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        /// <summary>Replaces every object but the kept ones at the end of the frame.</summary>
        public static void LoadScene(string sceneName) => Engine.LoadScene(sceneName);
    }
}

namespace UnityEngine.Analytics
{
    public static class Analytics
    {
        public static void CustomEvent(string customEventName) => Console.WriteLine("[analytics] " + customEventName);
    }
}
