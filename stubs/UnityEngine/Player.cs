// Stand-in for the Unity player (the host program cannot be had here): the player loop (Awake, OnEnable, Start, Update,
// LateUpdate, coroutines, trigger messages, mesh rebuilds, Destroy) and the host's input and screen as typed commands
// read one a line (see README.md), with `show` printing what the objects show.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.EventSystems;

namespace UnityEngine
{
    public static class Player
    {
        internal static int frame;
        internal static bool quit;
        internal static readonly List<Object> destroyQueue = new();
        internal static readonly List<Coroutine> coroutines = new();
        static bool loading;
        static GameObject over;
        static readonly HashSet<(Collider, Collider)> touching = new();
        static readonly Dictionary<(Type, string), MethodInfo> methods = new();

        // While the scene is built, Awake waits until its fields are filled, as when a scene loads.
        public static void BeginScene() => loading = true;
        public static void EndScene()
        {
            loading = false;
            foreach (var root in GameObject.roots.ToList()) AwakeTree(root);
        }

        internal static MethodInfo Method(Type type, string name)
        {
            if (methods.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null; t = t.BaseType)
                m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(x => x.Name == name);
            return methods[(type, name)] = m;
        }

        // Calls a message on a component; an exception is logged and the loop goes on, as in Unity.
        internal static void Send(Component c, string name, params object[] args)
        {
            var m = Method(c.GetType(), name);
            if (m == null || m.GetParameters().Length != args.Length) return;
            try
            {
                var result = m.Invoke(c, args);
                if (result is IEnumerator routine && c is MonoBehaviour mb) mb.StartCoroutine(routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
        }

        static void Awake(MonoBehaviour mb)
        {
            if (mb.awoken || mb.destroyed) return;
            mb.awoken = true;
            Send(mb, "Awake");
            if (mb.enabled && mb.gameObject.activeInHierarchy) Send(mb, "OnEnable");
        }

        internal static void AwakeTree(GameObject g)
        {
            if (loading || !g.activeInHierarchy) return;
            foreach (var mb in g.GetComponents<MonoBehaviour>()) Awake(mb);
            foreach (Transform ch in g.transform.children.ToList()) AwakeTree(ch.gameObject);
        }

        internal static void Added(Component c)
        {
            if (!loading && c is MonoBehaviour mb && c.gameObject.activeInHierarchy) Awake(mb);
        }

        internal static void Activated(GameObject g)
        {
            if (loading) return;
            foreach (var mb in g.GetComponentsInChildren<MonoBehaviour>())
                if (!mb.awoken) Awake(mb); else if (mb.enabled) Send(mb, "OnEnable");
        }

        internal static void Deactivated(GameObject g)
        {
            if (loading) return;
            foreach (var mb in g.GetComponentsInChildren<MonoBehaviour>(true))
                if (mb.awoken && mb.enabled) Send(mb, "OnDisable");
        }

        internal static void DestroyNow(Object o)
        {
            if (o is null || o.destroyed) return;
            if (o is GameObject g)
            {
                foreach (Transform ch in g.transform.children.ToList()) DestroyNow(ch.gameObject);
                // Only OnDestroy is sent here, to each awoken behaviour. Unity also sends
                // OnDisable first to each enabled behaviour on an active object that it destroys.
                foreach (var c in g.components) { if (c is MonoBehaviour mb && mb.awoken) Send(mb, "OnDestroy"); c.destroyed = true; }
                g.destroyed = true;
                if (g.transform.parentTransform != null) g.transform.parentTransform.children.Remove(g.transform);
                else GameObject.roots.Remove(g);
            }
            else if (o is Transform t) DestroyNow(t.gameObject);
            else if (o is Component c) { c.destroyed = true; c.gameObject.components.Remove(c); }
            else o.destroyed = true;
        }

        static List<MonoBehaviour> Behaviours() =>
            GameObject.All().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && b.awoken && !b.destroyed).ToList();

        // One frame of the player loop.
        public static void Frame()
        {
            foreach (var mb in Behaviours().Where(b => !b.started)) { mb.started = true; Send(mb, "Start"); }
            foreach (var mb in Behaviours()) if (mb.started && !mb.destroyed && mb.enabled) Send(mb, "Update");
            foreach (var co in coroutines.ToList()) co.Step();
            coroutines.RemoveAll(co => co.done);
            foreach (var mb in Behaviours()) if (mb.started && !mb.destroyed && mb.enabled) Send(mb, "LateUpdate");
            // Trigger messages come here after LateUpdate. Unity sends them in the physics step,
            // which runs ahead of Update.
            Triggers();
            foreach (var g in GameObject.All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<UI.Graphic>()).Where(g => g.dirty).ToList())
                try { g.Rebuild(); } catch (Exception e) { Debug.LogException(e); }
            foreach (var o in destroyQueue.ToList()) DestroyNow(o);
            destroyQueue.Clear();
            Input.EndFrame();
            frame++;
        }

