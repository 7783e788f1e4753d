/*
 * Builds the whole scene in code. Build stores the platform flag and runs the parts in a fixed
 * order. BuildCore and BuildMap fill the static fields the other parts share: userSet with its
 * User and Creat_Nuclide_Map, the camera, the map, the cell template and the canvas. BuildSkeleton
 * then creates the panels that User's fields point at, which the parts after it look up and
 * finish. The helpers at the end create every GameObject, so naming and parenting work the same in
 * all parts.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

// The scene, built in code as the editor would have saved it: the objects that the scripts find by name, path, child
// index or field, their components and inspector fields, and the buttons wired to the public handlers. Each part of the
// program builds its own objects in a Scene.<Part>.cs file.
static partial class Scene
{
    /// <summary>
    /// Copied into User.Mobile_Version, and read again by BuildView to decide whether an input
    /// field's end of edit starts the search.
    /// </summary>
    static bool mobile;
    /// <summary>
    /// Shared by every Scene.*.cs part and null until BuildCore and BuildMap assign them.
    /// </summary>
    static GameObject userSet, mainCamera, map, cell, canvas, nameTemplate;
    static User user;
    static Creat_Nuclide_Map creat;

    /// <summary>
    /// The order matters: BuildNotes and BuildView read user.Obj_BackGround, user.Quickly_position,
    /// the notes and the canvas's Legend and Table_of_elements, all of which BuildSkeleton creates.
    /// Running those parts earlier would call AddComponent or GetComponent on null fields.
    /// </summary>
    public static void Build(bool mobileBuild)
    {
        // Set before BuildCore, which copies it into User.
        mobile = mobileBuild;
        BuildCore();
        BuildMap();
        BuildSkeleton();
        BuildModes();
        BuildDetail();
        BuildMoreInfo();
        BuildDraw();
        BuildView();
        BuildNotes();
        BuildLise();
        BuildMobile();
    }

    // The settings object (User, Creat_Nuclide_Map), the camera with its "Incamera" trigger, the event system and the UI canvas.
    static void BuildCore()
    {
        userSet = Obj("UserSet");
        user = userSet.AddComponent<User>();
        user.Mobile_Version = mobile;
        creat = userSet.AddComponent<Creat_Nuclide_Map>();
        // BuildView reaches this object through the path "Canvas/NuclideMap-Gpu" under UserSet, so
        // renaming either object breaks that Find.
        Obj("NuclideMap-Gpu", Obj("Canvas", userSet, ui: true), ui: true).AddComponent<NuclideMapGraphic>();

        mainCamera = Obj("Main Camera");
        // The MainCamera tag is what Unity's Camera.main searches for.
        mainCamera.tag = "MainCamera";
        // At z -10 the camera sits in front of the objects at z 0 that it looks at along +z; x
        // -210 is 10 units left of the map's origin.
        mainCamera.transform.position = new Vector3(-210, 0, -10);
        var camera = mainCamera.AddComponent<Camera>();
        camera.orthographicSize = 10;
        var view = Obj("Incamera", mainCamera);
        view.tag = "Incamera";
        // The box matches the camera's view for a 16:9 screen: orthographicSize 10 gives a height
        // of 2·10 = 20 and a width of 20·16/9 ≈ 35.6, with a depth of 100.
        view.AddComponent<BoxCollider>().size = new Vector3(2 * camera.orthographicSize * 16 / 9f, 2 * camera.orthographicSize, 100);
        view.AddComponent<Rigidbody>();

        // Without an EventSystem in the scene, the UI buttons built later receive no clicks.
        Obj("EventSystem").AddComponent<UnityEngine.EventSystems.EventSystem>();
        canvas = Obj("Canvas", ui: true);
        canvas.AddComponent<Canvas>();
        // Screen size is read once, at build time; this puts the canvas's centre at the screen's
        // centre in pixels.
        canvas.transform.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0);
        // Both User fields refer to the same canvas object.
        user.Obj_Canvas = user.Canvas_obj = canvas;
    }

    // The map parent, the cell template and its isomer squares (saved inactive: the map's isomer pass shows them on the
    // cells it builds, and a later clone has none), the label template, and the data tables.
    static void BuildMap()
    {
        map = Obj("NuclideMap");
        map.transform.position = new Vector3(-200, 0, 0);
        var zoom = map.AddComponent<Zoom>();
        zoom.user = userSet;
        zoom.MainCamera = mainCamera;
        var showColor = map.AddComponent<ShowColor>();
        showColor.Player_Setting = userSet;
        // MapControl takes the Camera component, whereas Zoom and Show_Name take the camera's
        // GameObject.
        map.AddComponent<MapControl>().MainCamera = mainCamera.GetComponent<Camera>();
        user.MapFather = map;

        cell = Obj("Square");
        cell.AddComponent<SpriteRenderer>();
        cell.AddComponent<BoxCollider>();
        var showName = cell.AddComponent<Show_Name>();
        showName.User_obj = userSet;
        showName.MainCamera = mainCamera;
        showName.NucileMap = map;
        // Two small squares scaled to 0.3 in the cell's top-right area. For i=1 the local position
        // is (0.35, 0.35); for i=2 it is (0.35, 0.35−0.35) = (0.35, 0). Their z of −0.1 puts them
        // just in front of the cell.
        for (int i = 1; i <= 2; i++)
        {
            var square = Obj("Isomer" + i, cell, active: false);
            square.transform.localScale = new Vector3(0.3f, 0.3f, 1);
            square.transform.localPosition = new Vector3(0.35f, 0.35f - 0.35f * (i - 1), -0.1f);
            square.AddComponent<SpriteRenderer>();
            var isomer = square.AddComponent<Show_Isomer>();
            isomer.User = userSet;
            square.AddComponent<Show_IsomerColor>().Player_Setting = userSet;
            // Child 1 is the name shown on dark squares; children 2-7 are the labels.
            Obj("Frame", square).AddComponent<SpriteRenderer>();
            Obj("Name", square).AddComponent<TextMesh>();
            isomer.Mark = Obj("Mark", square);
            isomer.Mass = Obj("Mass", square);
            isomer.Jpi = Obj("Jpi", square);
            // All six children get a TextMesh; Mark, Mass and Jpi are also held by Show_Isomer.
            foreach (var g in new[] { isomer.Mark, isomer.Mass, isomer.Jpi, Obj("A_Text", square), Obj("n_Text", square), Obj("UncertainIsomer", square) })
                g.AddComponent<TextMesh>();
        }

        // The label a cell clones when it comes into view; the clone lands after the isomer squares, at child
        // Isomer_showNumber. Children 0-10 and 12 carry a TextMesh (ShowColor indexes them), child 4 is Mass (Show_Name.Update).
        var label = Obj("NuclideInformation", active: false);
        // Each call appends the next child to the label, so call order sets the indexes: Name 0,
        // Name_Lage 1, A_Text 2, A_Text_Lage 3, Mass 4, n_Text 5, UncertainIsomer 6, Jpi 7, Text_8
        // to Text_10 at 8 to 10, UserRecord 11, Text_12 12. Inserting or moving a line shifts the
        // indexes that ShowColor and Show_Name depend on.
        TextMesh LabelText(string name) => Obj(name, label).AddComponent<TextMesh>();
        showName.Text_Box = label;
        showName.Name = LabelText("Name").gameObject;
        showName.Name_Lage = LabelText("Name_Lage").gameObject;
        showName.A_Text = LabelText("A_Text").gameObject;
        showName.A_Text_Lage = LabelText("A_Text_Lage").gameObject;
        showName.Mass = LabelText("Mass").gameObject;
        showName.n_Text = LabelText("n_Text").gameObject;
        var uncertain = LabelText("UncertainIsomer");
        uncertain.text = "?";
        showName.UncertainIsomer = uncertain.gameObject;
        showName.Jpi = LabelText("Jpi").gameObject;
        // These three are not stored in any field and exist only to fill indexes 8 to 10.
        LabelText("Text_8");
        LabelText("Text_9");
        LabelText("Text_10");
        // Index 11 is the one child with a sprite instead of a TextMesh, and it starts hidden.
        Obj("UserRecord", label, active: false).AddComponent<SpriteRenderer>();
        LabelText("Text_12");

        // A root object, separate from the label's own "Name" child; it is handed to
        // Creat_Nuclide_Map as its name template.
        nameTemplate = Obj("Name");
        nameTemplate.AddComponent<TextMesh>();

        creat.NuclideMap_father = map;
        creat.Cube_Obj = cell;
        creat.Name = nameTemplate;
        // One world unit per step along each axis.
        creat.X_step = creat.Y_step = 1;
        // Each table is read from Data/<name>.txt under the application's base directory while the
        // scene is being built. A missing file makes File.ReadAllText throw, which stops Build
        // partway.
        creat.AME_TXT = Data("AME_TXT");
        creat.Lab_Laboratory = Data("Lab_Laboratory");
        creat.MassDegree = Data("MassDegree");
        creat.PrimaryIonSource = Data("PrimaryIonSource");
        creat.SecondaryIonSource = Data("SecondaryIonSource");
        creat.SecondaryIonSource2 = Data("SecondaryIonSource2");
        creat.SingleParticleSeparationEnergy = Data("SingleParticleSeparationEnergy");
        creat.Bi_ParticleSeparationEnergy = Data("Bi_ParticleSeparationEnergy");
        creat.Internal_Transition = Data("Internal_Transition");
        creat.BingEnergy_A = Data("BingEnergy_A");
        creat.FRDM12 = Data("FRDM12");
        creat.HFB27 = Data("HFB27");
        creat.KTUY05 = Data("KTUY05");
        creat.DZ28 = Data("DZ28");
        creat.WS4 = Data("WS4");
        creat.RMF = Data("RMF");
        creat.ETFSI_2 = Data("ETFSI_2");
        creat.FRDM95 = Data("FRDM95");
        creat.Sn_Dripline = new Material { name = "Sn_Dripline", color = new Color(0.9f, 0.2f, 0.2f) };
        creat.S2n_Dripline = new Material { name = "S2n_Dripline", color = new Color(0.9f, 0.6f, 0.1f) };
        creat.Sp_Dripline = new Material { name = "Sp_Dripline", color = new Color(0.2f, 0.4f, 0.9f) };
        creat.S2p_Dripline = new Material { name = "S2p_Dripline", color = new Color(0.2f, 0.7f, 0.3f) };
        creat.ZN_Line = new Material { name = "ZN_Line", color = Color.white };
    }

    // The objects that User and the other scripts on the canvas reach, with their components, named as in their notes;
    // each part's file finds them through User's fields and adds what its job needs.
    static void BuildSkeleton()
    {
        // Every panel is a direct child of the canvas.
        GameObject Panel(string name) => Obj(name, canvas, ui: true);
        // Children are added in the order Open button, Panel, Panel_Vertical, so they sit at
        // indexes 0, 1 and 2, which BuildNotes reaches with GetChild(1) and GetChild(2).
        GameObject Note(string name)
        {
            var g = Panel(name);
            g.AddComponent<Note_Button>().User = userSet;
            // The handler comes from the Note_Button just added, so each Open button toggles only
            // its own note.
            Button("Open", g, g.GetComponent<Note_Button>().Open_or_Close_Note);
            Obj("Panel", g, ui: true);
            Obj("Panel_Vertical", g, ui: true);
            return g;
        }
        // uiText chooses a legacy Text label over a TextMeshPro one; of the callers shown, only
        // the isomer buttons pass true.
        GameObject Switch(string name, bool uiText)
        {
            var g = Panel(name);
            g.AddComponent<Image>();
            if (uiText) Txt("Text", g); else Tmp("Text", g);
            return g;
        }
        // BuildView later fetches Legend and Table_of_elements from the canvas with GetComponent,
        // so they must exist by then.
        canvas.AddComponent<DisPlay_Mode>().UserSet = userSet;
        canvas.AddComponent<Legend>().User_Setting = userSet;
        canvas.AddComponent<Table_of_elements>().User = userSet;
        // Builds the chain Note-AboutAME-Help/AME_Infor/Panel/Version under UserSet's canvas, not
        // under the main canvas.
        Txt("Version", Obj("Panel", Obj("AME_Infor", Obj("Note-AboutAME-Help", userSet.transform.Find("Canvas").gameObject, ui: true), ui: true), ui: true));

        // The background is a root object; BuildNotes adds the backdrop camera and the star field
        // to it.
        user.Obj_BackGround = Obj("BackGround");
        user.Obj_BackGround.AddComponent<BackDrop_ColorChange>();
        user.Obj_Legend = Panel("Obj_Legend");
        user.obj_show_Number = Panel("obj_show_Number");
        user.obj_show_Number.AddComponent<TextMeshProUGUI>();
        var ionNumber = user.obj_show_Number.AddComponent<Ion_Number>();
        ionNumber.Player_Setting = userSet;
        ionNumber.Obj_BackGround = user.Obj_BackGround;
        user.AboutNucleus = Panel("AboutNucleus");
        user.AboutNucleus_Vertical = Panel("AboutNucleus_Vertical");
        user.PeriodicTable = Panel("PeriodicTable");
        user.PeriodicTable_Vertical = Panel("PeriodicTable_Vertical");
        user.ModeDisplay = Panel("ModeDisplay");
        user.ModeDisplay_Vertical = Panel("ModeDisplay_Vertical");
        // Most panels come in a landscape and portrait pair, X and X_Vertical, and both get the
        // same components.
        foreach (var g in new[] { user.ModeDisplay, user.ModeDisplay_Vertical })
        {
            g.AddComponent<TextMeshProUGUI>();
            g.AddComponent<ModeDisplay>().UserSet = userSet;
        }
        user.LeftButton = Panel("LeftButton");
        user.LeftButton_Vertical = Panel("LeftButton_Vertical");
        user.RightButton = Panel("RightButton");
        user.RightButton_Vertical = Panel("RightButton_Vertical");
        user.LeftBottomButton = Panel("LeftBottomButton");
        Obj("ModeMenu", user.LeftBottomButton, ui: true);
        user.LeftBottomButton_Vertical = Panel("LeftBottomButton_Vertical");
        Obj("ModeMenu_Vertical", user.LeftBottomButton_Vertical, ui: true);
        user.RightBottomButton = Panel("RightBottomButton");
        Obj("LoadData", Obj("Draw-Tool", user.RightBottomButton, ui: true), ui: true);
        user.RightBottomButton_Vertical = Panel("RightBottomButton_Vertical");
        user.ShowDetail = Panel("Show_Allotropic_state");
        user.ShowDetail_Vertical = Panel("ShowAllotropic_Vertical");
        foreach (var g in new[] { user.ShowDetail, user.ShowDetail_Vertical })
        {
            var detail = g.AddComponent<Show_Detail>();
            detail.User = userSet;
            // Each Show_Detail points at the panel it is attached to.
            detail.Display_obj = g;
        }
        Txt("Version", user.ShowDetail);
        user.MoreInformarion = Panel("MoreInformarion");
        user.MoreInformarion_Vertical = Panel("MoreInformarion_Vertical");
        user.MoreInformarion.AddComponent<MoreInformation>();
        user.MoreInformarion_Vertical.AddComponent<MoreInformation>();
        Txt("Version", user.MoreInformarion);
        user.MagnicNumber_N = Panel("MagnicNumber_N");
        user.MagnicNumber_N.AddComponent<CanvasGroup>();
        user.MagnicNumber_P = Panel("MagnicNumber_P");
        user.MagnicNumber_P.AddComponent<CanvasGroup>();
        user.Obj_About_Note = Note("Obj_About_Note");
        user.Obj_Help_Note = Note("Obj_Help_Note");
        user.SPE_Note = Note("SPE_Note");
        user.SPE_Note_Vertical = Note("SPE_Note_Vertical");
        user.PaperMark_Note = Note("PaperMark_Note");
        user.PaperMark_Note_Vertical = Note("PaperMark_Note_Vertical");
        user.Esc_obj = Note("Esc_obj");
        user.Quickly_position = Panel("Quickly_position");
        user.Quickly_position.AddComponent<Quickly_Position>();
        user.Quickly_position2 = Panel("Quickly_position2");
        user.Quickly_position2.AddComponent<Quickly_Position>();
        user.WebWarning_obj = Panel("WebWarning_obj");
        user.WebWarning_obj.AddComponent<Open_NSR>();
        TmpInput("NNDC-Web", user.WebWarning_obj);
        user.Obj_proton = Switch("Obj_proton", false);
        user.Obj_proton_Vertical = Switch("Obj_proton_Vertical", false);
        user.Obj_neutron = Switch("Obj_neutron", false);
        user.Obj_neutron_Vertical = Switch("Obj_neutron_Vertical", false);
        user.Obj_MNL = Switch("Obj_MNL", false);
        user.Obj_MNL_Vertical = Switch("Obj_MNL_Vertical", false);
        user.Button_Isomer = Switch("Button_Isomer", true);
        user.Button_Isomer_Vertical = Switch("Button_Isomer_Vertical", true);
        // One shared, hidden shadow at z −1, in front of the template cell's plane at z 0. It is
        // given to the template's Show_Name rather than to each cell separately.
        var selectShadow = Obj("SelectShadow", active: false);
        selectShadow.transform.position = new Vector3(0, 0, -1);
        cell.GetComponent<Show_Name>().SelectShadow = selectShadow;
    }

    // ------------------------------------------------------------------ helpers
    static TextAsset Data(string name) => new TextAsset(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", name + ".txt")));

    // An object under parent (a root when null); ui objects get a RectTransform.
    static GameObject Obj(string name, GameObject parent = null, bool ui = false, bool active = true)
    {
        var g = new GameObject(name);
        // The RectTransform is added before parenting, so the object is parented as a UI element.
        if (ui) g.AddComponent<RectTransform>();
        // Passing false keeps local position, rotation and scale, so a new child sits at its
        // parent's origin with scale 1.
        if (parent != null) g.transform.SetParent(parent.transform, false);
        // Active state is set after parenting; an inactive template keeps its children out of the
        // scene until it is shown.
        g.SetActive(active);
        return g;
    }

    // A button named for what it does, with the handler wired to its onClick.
    static GameObject Button(string name, GameObject parent, UnityAction onClick)
    {
        var g = Obj(name, parent, ui: true);
        g.AddComponent<Image>();
        // The handler is added as a listener, not assigned, so calling Button again on the same
        // object's handler would add a second listener elsewhere, never replace one.
        g.AddComponent<Button>().onClick.AddListener(onClick);
        return g;
    }

    static TextMeshProUGUI Tmp(string name, GameObject parent, string text = "")
    {
        // With no text given, the label starts as an empty string.
        var t = Obj(name, parent, ui: true).AddComponent<TextMeshProUGUI>();
        t.text = text;
        return t;
    }

    static Text Txt(string name, GameObject parent, string text = "")
    {
        var t = Obj(name, parent, ui: true).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// Only the input field component is added; its text and placeholder children are not created
    /// here.
    /// </summary>
    static TMP_InputField TmpInput(string name, GameObject parent) => Obj(name, parent, ui: true).AddComponent<TMP_InputField>();
}
