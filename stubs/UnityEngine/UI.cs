// Stand-in for Unity's UI, EventSystems and Events (the host program cannot be had here): UI state, events and meshes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new();
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void Invoke() { foreach (var l in listeners.ToList()) l(); }
    }

    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> listeners = new();
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg) { foreach (var l in listeners.ToList()) l(arg); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData
    {
        public enum InputButton { Left, Right, Middle }
        public InputButton button;
        public Vector2 position, pressPosition;
        public Camera pressEventCamera;
        public GameObject pointerPress, pointerEnter;
    }

    public interface IEventSystemHandler { }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
    public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

    public class EventSystem : Behaviour
    {
        static EventSystem instance;
        public static EventSystem current
        {
            // When no EventSystem exists, this stub finds or creates one. Unity's
            // EventSystem.current gives null in that case.
            get => instance != null ? instance : instance = FindObjectOfType<EventSystem>() ?? new GameObject("EventSystem").AddComponent<EventSystem>();
            set => instance = value;
        }
        public GameObject currentSelectedGameObject { get; private set; }
        public void SetSelectedGameObject(GameObject selected) => currentSelectedGameObject = selected;
    }
}

namespace UnityEngine.UI
{
    public class UIBehaviour : MonoBehaviour { }

    public class VertexHelper
    {
        internal readonly List<Vector3> vertices = new();
        internal readonly List<Color> colors = new();
        internal readonly List<int> indices = new();
        public int currentVertCount => vertices.Count;
        public int currentIndexCount => indices.Count;
        public void Clear() { vertices.Clear(); colors.Clear(); indices.Clear(); }
        /// <summary>
        /// The uv0 argument is dropped here, unlike Unity, which stores it with the vertex.
        /// </summary>
        public void AddVert(Vector3 position, Color32 color, Vector4 uv0) { vertices.Add(position); colors.Add(color); }
        public void AddTriangle(int a, int b, int c) { indices.Add(a); indices.Add(b); indices.Add(c); }
    }

    public abstract class Graphic : UIBehaviour
    {
        [SerializeField] protected Color m_Color = Color.white;
        public bool raycastTarget = true;
        internal bool dirty = true;
        internal VertexHelper mesh;
        public virtual Color color { get => m_Color; set { m_Color = value; SetVerticesDirty(); } }
        public RectTransform rectTransform => transform as RectTransform;
        public virtual void SetVerticesDirty() => dirty = true;
        protected virtual void OnPopulateMesh(VertexHelper vh)
        {
            vh.Clear();
            var r = rectTransform.rect;
            vh.AddVert(new Vector3(r.xMin, r.yMin), color, Vector2.zero);
            vh.AddVert(new Vector3(r.xMin, r.yMax), color, Vector2.zero);
            vh.AddVert(new Vector3(r.xMax, r.yMax), color, Vector2.zero);
            vh.AddVert(new Vector3(r.xMax, r.yMin), color, Vector2.zero);
            vh.AddTriangle(0, 1, 2); vh.AddTriangle(2, 3, 0);
        }
        // Called by the player at the end of a frame on a dirty graphic, so that the mesh is really built.
        internal void Rebuild()
        {
            dirty = false;
            mesh ??= new VertexHelper();
            OnPopulateMesh(mesh);
        }
        internal string ShowMesh() => mesh == null ? "" : $" mesh quads {mesh.currentIndexCount / 6}";
        internal override string Show() => "colour " + Player.Rgb(color) + ShowMesh();
    }

    public class MaskableGraphic : Graphic { }

    public class Image : MaskableGraphic
    {
        public Sprite sprite;
    }

    public class RawImage : MaskableGraphic
    {
        public Texture texture;
        internal override string Show() => base.Show() + (texture == null ? " no texture" : $" texture {texture.width}x{texture.height}");
    }

    public class Text : MaskableGraphic
    {
        public string text = "";
        internal override string Show() => $"text \"{Player.Esc(text)}\" {Player.Rgb(color)}";
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable = true;
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new();
    }

    public class Toggle : Selectable
    {
        public class ToggleEvent : UnityEvent<bool> { }
        public ToggleEvent onValueChanged = new();
        [SerializeField] bool m_IsOn;
        public bool isOn { get => m_IsOn; set { if (m_IsOn == value) return; m_IsOn = value; onValueChanged.Invoke(value); } }
        internal override string Show() => "isOn " + isOn;
    }

    public class InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new();
        public SubmitEvent onEndEdit = new();
        [SerializeField] string m_Text = "";
        public Text textComponent;
        public bool isFocused { get; private set; }
        /// <summary>
        /// This invokes onValueChanged on every set, even when the text is unchanged. Unity's
        /// InputField returns early when the new text equals the old one.
        /// </summary>
        public string text { get => m_Text; set { m_Text = value ?? ""; if (textComponent != null) textComponent.text = m_Text; onValueChanged.Invoke(m_Text); } }
        /// <summary>
        /// Focus is set at once here. Unity applies the activation in the field's next LateUpdate.
        /// </summary>
        public void ActivateInputField() => isFocused = true;
        public void DeactivateInputField() => isFocused = false;
        internal override string Show() => $"input \"{Player.Esc(text)}\"";
    }

    public class Dropdown : Selectable
    {
        public class DropdownEvent : UnityEvent<int> { }
        public DropdownEvent onValueChanged = new();
        [SerializeField] int m_Value;
        /// <summary>
        /// The value is not clamped here. Unity clamps it to the range of the dropdown's options.
        /// </summary>
        public int value { get => m_Value; set { if (m_Value == value) return; m_Value = value; onValueChanged.Invoke(value); } }
        internal override string Show() => "value " + value;
    }
}