        // Trigger messages between overlapping boxes, where one side has a Rigidbody, as in Unity's physics.
        static void Triggers()
        {
            var all = GameObject.All().Where(g => g.activeInHierarchy).SelectMany(g => g.GetComponents<Collider>()).Where(c => c.enabled).ToList();
            var now = new HashSet<(Collider, Collider)>();
            foreach (var a in all.Where(c => c.GetComponent<Rigidbody>() != null))
            {
                var (amin, amax) = a.Box();
                foreach (var b in all)
                {
                    if (b == a) continue;
                    var (bmin, bmax) = b.Box();
                    // The overlap is tested on the boxes' x and y extents alone. Unity tests the
                    // colliders' real shapes.
                    if (amin.x < bmax.x && bmin.x < amax.x && amin.y < bmax.y && bmin.y < amax.y) now.Add((a, b));
                }
            }
            void Both(Collider a, Collider b, string message)
            {
                // Only enabled behaviours get trigger messages here. Unity sends trigger messages
                // to disabled MonoBehaviours too.
                foreach (var mb in a.gameObject.GetComponents<MonoBehaviour>()) if (mb.enabled) Send(mb, message, b);
                foreach (var mb in b.gameObject.GetComponents<MonoBehaviour>()) if (mb.enabled) Send(mb, message, a);
            }
            foreach (var p in touching.ToList())
                if (!now.Contains(p)) { touching.Remove(p); if (p.Item1 != null && p.Item2 != null) Both(p.Item1, p.Item2, "OnTriggerExit"); }
            foreach (var p in now)
                if (touching.Add(p)) Both(p.Item1, p.Item2, "OnTriggerEnter"); else Both(p.Item1, p.Item2, "OnTriggerStay");
        }

        // ---------------------------------------------------------------- typed commands
        const int Settle = 3;

        static void Frames(int n) { for (int i = 0; i < n && !quit; i++) Frame(); }

        public static void Run(TextReader input)
        {
            EndScene();
            Frames(Settle);
            string line;
            while (!quit && (line = input.ReadLine()) != null)
            {
                line = line.Trim();
                if (line.Length == 0 || line.StartsWith("#")) continue;
                try { Command(line); }
                catch (Exception e) { Console.WriteLine("error: " + e.Message); }
                Console.Out.Flush();
            }
        }

        static float F(string s) => float.Parse(s, CultureInfo.InvariantCulture);

