// Stand-in for the engine's player loop (UnityEngine): the levels of the build, fixed frames of
// 1/60 s, the messages the engine sends to scripts, coroutines, input, GUI and the console.
// Nothing is rendered; the start (example/) or a test drives it through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>What the engine itself does: the start and the tests call it to play the levels.</summary>
    public static class Engine
    {
        public const float Step = 1f / 60;

        internal sealed class Routine
        {
            public MonoBehaviour owner;
            public IEnumerator body;
            public int wakeFrame;
            public double wakeTime;
            public bool done;
            public Routine waitFor;
        }

        static readonly List<(string name, Action build)> levels = new List<(string, Action)>();
        static readonly List<GameObject> scene = new List<GameObject>();
        static readonly List<Routine> routines = new List<Routine>();
        static readonly List<Object> doomed = new List<Object>();
        static readonly Dictionary<string, float> streamProgress = new Dictionary<string, float>(StringComparer.OrdinalIgnoreCase);
        static readonly Dictionary<(Type, string), MethodInfo[]> methods = new Dictionary<(Type, string), MethodInfo[]>();
        static readonly List<string> queuedKeys = new List<string>();
        static readonly List<GameObject> queuedClicks = new List<GameObject>();
        static List<GameObject> releasing = new List<GameObject>();
        static int pendingLevel = -1;
        static bool building;
        static int frame;

        static Engine() => CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;

        /// <summary>Every console line: logs, ExternalCall lines, exceptions and loaded levels.</summary>
        public static List<string> Console { get; } = new List<string>();

        /// <summary>What the last OnGUI pass drew, a line per label, box, button or window.</summary>
        public static IReadOnlyList<string> Drawn { get; private set; } = new List<string>();

        /// <summary>The loaded level's live objects.</summary>
        public static IReadOnlyList<GameObject> Objects => scene;

        /// <summary>Setting: where WWW sends every request (scheme, host and port), e.g. http://127.0.0.1:5000.</summary>
        public static string ServerBase { get; set; }

        internal static string LevelName { get; private set; } = "";
        internal static int Level { get; private set; } = -1;

        /// <summary>Adds a level to the build; its number is its place in the order of calls.</summary>
        public static void AddLevel(string name, Action build) => levels.Add((name, build));

        /// <summary>An object kept out of the level until a script instantiates it.</summary>
        public static GameObject Prefab(string name) => new GameObject(name, false);

        /// <summary>Forgets the build, the level, time, input and the console.</summary>
        public static void Reset()
        {
            levels.Clear(); scene.Clear(); routines.Clear(); doomed.Clear(); streamProgress.Clear();
            queuedKeys.Clear(); queuedClicks.Clear(); releasing.Clear(); Console.Clear();
            pendingLevel = -1; Level = -1; LevelName = "";
            Drawn = new List<string>();
            Time.Reset();
            Input.Reset();
            GUI.pressed = null;
        }

        public static void SetStreamProgress(string level, float progress) => streamProgress[level] = progress;

        internal static float StreamProgress(string level) => streamProgress.TryGetValue(level, out float p) ? p : 1;

        public static void SetAxis(string axis, float value) => Input.axes[axis] = value;

        /// <summary>A key pressed in the next frame.</summary>
        public static void PressKey(string key) => queuedKeys.Add(key.ToLowerInvariant());

        /// <summary>A click on the object in the next frame, released the frame after.</summary>
        public static void Click(GameObject target) => queuedClicks.Add(target);

        /// <summary>A click on the GUI button with this text (or texture name) in the next frame.</summary>
        public static void PressButton(string text) => GUI.pressed = text.Trim();

        /// <summary>Two objects meet: trigger or collision messages to both, and the controller's hit.</summary>
        public static void Touch(GameObject a, GameObject b)
        {
            Collider ca = a.GetComponent<Collider>(), cb = b.GetComponent<Collider>();
            if ((ca && ca.isTrigger) || (cb && cb.isTrigger))
            {
                Send(a, "OnTriggerEnter", cb);
                Send(b, "OnTriggerEnter", ca);
            }
            else
            {
                Send(a, "OnCollisionEnter", new Collision { gameObject = b });
                Send(b, "OnCollisionEnter", new Collision { gameObject = a });
                foreach ((GameObject mover, Collider other) in new[] { (a, cb), (b, ca) })
                    if (mover.GetComponent<CharacterController>() && other)
                        Send(mover, "OnControllerColliderHit", new ControllerColliderHit
                        {
                            collider = other,
                            moveDirection = other.transform.position - mover.transform.position,
                        });
            }
        }

        public static void Frames(int count)
        {
            for (int i = 0; i < count; i++) Frame();
        }

        public static void Seconds(float seconds) => Frames((int)Math.Round(seconds / Step));

        /// <summary>One frame: a pending level load, input, Start, Update, coroutines, LateUpdate, OnGUI.</summary>
        public static void Frame()
        {
            if (pendingLevel >= 0) LoadNow();
            frame++;
            Time.Advance();
            Input.keys = new HashSet<string>(queuedKeys);
            Input.mouse = queuedClicks.Count > 0 || GUI.pressed != null;
            queuedKeys.Clear();
            foreach (GameObject g in releasing) if (g) Send(g, "OnMouseUp", null);
            releasing = queuedClicks.ToList();
            queuedClicks.Clear();
            foreach (GameObject g in releasing)
                foreach (string message in new[] { "OnMouseEnter", "OnMouseOver", "OnMouseDown" })
                    if (g) Send(g, message, null);
            foreach (MonoBehaviour script in Scripts())
                if (!script.started && script.gameObject)
                {
                    script.started = true;
                    Call(script, "Start", null, false);
                }
            Each("Update");
            foreach (Routine routine in routines.ToList())
            {
                if (routine.done) continue;
                if (!routine.owner.gameObject) routine.done = true;
                else if (frame >= routine.wakeFrame && Time.now + 1e-6 >= routine.wakeTime && (routine.waitFor == null || routine.waitFor.done)) Resume(routine);
            }
            routines.RemoveAll(r => r.done);
            Each("LateUpdate");
            GUI.pass = new List<string>();
            Each("OnGUI");
            Drawn = GUI.pass;
            GUI.pass = null;
            GUI.pressed = null;
            Sweep();
        }

        static IEnumerable<MonoBehaviour> Scripts() =>
            scene.ToList().SelectMany(g => g.components.ToList()).OfType<MonoBehaviour>();

        static void Each(string message)
        {
            foreach (MonoBehaviour script in Scripts())
                if (script.started && script.enabled && script.gameObject) Call(script, message, null, false);
        }

        internal static void Log(string line) => Console.Add(line);

        internal static void RequestLevel(string name)
        {
            int index = levels.FindIndex(l => string.Equals(l.name, name, StringComparison.OrdinalIgnoreCase));
            if (index < 0) Debug.LogError("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
            else pendingLevel = index;
        }

        internal static void RequestLevel(int index)
        {
            if (index < 0 || index >= levels.Count) Debug.LogError("Level " + index + " couldn't be loaded because it has not been added to the build settings.");
            else pendingLevel = index;
        }

        static void LoadNow()
        {
            int index = pendingLevel;
            pendingLevel = -1;
            foreach (GameObject g in scene) Ruin(g);
            scene.Clear();
            routines.Clear();
            doomed.Clear();
            Level = index;
            LevelName = levels[index].name;
            Time.levelStart = Time.now;
            Log("Loaded level " + index + ": " + LevelName);
            building = true;
            try { levels[index].build(); }
            finally { building = false; }
            foreach (MonoBehaviour script in Scripts()) Call(script, "Awake", null, false);
        }

        internal static void Enter(GameObject g) => scene.Add(g);

        internal static void Added(Component component)
        {
            if (component is MonoBehaviour script && component.gameObject.live && !building) Call(script, "Awake", null, false);
        }

        internal static GameObject Find(string name) => scene.Find(g => g.name == name && g);

        internal static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null) return original.Copy();
            var copy = new GameObject(source.name + "(Clone)", false);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Component component in source.components.Skip(1))
            {
                var clone = (Component)component.Copy();
                clone.gameObject = copy;
                clone.started = false;
                copy.components.Add(clone);
            }
            copy.live = true;
            Enter(copy);
            foreach (MonoBehaviour script in copy.components.OfType<MonoBehaviour>().ToList()) Call(script, "Awake", null, false);
            return original is Component ? copy.GetComponent(original.GetType()) : copy;
        }

        internal static void Destroy(Object obj)
        {
            if (obj) doomed.Add(obj);
        }

        static void Sweep()
        {
            foreach (Object obj in doomed)
            {
                if (obj is GameObject g) { scene.Remove(g); Ruin(g); }
                else if (obj is Component c) { c.gameObject.components.Remove(c); c.destroyed = true; }
            }
            doomed.Clear();
        }

        static void Ruin(GameObject g)
        {
            g.destroyed = true;
            foreach (Component c in g.components) c.destroyed = true;
        }

        internal static void Send(GameObject target, string message, object argument)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
                Call(script, message, argument, true);
            Sweep();
        }

        /// <summary>Calls a script's method by name, with or without the argument; an IEnumerator result runs as a coroutine.</summary>
        static void Call(MonoBehaviour script, string message, object argument, bool hasArgument)
        {
            if (!methods.TryGetValue((script.GetType(), message), out MethodInfo[] found))
            {
                found = script.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(m => m.Name == message && m.GetParameters().Length <= 1)
                    .OrderBy(m => m.GetParameters().Length == (hasArgument ? 1 : 0) ? 0 : 1).ToArray();
                methods[(script.GetType(), message)] = found;
            }
            if (found.Length == 0) return;
            MethodInfo method = found[0];
            object[] args = Array.Empty<object>();
            if (method.GetParameters().Length == 1)
            {
                Type type = method.GetParameters()[0].ParameterType;
                args = new[] { argument == null || type.IsInstanceOfType(argument) ? argument : Convert.ChangeType(argument, type) };
            }
            try
            {
                if (method.Invoke(script, args) is IEnumerator routine) StartCoroutine(script, routine);
            }
            catch (TargetInvocationException e)
            {
                LogException(e.InnerException, script.GetType().Name + "." + message);
            }
        }

        static void LogException(Exception e, string where) =>
            Log(e.GetType().Name + ": " + e.Message + "\n  at " + where);

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator body)
        {
            var routine = new Routine { owner = owner, body = body };
            Resume(routine);
            if (!routine.done) routines.Add(routine);
            return new Coroutine { routine = routine };
        }

        /// <summary>Runs a coroutine to its next yield and notes when it wants to go on.</summary>
        static void Resume(Routine routine)
        {
            try
            {
                routine.done = !routine.body.MoveNext();
            }
            catch (Exception e)
            {
                routine.done = true;
                LogException(e, routine.owner.GetType().Name + " (coroutine)");
            }
            if (routine.done) return;
            // A WWW is done when it is made, so it, like any other value, waits one frame; a started
            // coroutine is waited for until it ends.
            routine.wakeFrame = frame + 1;
            routine.wakeTime = routine.body.Current is WaitForSeconds wait ? Time.now + wait.seconds : 0;
            routine.waitFor = (routine.body.Current as Coroutine)?.routine;
        }
    }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal Engine.Routine routine;
    }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds) { this.seconds = seconds; }
    }

    public static class Time
    {
        internal static double now, levelStart;
        static float delta;

        public static float timeScale { get; set; } = 1;
        public static float time => (float)now;
        public static float deltaTime => delta;
        public static float timeSinceLevelLoad => (float)(now - levelStart);

        internal static void Advance()
        {
            // Each frame lasts exactly one Step of 1/60 s, scaled by timeScale, so time and
            // deltaTime depend only on how many frames have run, unlike Unity, where deltaTime
            // follows the real time the last frame took.
            delta = Engine.Step * timeScale;
            now += delta;
        }

        internal static void Reset()
        {
            now = levelStart = 0;
            delta = 0;
            timeScale = 1;
        }
    }

    public static class Input
    {
        internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        internal static HashSet<string> keys = new HashSet<string>();
        internal static bool mouse;

        /// <summary>
        /// An axis that was never set gives 0 here, unlike Unity, which throws for an axis name not
        /// defined in its input settings.
        /// </summary>
        public static float GetAxis(string axisName) => axes.TryGetValue(axisName, out float value) ? value : 0;

        public static bool GetKey(string name) => keys.Contains(name.ToLowerInvariant());

        /// <summary>True in the frame of a key press or a mouse click.</summary>
        public static bool anyKeyDown => keys.Count > 0 || mouse;

        internal static void Reset()
        {
            axes.Clear();
            keys.Clear();
            mouse = false;
        }
    }

    public static class Application
    {
        public static string loadedLevelName => Engine.LevelName;
        public static int loadedLevel => Engine.Level;

        /// <summary>Takes effect at the start of the next frame; an unknown level logs an error.</summary>
        public static void LoadLevel(string name) => Engine.RequestLevel(name);

        public static void LoadLevel(int index) => Engine.RequestLevel(index);

        /// <summary>The hosting web page is not here: the call is printed.</summary>
        public static void ExternalCall(string functionName, params object[] args) =>
            Engine.Log("ExternalCall: " + functionName + "(" + string.Join(", ", args) + ")");

        public static bool CanStreamedLevelBeLoaded(string levelName) => Engine.StreamProgress(levelName) >= 1;

        public static float GetStreamProgressForLevel(string levelName) => Engine.StreamProgress(levelName);
    }

    public static class Debug
    {
        public static void Log(object message) => Engine.Log(message?.ToString() ?? "Null");

        public static void LogError(object message) => Engine.Log("Error: " + message);
    }

    public static class GUI
    {
        internal static List<string> pass;
        internal static string pressed;

        public delegate void WindowFunction(int id);

        public static Color color { get; set; } = Color.white;

        /// <summary>
        /// Outside an OnGUI pass, pass is null and the call records nothing, unlike Unity, which
        /// throws when a GUI function is called outside OnGUI; the position is ignored by every
        /// control here.
        /// </summary>
        public static void Label(Rect position, string text) => pass?.Add("Label: " + text);

        public static void Box(Rect position, string text) => pass?.Add("Box: " + text);

        /// <summary>True once, in the pass after the start pressed the button with this text.</summary>
        public static bool Button(Rect position, string text)
        {
            pass?.Add("Button: " + text);
            if (pressed == null || pressed != text?.Trim()) return false;
            pressed = null;
            return true;
        }

        public static bool Button(Rect position, Texture image) => Button(position, image?.name);

        /// <summary>
        /// The window function runs at once inside this call and the rectangle comes back
        /// unchanged, so a window never moves, unlike Unity, which runs window functions after the
        /// rest of the GUI pass and returns the dragged position.
        /// </summary>
        public static Rect Window(int id, Rect clientRect, WindowFunction func, string text)
        {
            pass?.Add("Window: " + text);
            func(id);
            return clientRect;
        }

        /// <summary>
        /// An empty body: nothing is clipped or offset, as Unity's groups do to their contents.
        /// </summary>
        public static void BeginGroup(Rect position) { }

        public static void EndGroup() { }
    }
}
