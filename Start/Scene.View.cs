using UnityEngine;
using UnityEngine.UI;

static partial class Scene
{
    // Moving and zooming the chart (Zoom's toggle, Move_Zoom on the camera, NuclideMap_MoveAndZoom on the GPU map,
    // the overview of Legend), and the quick search: the periodic-table picker with its input fields and the error box.
    static void BuildView()
    {
        var camera = mainCamera.GetComponent<Camera>();
        var moveZoom = mainCamera.AddComponent<Move_Zoom>();
        moveZoom.user = userSet;
        moveZoom.zoom_obj = map;
        userSet.transform.Find("Canvas/NuclideMap-Gpu").gameObject.AddComponent<NuclideMap_MoveAndZoom>().MainCamera = camera;

        var scaleLine = Obj("ScaleLine_Toggle", canvas, ui: true).AddComponent<Toggle>();
        scaleLine.isOn = true;
        map.GetComponent<Zoom>().ScaleLine_Toggle = scaleLine;

        var legend = canvas.GetComponent<Legend>();
        legend.MainCamera = mainCamera;
        legend.Nuclide_Map = map;

        var table = canvas.GetComponent<Table_of_elements>();
        table.UpCenter_Text_content = Txt("UpCenter_Text", canvas);
        table.Middle_show_text = "Type a nuclide (56Fe) or an element (Fe), then Return";
        InputField Picker(string name, out GameObject panel)
        {
            panel = Obj(name, canvas, ui: true);
            var input = Obj("InputField", panel, ui: true).AddComponent<InputField>();
            input.textComponent = Txt("Text", input.gameObject);
            return input;
        }
        table.Input_Field = Picker("Table", out table.Table);
        table.Input_Field_Vertical = Picker("Table_Vertical", out table.Table_Vertical);
        Button("Close", table.Table, table.Has_Located);
        Button("Search", user.PeriodicTable, table.Creat_periodic_table);
        Button("Search", user.PeriodicTable_Vertical, table.Creat_periodic_table);

        var error = Obj("Locate_Error", canvas, ui: true);
        error.AddComponent<CanvasGroup>().alpha = 0;
        error.AddComponent<FadeOut>();
        Txt("Text", error, "Not found");
        foreach (var (holder, picker, input) in new[] { (user.Quickly_position, table.Table, table.Input_Field), (user.Quickly_position2, table.Table_Vertical, table.Input_Field_Vertical) })
        {
            var locate = holder.GetComponent<Quickly_Position>();
            locate.Locate_Error = error;
            locate.MainCamera = mainCamera;
            locate.Nuclide_Map = map;
            locate.Element_table = picker;
            locate.Input_Text = input.textComponent;
            locate.Input_text = input;
            // The mobile build has no Return key (User.HotKey runs on desktop only): the soft keyboard's Done ends the edit.
            if (mobile) input.onEndEdit.AddListener(_ => locate.PositionNuclide());
        }
    }
}