        static void Command(string line)
        {
            var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            switch (w[0])
            {
                case "frames": Frames(int.Parse(w[1])); return;
                case "key":
                    Input.down.Add(Enum.Parse<KeyCode>(w[1]));
                    Frames(1 + Settle); return;
                case "hold":
                    var k = Enum.Parse<KeyCode>(w[1]);
                    for (int i = 0; i < int.Parse(w[2]) && !quit; i++) { Input.held.Add(k); Frame(); }
                    Input.held.Remove(k); Input.up.Add(k);
                    Frames(Settle); return;
                case "click":
                    bool withButton = w.Length > 2 && int.TryParse(w[^1], out _);
                    Click(Resolve(string.Join(" ", w[1..(withButton ? ^1 : ^0)])), withButton ? int.Parse(w[^1]) : 0); return;
                case "hover": Hover(Resolve(line.Substring(6).Trim())); Frames(Settle); return;
                case "type":
                    {
                        var g = Resolve(w[1]);
                        var text = line.Length > line.IndexOf(w[1]) + w[1].Length + 1 ? line.Substring(line.IndexOf(w[1]) + w[1].Length + 1) : "";
                        if (g.GetComponent<TMPro.TMP_InputField>() is TMPro.TMP_InputField tmp) { tmp.text = text; tmp.onEndEdit.Invoke(text); }
                        else if (g.GetComponent<UI.InputField>() is UI.InputField f) { f.text = text; f.onEndEdit.Invoke(text); }
                        else throw new Exception("no input field at " + w[1]);
                        Frames(Settle); return;
                    }
                case "choose":
                    {
                        var g = Resolve(w[1]);
                        if (g.GetComponent<TMPro.TMP_Dropdown>() is TMPro.TMP_Dropdown tmp) tmp.value = int.Parse(w[2]);
                        else if (g.GetComponent<UI.Dropdown>() is UI.Dropdown d) d.value = int.Parse(w[2]);
                        else throw new Exception("no dropdown at " + w[1]);
                        Frames(Settle); return;
                    }
                case "scroll": Input.scroll = F(w[1]); Frames(1 + Settle); return;
                case "drag": Drag(int.Parse(w[1]), F(w[2]), F(w[3])); return;
                case "point": Point(Resolve(w[1]), F(w[2]), F(w[3])); return;
                case "pinch": Touches(F(w[1]), 0, 0, true); return;
                case "swipe": Touches(0, F(w[1]), F(w[2]), false); return;
                case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); Frames(Settle); return;
                case "pick": SFB.StandaloneFileBrowser.picked = line.Substring(5).Trim(); return;
                case "show": Show(Resolve(line.Substring(5).Trim()), 0); return;
                case "quit": Application.Quit(); return;
                default: throw new Exception("unknown command " + w[0]);
            }
        }

        // A '/'-separated path of names from a root object; name[k] is the k-th sibling of that name. A first name that is
        // no root's is looked up anywhere in the scene.
        static GameObject Resolve(string path)
        {
            IEnumerable<GameObject> level = GameObject.roots.Where(r => !r.destroyed);
            GameObject found = null;
            var parts = path.Split('/');
            for (int i = 0; i < parts.Length; i++)
            {
                var part = parts[i]; int k = 0;
                int b = part.IndexOf('[');
                if (b > 0 && part.EndsWith("]")) { k = int.Parse(part.Substring(b + 1, part.Length - b - 2)); part = part.Substring(0, b); }
                var candidates = level.Where(g => g.name == part).ToList();
                if (i == 0 && candidates.Count == 0) candidates = GameObject.All().Where(g => g.name == part).ToList();
                found = k < candidates.Count ? candidates[k] : throw new Exception("no object " + path);
                level = found.transform.children.Select(t => t.gameObject);
            }
            return found;
        }

        static Vector2 ScreenPoint(GameObject g) =>
            g.transform is RectTransform || Camera.main == null ? (Vector2)g.transform.position : (Vector2)Camera.main.WorldToScreenPoint(g.transform.position);

        static void Handle<T>(GameObject g, Action<T> call)
        {
            for (var t = g.transform; t != null; t = t.parent)
            {
                var handlers = t.gameObject.GetComponents<T>().Where(h => !(h is Behaviour b) || b.enabled).ToList();
                if (handlers.Count == 0) continue;
                foreach (var h in handlers)
                    try { call(h); } catch (Exception e) { Debug.LogException(e); }
                return;
            }
        }

        // The pointer moves onto g: exit to the object it was over, then enter to g; nothing when it is over g already.
        static Vector2 Hover(GameObject g)
        {
            if (!g.activeInHierarchy) throw new Exception(g.name + " is inactive");
            var pos = ScreenPoint(g);
            Input.mousePosition = pos;
            if (g == over) return pos;
            var e = new PointerEventData { position = pos, pointerEnter = g };
            if (over != null) Handle<IPointerExitHandler>(over, h => h.OnPointerExit(e));
            over = g;
            Handle<IPointerEnterHandler>(g, h => h.OnPointerEnter(e));
            return pos;
        }

