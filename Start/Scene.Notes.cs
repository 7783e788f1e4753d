using UnityEngine;
using UnityEngine.UI;

static partial class Scene
{
    // The background camera with its colour palette, the notes (help, about, exit dialog), the settings panel with the
    // language switch, and the sample button that opens a PNG into a RawImage.
    static void BuildNotes()
    {
        // The backdrop: a camera behind the map whose background is the chart's backdrop, child 0 the star field.
        var backGround = user.Obj_BackGround;
        backGround.AddComponent<Camera>().backgroundColor = new Color(108 / 255f, 108 / 255f, 108 / 255f);
        Obj("StarField", backGround).AddComponent<MeshRenderer>();
        var palette = Obj("Color_palette", canvas, ui: true, active: false);
        palette.AddComponent<CustomColorPicker>();
        var backDrop = backGround.GetComponent<BackDrop_ColorChange>();
        backDrop.Main_Camera = mainCamera;
        backDrop.Color_palette = palette;
        backDrop.NuclideMap_obj = map;
        Button("BackGroundColor", canvas, backDrop.Open_Close_ColorPalette);
        Button("DefaultColor", palette, backDrop.ChangeColortoDefault);

        // The notes: child 0 the "Open" button, child 1 the landscape panel, child 2 the portrait one. Help, about and
        // the exit dialog are first-level pages; the SPE and paper-mark notes open over the detail panels.
        foreach (var note in new[] { user.Obj_Help_Note, user.Obj_About_Note, user.Esc_obj })
            note.GetComponent<Note_Button>().Page_3th = false;
        user.Obj_Help_Note.GetComponent<Note_Button>().has_Vertical = true;
        user.Obj_About_Note.GetComponent<Note_Button>().has_Vertical = true;
        foreach (var note in new[] { user.Obj_Help_Note, user.Obj_About_Note, user.SPE_Note, user.SPE_Note_Vertical,
                                     user.PaperMark_Note, user.PaperMark_Note_Vertical, user.Esc_obj })
        {
            note.transform.GetChild(1).gameObject.SetActive(false);
            note.transform.GetChild(2).gameObject.SetActive(false);
        }
        var help = user.Obj_Help_Note.transform.GetChild(1).gameObject;
        var language = help.AddComponent<LanguageSet>();
        language.User_obj = userSet;
        language.English_obj = Tmp("English", help, "Keys: H help, A about, D modes, S periodic table, L legend, P/N odd-even Z/N, M magic numbers, I isomers, G overview, B background, 1-7 modes, Esc close").gameObject;
        language.Chinese_obj = Tmp("Chinese", help, "快捷键: H 帮助, A 关于, D 模式, S 元素周期表, L 图例, P/N 奇偶Z/N, M 幻数线, I 同质异能素, G 全图, B 背景, 1-7 模式, Esc 关闭").gameObject;
        Tmp("Text", user.Obj_About_Note.transform.GetChild(1).gameObject, "Chart of the nuclides");
        var exit = user.Esc_obj.transform.GetChild(1).gameObject;
        Tmp("Text", exit, "Quit? (Y/N)");
        Button("Yes", exit, user.Esc_obj.GetComponent<Note_Button>().ExitProgram);
        Button("No", exit, user.Esc_obj.GetComponent<Note_Button>().Close_Note);

        // The settings panel, with the language switch.
        var settingObj = Obj("Setting", canvas, ui: true);
        var setting = settingObj.AddComponent<Setting>();
        setting.User = userSet;
        setting.Obj_Setting = Obj("Setting_Panel", settingObj, ui: true);
        Button("Set_parameters", settingObj, setting.Set_parameters);
        Button("Change_Language", setting.Obj_Setting, setting.Change_Language);

        // The sample that opens a PNG file into a RawImage.
        var openImage = Obj("OpenFileImage", canvas, ui: true);
        var openButton = Obj("Open_PNG", openImage, ui: true);
        openButton.AddComponent<Image>();
        openButton.AddComponent<Button>();
        openButton.AddComponent<CanvasSampleOpenFileImage>().output = Obj("RawImage", openImage, ui: true).AddComponent<RawImage>();
    }
}
