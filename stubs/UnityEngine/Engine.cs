// Stand-in for the Unity engine (the host program cannot be had here): the engine's services and components,
// kept as plain state that the player's `show` prints; nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message) => Console.Error.WriteLine(message);
        public static void LogError(object message) => Console.Error.WriteLine("error: " + message);
        public static void LogException(Exception e) =>
            Console.Error.WriteLine($"exception: {e.GetType().Name}: {e.Message} {e.StackTrace?.Split('\n').FirstOrDefault(l => !l.Contains(" System."))?.Trim()}");
    }

    public static class Time
    {
        /// <summary>
        /// Fixed at a thirtieth of a second, where Unity gives the measured time of the last frame.
        /// </summary>
        public static float deltaTime => 1f / 30f;
    }

    public static class Application
    {
        public static string persistentDataPath
        {
            get
            {
                // Read from an environment variable or from a folder in the user's home, where
                // Unity's path is chosen by the platform.
                var path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (string.IsNullOrEmpty(path))
                    path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".nuclidemap");
                Directory.CreateDirectory(path);
                return path;
            }
        }
        public static int targetFrameRate { get; set; } = -1;
        /// <summary>
        /// Only prints the URL, where Unity opens it.
        /// </summary>
        public static void OpenURL(string url) => Console.WriteLine("open URL: " + url);
        public static void Quit() => Player.quit = true;
    }

    public static class Screen
    {
        /// <summary>
        /// Settable here, with fixed defaults; in Unity both are read-only and give the real
        /// window's size.
        /// </summary>
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
    }

    public enum KeyCode
    {
        None, Backspace, Tab, Return, Escape, Space, Delete, LeftShift, RightShift, LeftControl, RightControl,
        UpArrow, DownArrow, RightArrow, LeftArrow, Alpha0, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, KeypadEnter, Mouse0, Mouse1, Mouse2
    }

    public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position, deltaPosition;
        public TouchPhase phase;
    }

    // The host's input for the current frame, set by the player's typed commands.
    public static class Input
    {
        internal static readonly HashSet<KeyCode> down = new(), held = new(), up = new();
        internal static readonly bool[] mouseDown = new bool[3], mouseHeld = new bool[3], mouseUp = new bool[3];
        internal static float scroll;
        internal static Touch[] touchList = new Touch[0];
        public static Vector3 mousePosition { get; internal set; }
        public static bool multiTouchEnabled { get; set; }
        public static bool GetKeyDown(KeyCode k) => down.Contains(k);
        public static bool GetKey(KeyCode k) => held.Contains(k) || down.Contains(k);
        public static bool GetMouseButtonDown(int b) => mouseDown[b];
        public static bool GetMouseButton(int b) => mouseHeld[b] || mouseDown[b];
        public static bool GetMouseButtonUp(int b) => mouseUp[b];
        public static float GetAxis(string axis) => axis == "Mouse ScrollWheel" ? scroll : 0;
        public static int touchCount => touchList.Length;
        public static Touch GetTouch(int i) => touchList[i];
        public static Touch[] touches => touchList;
        internal static void EndFrame()
        {
            down.Clear(); up.Clear(); scroll = 0;
            for (int i = 0; i < 3; i++) { mouseDown[i] = false; mouseUp[i] = false; }
        }
    }

    public class Camera : Behaviour
    {
        public Color backgroundColor = new Color(0.19f, 0.3f, 0.47f);
        public float orthographicSize = 5;
        public static Camera main => GameObject.FindGameObjectsWithTag("MainCamera").Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled);
        float aspect => (float)Screen.width / Screen.height;
        public Vector3 WorldToViewportPoint(Vector3 p)
        {
            var c = transform.position;
            // Orthographic only, and the camera's rotation is not applied; Unity also handles
            // perspective cameras.
            return new Vector3((p.x - c.x) / (2 * orthographicSize * aspect) + 0.5f, (p.y - c.y) / (2 * orthographicSize) + 0.5f, p.z - c.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 v)
        {
            var c = transform.position;
            return new Vector3(c.x + (v.x - 0.5f) * 2 * orthographicSize * aspect, c.y + (v.y - 0.5f) * 2 * orthographicSize, c.z + v.z);
        }
        public Vector3 WorldToScreenPoint(Vector3 p) { var v = WorldToViewportPoint(p); return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z); }
        public Vector3 ScreenToWorldPoint(Vector3 s) => ViewportToWorldPoint(new Vector3(s.x / Screen.width, s.y / Screen.height, s.z));
        internal override string Show() => $"camera background {Player.Rgb(backgroundColor)} size {orthographicSize:0.###}";
    }

    // Colliders are axis-aligned trigger boxes; the player sends OnTriggerEnter/Stay/Exit between overlapping boxes.
    public class Collider : Component
    {
        public bool enabled = true;
        public Vector3 center;
        public Vector3 size = new Vector3(1, 1, 1);
        internal (Vector2 min, Vector2 max) Box()
        {
            var s = Vector3.Scale(transform.lossyScale, size);
            var c = transform.TransformPoint(center);
            return (new Vector2(c.x - Math.Abs(s.x) / 2, c.y - Math.Abs(s.y) / 2), new Vector2(c.x + Math.Abs(s.x) / 2, c.y + Math.Abs(s.y) / 2));
        }
    }
    public class BoxCollider : Collider { }
    public class Rigidbody : Component { }

    public class Material : Object
    {
        public Color color = Color.white;
        public Material() { }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material material = new Material();
        public Rendering.ShadowCastingMode shadowCastingMode;
        public bool receiveShadows = true;
        public bool allowOcclusionWhenDynamic = true;
        internal override string Show() => enabled ? null : "renderer off";
    }

    public class SpriteRenderer : Renderer
    {
        public Color color = Color.white;
        internal override string Show() => enabled ? "colour " + Player.Rgb(color) : "hidden";
    }

    public class MeshRenderer : Renderer { }

    public enum LineAlignment { View, TransformZ }

    public class LineRenderer : Renderer
    {
        public bool useWorldSpace = true;
        public float startWidth = 1, endWidth = 1;
        public LineAlignment alignment;
        public Vector3[] points = { Vector3.zero, Vector3.zero };
        public int positionCount
        {
            get => points.Length;
            set { var p = new Vector3[value]; Array.Copy(points, p, Math.Min(value, points.Length)); points = p; }
        }
        public void SetPosition(int i, Vector3 p) => points[i] = p;
        internal override string Show() =>
            $"line {Player.Rgb(material?.color ?? Color.white)} width {startWidth:0.###} [" +
            string.Join(" ", points.Select(p => $"({p.x:0.###},{p.y:0.###})")) + "]" + (enabled ? "" : " renderer off");
    }

    public class TextMesh : Component
    {
        public string text = "";
        public Color color = Color.white;
        public int fontSize;
        internal override string Show() => $"text \"{Player.Esc(text)}\" {Player.Rgb(color)}";
    }

    public class TextAsset : Object
    {
        public string text { get; }
        public TextAsset(string text) { this.text = text; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
        public FilterMode filterMode;
        public TextureWrapMode wrapMode;
    }
    public enum TextureFormat { RGBA32, RGB24, ARGB32 }
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, false) { }
        public Texture2D(int width, int height, TextureFormat format, bool mipChain) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixels(Color[] colors) => pixels = (Color[])colors.Clone();
        public void Apply() { }
        // Reads the size of a PNG file's header; the pixels are not decoded (nothing is rendered).
        public bool LoadImage(byte[] data)
        {
            // JPG data returns false here, though Unity's LoadImage also decodes JPG.
            if (data.Length < 24 || data[1] != 'P' || data[2] != 'N' || data[3] != 'G') return false;
            width = (data[16] << 24) | (data[17] << 16) | (data[18] << 8) | data[19];
            height = (data[20] << 24) | (data[21] << 16) | (data[22] << 8) | data[23];
            pixels = new Color[width * height];
            return true;
        }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        /// <summary>
        /// The pivot is ignored here; Unity keeps it in the sprite.
        /// </summary>
        public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) => new Sprite { texture = texture, rect = rect };
    }

    public enum CursorMode { Auto, ForceSoftware }
    public static class Cursor
    {
        // Prints the cursor it shows: the screen is the host's.
        public static void SetCursor(Texture2D texture, Vector2 hotspot, CursorMode mode) => Console.WriteLine("cursor: " + (texture == null ? "default" : texture.name));
    }

    public class CanvasGroup : Component
    {
        public float alpha = 1;
        internal override string Show() => $"alpha {alpha:0.###}";
    }

    public class Canvas : Behaviour { }

    public static class RectTransformUtility
    {
        // Overlay canvases: screen pixels are world positions, so the local point is the inverse transform.
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint)
        {
            localPoint = rect.InverseTransformPoint(screenPoint);
            return true;
        }
    }

    public static class JsonUtility
    {
        static readonly JsonSerializerOptions options = new() { IncludeFields = true };
        /// <summary>
        /// Serializes public properties as well as public fields, and skips private
        /// [SerializeField] fields, unlike Unity's ToJson.
        /// </summary>
        public static string ToJson(object obj) => JsonSerializer.Serialize(obj, obj.GetType(), options);
    }

    public static class GUI
    {
        /// <summary>
        /// Does nothing here; Unity moves keyboard focus to the named control.
        /// </summary>
        public static void FocusControl(string name) { }
    }

    public class GraphicsBuffer { }

    public class YieldInstruction { }

    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour owner;
        readonly Stack<IEnumerator> stack = new();
        internal bool done;
        internal Coroutine(MonoBehaviour owner, IEnumerator routine) { this.owner = owner; stack.Push(routine); }
        // Runs the routine to its next yield.
        internal void Step()
        {
            if (done) return;
            if (owner == null || !owner.gameObject.activeInHierarchy) { done = true; return; }
            while (stack.Count > 0)
            {
                var top = stack.Peek();
                if (!top.MoveNext()) { stack.Pop(); continue; }
                switch (top.Current)
                {
                    case IEnumerator inner: stack.Push(inner); continue;
                    case Coroutine other: if (!other.done) { stack.Push(WaitFor(other)); } continue;
                    // Any other yielded value, a time-based instruction included, only ends this
                    // step, so no time is waited as it would be in Unity.
                    default: return;
                }
            }
            done = true;
        }
        static IEnumerator WaitFor(Coroutine other) { while (!other.done) yield return null; }
    }

    // Loads a file: or local path; the download completes at once.
    public class WWW : IEnumerator
    {
        public string url { get; }
        public string error { get; }
        public byte[] bytes { get; }
        public WWW(string url)
        {
            this.url = url;
            var path = url.StartsWith("file://") ? new Uri(url).LocalPath : url;
            // An http URL is read as a file path and fails into error here; Unity downloads it,
            // and not at once.
            try { bytes = File.ReadAllBytes(path); } catch (Exception e) { error = e.Message; bytes = new byte[0]; }
        }
        public Texture2D texture { get { var t = new Texture2D(8, 8); t.LoadImage(bytes); return t; } }
        public object Current => null;
        public bool MoveNext() => false;
        public void Reset() { }
    }

    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string header) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute { public readonly Type type; public RequireComponent(Type type) { this.type = type; } }
}

namespace UnityEngine.Rendering
{
    public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
}