        static void Click(GameObject g, int button)
        {
            var pos = Hover(g);
            var e = new PointerEventData { button = (PointerEventData.InputButton)button, position = pos, pressPosition = pos, pointerPress = g, pointerEnter = g };
            Handle<IPointerDownHandler>(g, h => h.OnPointerDown(e));
            Handle<IPointerUpHandler>(g, h => h.OnPointerUp(e));
            Handle<IPointerClickHandler>(g, h => h.OnPointerClick(e));
            if (button == 0)
            {
                // The button's onClick is invoked directly here, after the pointer handlers. In
                // Unity the Button raises onClick from its own OnPointerClick, and it also checks
                // that the button is active.
                if (g.GetComponent<UI.Button>() is UI.Button bt && bt.enabled && bt.interactable) bt.onClick.Invoke();
                if (g.GetComponent<UI.Toggle>() is UI.Toggle tg && tg.enabled && tg.interactable) tg.isOn = !tg.isOn;
                if (g.GetComponent<TMPro.TMP_InputField>() is TMPro.TMP_InputField tf) tf.ActivateInputField();
                if (g.GetComponent<UI.InputField>() is UI.InputField f) f.ActivateInputField();
            }
            Frames(Settle);
        }

        static void Point(GameObject g, float u, float v)
        {
            var rt = g.transform as RectTransform ?? throw new Exception(g.name + " has no RectTransform");
            var r = rt.rect;
            Vector2 pos = rt.TransformPoint(new Vector3(r.x + u * r.width, r.y + v * r.height, 0));
            Input.mousePosition = pos;
            var e = new PointerEventData { position = pos, pressPosition = pos, pointerPress = g };
            Handle<IPointerDownHandler>(g, h => h.OnPointerDown(e));
            Handle<IDragHandler>(g, h => h.OnDrag(e));
            Frames(Settle);
        }

        static void Drag(int button, float dx, float dy)
        {
            const int steps = 4;
            var start = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
            Input.mousePosition = start;
            Input.mouseDown[button] = true; Input.mouseHeld[button] = true;
            Frame();
            for (int i = 1; i <= steps && !quit; i++) { Input.mousePosition = start + new Vector3(dx * i / steps, dy * i / steps, 0); Frame(); }
            Input.mouseHeld[button] = false; Input.mouseUp[button] = true;
            Frames(1 + Settle);
        }

        // Touches land (Began), move a few frames (Moved, with the move since the last frame) and lift (Ended, no move);
        // a pinch starts with the fingers 100 px apart, or farther when they close in.
        static void Touches(float spread, float dx, float dy, bool pinch)
        {
            const int steps = 4;
            var c = new Vector2(Screen.width / 2f, Screen.height / 2f);
            Touch[] At(int i, TouchPhase phase)
            {
                float s = 100 + Math.Max(0, -spread) + spread * i / steps;
                var d = new Vector2(spread / steps / 2, 0);
                if (pinch)
                    return new[] {
                        new Touch { fingerId = 0, position = c - new Vector2(s / 2, 0), deltaPosition = phase != TouchPhase.Moved ? Vector2.zero : -d, phase = phase },
                        new Touch { fingerId = 1, position = c + new Vector2(s / 2, 0), deltaPosition = phase != TouchPhase.Moved ? Vector2.zero : d, phase = phase } };
                var step = new Vector2(dx / steps, dy / steps);
                return new[] { new Touch { position = c + step * i, deltaPosition = phase != TouchPhase.Moved ? Vector2.zero : step, phase = phase } };
            }
            Input.touchList = At(0, TouchPhase.Began); Input.mousePosition = Input.touchList[0].position; Frame();
            for (int i = 1; i <= steps && !quit; i++) { Input.touchList = At(i, TouchPhase.Moved); Input.mousePosition = Input.touchList[0].position; Frame(); }
            Input.touchList = At(steps, TouchPhase.Ended); Frame();
            Input.touchList = new Touch[0];
            Frames(Settle);
        }

        internal static string Esc(string s) => (s ?? "").Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "").Replace("\0", "");
        internal static string Rgb(Color c) => FormattableString.Invariant($"rgb({c.r:0.###},{c.g:0.###},{c.b:0.###}{(c.a < 1 ? "," + c.a.ToString("0.###", CultureInfo.InvariantCulture) : "")})");

        static void Show(GameObject g, int depth)
        {
            var pad = new string(' ', 2 * depth);
            var p = g.transform.position;
            if (!g.activeSelf) { Console.WriteLine($"{pad}{g.name} inactive"); return; }
            var what = g.components.Select(c => c.Show()).Where(s => s != null);
            Console.WriteLine(FormattableString.Invariant($"{pad}{g.name} ({p.x:0.###},{p.y:0.###}) ") + string.Join("; ", what));
            foreach (Transform ch in g.transform.children.ToList()) Show(ch.gameObject, depth + 1);
        }
    }
}
