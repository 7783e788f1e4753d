using TMPro;
using UnityEngine;
using UnityEngine.UI;

static partial class Scene
{
    // The draw tool on RightBottomButton: the button that opens its toolbar "Draw-Tool" (select mode, the X and Y
    // dropdowns, plot, value labels), and the plot "Panel-Draw", whose children 0 (the frame with its axes, titles and
    // templates) and 1 (its close button) are kept while every point and line drawn after them is destroyed on close.
    static void BuildDraw()
    {
        var host = user.RightBottomButton;
        var draw = host.AddComponent<Draw>();
        draw.User_obj = userSet;
        draw.NucleusMap = map;
        draw.SelectShadow = cell.GetComponent<Show_Name>().SelectShadow;

        TMP_Dropdown Choice(string name, GameObject parent, params string[] options)
        {
            var d = Obj(name, parent, ui: true).AddComponent<TMP_Dropdown>();
            foreach (var o in options) d.options.Add(new TMP_Dropdown.OptionData(o));
            return d;
        }
        var tool = host.transform.Find("Draw-Tool").gameObject;
        Button("DrawTool", host, draw.Opeen_Close_DrawTool);
        Button("SelectMode", tool, draw.Enter_Leave_SelectMode);
        draw.X_Dp = Choice("X_Dp", tool, "A", "Z", "N");
        draw.Y_Dp = Choice("Y_Dp", tool, "Sn", "S2n", "Sp", "S2p", "δVpn", "Δ3n");
        Button("DrawPlot", tool, draw.Open_DrawPanel);
        Button("ShowValue", tool, draw.ShowUserSetValue);

        // The frame spans 800 x 500 around the panel's centre; the tick anchors and Y-0/Y-4 sit at ±49 % of it,
        // where the smallest and largest values are placed.
        var panel = Obj("Panel-Draw", host, ui: true, active: false);
        var frame = Obj("Frame", panel, ui: true);
        GameObject At(string name, GameObject parent, float x, float y)
        {
            var g = Obj(name, parent, ui: true);
            g.transform.localPosition = new Vector3(x, y, 0);
            return g;
        }
        draw.Up_Line = At("Up_Line", frame, 0, 250);
        draw.Down_Line = At("Down_Line", frame, 0, -250);
        draw.Left_Line = At("Left_Line", frame, -400, 0);
        draw.Right_Line = At("Right_Line", frame, 400, 0);
        draw.X_Value = Obj("X_Value", frame, ui: true);
        draw.Y_Value = Obj("Y_Value", frame, ui: true);
        for (int i = 0; i < 5; i++)
        {
            At("X-" + i, draw.X_Value, -392 + 196 * i, -270).AddComponent<TextMeshProUGUI>();
            At("Y-" + i, draw.Y_Value, -430, -245 + 122.5f * i).AddComponent<TextMeshProUGUI>();
        }
        draw.X_title = At("X_title", frame, 0, -300).AddComponent<TextMeshProUGUI>();
        draw.Y_title = At("Y_title", frame, -480, 0).AddComponent<TextMeshProUGUI>();
        GameObject Template(string name, Color color, string label)
        {
            var g = Obj(name, frame, ui: true, active: false);
            g.AddComponent<Image>().color = color;
            Tmp(label, g).gameObject.SetActive(name == "linePrefab");
            return g;
        }
        draw.A_Point_0 = Template("A_Point_0", Color.black, "Value");
        draw.A_Point_1 = Template("A_Point_1", Color.gray, "Value");
        draw.linePrefab = Template("linePrefab", Color.black, "Label");
        Button("Close", panel, draw.Close_DrawPanel);
    }
}
