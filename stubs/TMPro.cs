// Stand-in for the TextMesh Pro package (part of the Unity host, which cannot be had here): text, input fields and dropdowns as plain state.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    public enum TextAlignmentOptions { TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight, Midline, MidlineLeft, MidlineRight }

    public class TMP_Text : MaskableGraphic
    {
        [SerializeField] string m_text = "";
        public virtual string text { get => m_text; set => m_text = value ?? ""; }
        public float fontSize = 36;
        public TextAlignmentOptions alignment;
        public bool enableWordWrapping = true;
        internal override string Show() => $"text \"{Player.Esc(text)}\" {Player.Rgb(color)}";
    }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : Selectable
    {
        public class OnChangeEvent : UnityEvent<string> { }
        public class SubmitEvent : UnityEvent<string> { }
        public OnChangeEvent onValueChanged = new();
        public SubmitEvent onEndEdit = new();
        [SerializeField] string m_Text = "";
        public bool isFocused { get; private set; }
        public string text { get => m_Text; set { m_Text = value ?? ""; onValueChanged.Invoke(m_Text); } }
        /// <summary>
        /// Focus is set at once here; TextMesh Pro focuses the field only on a later update.
        /// </summary>
        public void ActivateInputField() => isFocused = true;
        internal override string Show() => $"input \"{Player.Esc(text)}\"";
    }

    public class TMP_Dropdown : Selectable
    {
        public class OptionData { public string text; public OptionData(string text) { this.text = text; } }
        public class DropdownEvent : UnityEvent<int> { }
        public List<OptionData> options = new();
        public DropdownEvent onValueChanged = new();
        [SerializeField] int m_Value;
        /// <summary>
        /// Any value is kept here; TextMesh Pro clamps it to the options' indices.
        /// </summary>
        public int value { get => m_Value; set { if (m_Value == value) return; m_Value = value; onValueChanged.Invoke(value); } }
        internal override string Show() => "value " + value;
    }

    public static class TMPro_ExtensionMethods
    {
        // The characters up to the first '\0'.
        public static string ArrayToString(this char[] chars)
        {
            int end = Array.IndexOf(chars, '\0');
            return new string(chars, 0, end < 0 ? chars.Length : end);
        }
    }
}
