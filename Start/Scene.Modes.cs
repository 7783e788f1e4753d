using UnityEngine;
using UnityEngine.UI;

static partial class Scene
{
    // The display modes (notes/F_color.md J1-J10, J16), the legends with their category filter (notes/G_legend.md J1-J8),
    // the odd/even, magic-number and isomer switches (notes/H_user.md, User).
    static void BuildModes()
    {
        var display = canvas.GetComponent<DisPlay_Mode>();
        var legend = canvas.GetComponent<Legend>();

        // The mode menus: one button per ModeChangeto_* handler.
        var modeMenu = user.LeftBottomButton.transform.Find("ModeMenu").gameObject;
        var modeMenuVertical = user.LeftBottomButton_Vertical.transform.Find("ModeMenu_Vertical").gameObject;
        display.ModeMenu = modeMenu;
        display.ModeMenu_Vertical = modeMenuVertical;
        Button("Mode", user.LeftBottomButton, display.Creat_ModeMenu);
        Button("Mode", user.LeftBottomButton_Vertical, display.Creat_ModeMenu_Vertical);
        var modes = new (string name, UnityEngine.Events.UnityAction change)[] {
            ("Decay", display.ModeChangeto_0), ("Half-life", display.ModeChangeto_1), ("Precision", display.ModeChangeto_2),
            ("Isomer-number", display.ModeChangeto_3), ("Spin", display.ModeChangeto_4), ("Classification", display.ModeChangeto_5),
            ("BE-per-A", display.ModeChangeto_6), ("Discovery", display.ModeChangeto_7), ("Mass-excess", display.ModeChangeto_8) };
        foreach (var (name, change) in modes)
        {
            Button(name, modeMenu, change);
            Button(name, modeMenuVertical, change);
        }
        Button("Lise++", modeMenu, display.ModeChangeto_1000);

        // The theory menu: LeftBottomButton/ModeMenu/theory/TheoryMode/<MODEL>/3rd/{Compare, Dripline/Sn-S2n-Sp-S2p/{Sn,S2n,Sp,S2p}}.
        var theory = Button("theory", modeMenu, display.Open_TheoreticalModel);
        display.Theory_Mode = theory;
        display.TheoreticalModel = Obj("TheoryMode", theory, ui: true);
        display.Help_obj = user.Obj_Help_Note;
        var models = new (string name, UnityEngine.Events.UnityAction open3rd, UnityEngine.Events.UnityAction compare, UnityEngine.Events.UnityAction dripline,
            UnityEngine.Events.UnityAction sn, UnityEngine.Events.UnityAction s2n, UnityEngine.Events.UnityAction sp, UnityEngine.Events.UnityAction s2p)[] {
            ("FRDM12", display.Open_TheoreticalModel3rd_1, display.ModeChangeto_10, display.ShowOrHide_Dripline_FRDM12,
                display.ShowOrHide_Sn_Dripline_FRDM12, display.ShowOrHide_S2n_Dripline_FRDM12, display.ShowOrHide_Sp_Dripline_FRDM12, display.ShowOrHide_S2p_Dripline_FRDM12),
            ("HFB27", display.Open_TheoreticalModel3rd_2, display.ModeChangeto_12, display.ShowOrHide_Dripline_HFB27,
                display.ShowOrHide_Sn_Dripline_HFB27, display.ShowOrHide_S2n_Dripline_HFB27, display.ShowOrHide_Sp_Dripline_HFB27, display.ShowOrHide_S2p_Dripline_HFB27),
            ("KTUY05", display.Open_TheoreticalModel3rd_3, display.ModeChangeto_14, display.ShowOrHide_Dripline_KTUY05,
                display.ShowOrHide_Sn_Dripline_KTUY05, display.ShowOrHide_S2n_Dripline_KTUY05, display.ShowOrHide_Sp_Dripline_KTUY05, display.ShowOrHide_S2p_Dripline_KTUY05),
            ("DZ28", display.Open_TheoreticalModel3rd_4, display.ModeChangeto_15, display.ShowOrHide_Dripline_DZ28,
                display.ShowOrHide_Sn_Dripline_DZ28, display.ShowOrHide_S2n_Dripline_DZ28, display.ShowOrHide_Sp_Dripline_DZ28, display.ShowOrHide_S2p_Dripline_DZ28),
            ("WS4", display.Open_TheoreticalModel3rd_5, display.ModeChangeto_16, display.ShowOrHide_Dripline_WS4,
                display.ShowOrHide_Sn_Dripline_WS4, display.ShowOrHide_S2n_Dripline_WS4, display.ShowOrHide_Sp_Dripline_WS4, display.ShowOrHide_S2p_Dripline_WS4),
            ("RMF", display.Open_TheoreticalModel3rd_6, display.ModeChangeto_17, display.ShowOrHide_Dripline_RMF,
                display.ShowOrHide_Sn_Dripline_RMF, display.ShowOrHide_S2n_Dripline_RMF, display.ShowOrHide_Sp_Dripline_RMF, display.ShowOrHide_S2p_Dripline_RMF),
            ("ETFSI_2", display.Open_TheoreticalModel3rd_7, display.ModeChangeto_18, display.ShowOrHide_Dripline_ETFSI_2,
                display.ShowOrHide_Sn_Dripline_ETFSI_2, display.ShowOrHide_S2n_Dripline_ETFSI_2, display.ShowOrHide_Sp_Dripline_ETFSI_2, display.ShowOrHide_S2p_Dripline_ETFSI_2),
            ("FRDM95", display.Open_TheoreticalModel3rd_8, display.ModeChangeto_19, display.ShowOrHide_Dripline_FRDM95,
                display.ShowOrHide_Sn_Dripline_FRDM95, display.ShowOrHide_S2n_Dripline_FRDM95, display.ShowOrHide_Sp_Dripline_FRDM95, display.ShowOrHide_S2p_Dripline_FRDM95) };
        var menu3rd = new GameObject[models.Length];
        for (int k = 0; k < models.Length; k++)
        {
            var m = models[k];
            var third = menu3rd[k] = Obj("3rd", Button(m.name, display.TheoreticalModel, m.open3rd), ui: true);
            Button("Compare", third, m.compare);
            var lines = Obj("Sn-S2n-Sp-S2p", Button("Dripline", third, m.dripline), ui: true, active: false);
            Button("Sn", lines, m.sn);
            Button("S2n", lines, m.s2n);
            Button("Sp", lines, m.sp);
            Button("S2p", lines, m.s2p);
        }
        display.Menu_3rd_1 = menu3rd[0]; display.Menu_3rd_2 = menu3rd[1]; display.Menu_3rd_3 = menu3rd[2]; display.Menu_3rd_4 = menu3rd[3];
        display.Menu_3rd_5 = menu3rd[4]; display.Menu_3rd_6 = menu3rd[5]; display.Menu_3rd_7 = menu3rd[6]; display.Menu_3rd_8 = menu3rd[7];

        // The drip-line legend: [0] title, [1..4] rows (swatch Image, label TMP), [5] close button.
        var dripLegend = Obj("DriplineLegend", canvas, ui: true);
        var drip = dripLegend.AddComponent<DriplineLegend>();
        drip.MapFather = map;
        drip.Dripline_Material_1 = new Material { name = "Dripline_1", color = new Color(1f, 0.3f, 0.3f) };
        drip.Dripline_Material_2 = new Material { name = "Dripline_2", color = new Color(1f, 0.8f, 0.2f) };
        drip.Dripline_Material_3 = new Material { name = "Dripline_3", color = new Color(0.3f, 0.6f, 1f) };
        drip.Dripline_Material_4 = new Material { name = "Dripline_4", color = new Color(0.4f, 1f, 0.4f) };
        Txt("Title", dripLegend, "Drip lines");
        for (int i = 1; i <= 4; i++)
        {
            var row = Obj("Row" + i, dripLegend, ui: true);
            Obj("Swatch", row, ui: true).AddComponent<Image>();
            Tmp("Label", row);
        }
        Button("Close", dripLegend, drip.Close_DriplineLegend);
        display.DriplineLegend = dripLegend;

        // The colour-mode legends under Obj_Legend. Show_or_Hide indexes them by ModeNUmber_Old (0-8, 9 for mode 10,
        // 10 for 12, 11 for 14-19) and clamps 1000 to the last child, so Legend_15 comes last. Item k is category k;
        // "Version" takes the unused child 0 where a mode has no category 0.
        string[][] items = {
            new[] { null, "Stable", "Alpha", "Beta-", "Beta+/EC", "p", "n", "SF", "IT", "Unknown" },
            new[] { null, "Stable/>Gy", "y", "d", "h", "m", "s", "ms", "us", "ns", "ps", "Other" },
            new[] { null, "<1keV", "<5keV", "<10keV", "<50keV", "<100keV", "<1000keV", "Extrapolated", ">=1000keV" },
            new[] { "0", "1", "2", "3", "4", ">4" },
            new[] { null, "J=6.5-7", "J=5.5-6", "J=4.5-5", "J=3.5-4", "J=2.5-3", "J=1.5-2", "J=0.5-1", "J=0", "Unknown", "J=7.5-8", "J>8" },
            new[] { null, "Primary", "Secondary", "Extrapolated", "12C" },
            new[] { null, "8700-9000", "8600-8700", "8520-8600", "8400-8520", "8200-8400", "7600-8200", "6600-7600", "5000-6600", "Other" },
            new[] { null, "2015-2019", "2010-2014", "2005-2009", "2000-2004", "1990-1999", "1980-1989", "1970-1979", "1960-1969", "1950-1959", "<1950", "Unknown" },
            new[] { null, "<-80MeV", "-80..-70MeV", "-70..-60MeV", "-60..-40MeV", "-40..-20MeV", "-20..0MeV", "0..20MeV", "20..40MeV", "40..60MeV", "60..80MeV", ">=80MeV", "None" },
        };
        Color C(int r, int g, int b) => new Color(r / 255f, g / 255f, b / 255f);
        Color[][] colors = {
            new[] { Color.white, Color.black, Color.yellow, Color.blue, C(255, 145, 40), Color.red, C(132, 112, 255), Color.green, C(0, 125, 0), Color.white },
            new[] { Color.white, Color.black, C(0, 0, 90), C(0, 0, 255), C(0, 255, 255), C(0, 255, 0), C(255, 255, 88), C(255, 150, 0), C(255, 80, 0), Color.red, C(255, 0, 255), C(135, 0, 188) },
            new[] { Color.white, Color.black, C(0, 40, 0), C(0, 255, 0), Color.yellow, C(255, 133, 0), Color.red, C(255, 0, 255), Color.red },
            new[] { Color.white, Color.black, Color.green, Color.yellow, C(255, 97, 0), Color.red },
            new[] { Color.white, Color.red, C(255, 125, 0), Color.yellow, C(125, 255, 0), C(0, 125, 0), Color.cyan, Color.blue, Color.black, Color.white, C(255, 0, 255), C(125, 0, 255) },
            new[] { Color.white, C(0, 200, 0), Color.yellow, Color.red, Color.black },
            new[] { Color.white, Color.black, C(190, 110, 190), Color.blue, Color.green, Color.yellow, C(255, 175, 0), C(255, 100, 0), Color.red, Color.white },
            new[] { Color.white, Color.red, C(255, 125, 0), Color.yellow, Color.green, Color.cyan, Color.blue, Color.magenta, C(75, 0, 175), C(100, 0, 0), Color.black, Color.white },
            new[] { Color.white, Color.black, C(0, 65, 0), C(0, 100, 0), Color.green, C(0, 155, 155), C(0, 125, 255), Color.blue, C(75, 0, 200), C(125, 0, 125), C(150, 0, 50), Color.red, Color.white },
        };
        string[] compareItems = { null, "<=-1000keV", "-1000..-500", "-500..-300", "-300..-100", "-100..100", "100..300", "300..500", "500..1000", ">1000keV", "No-value" };
        Color[] compareColors = { Color.white, Color.red, C(255, 120, 0), C(255, 180, 0), Color.yellow, C(150, 255, 0), C(25, 150, 0), C(0, 255, 250), C(0, 80, 255), C(0, 0, 180), Color.white };
        string[] liseItems = new string[21];
        Color[] liseColors = new Color[21];
        for (int i = 1; i <= 20; i++) { liseItems[i] = i.ToString(); liseColors[i] = Color.white; }

        GameObject LegendPanel(string name, string[] names, Color[] fill)
        {
            var panel = Obj(name, user.Obj_Legend, ui: true);
            var chose = panel.AddComponent<ChoseLegendShow>();
            chose.Player_Setting = userSet;
            UnityEngine.Events.UnityAction[] hide = {
                chose.Show_or_Hide_0, chose.Show_or_Hide_1, chose.Show_or_Hide_2, chose.Show_or_Hide_3, chose.Show_or_Hide_4,
                chose.Show_or_Hide_5, chose.Show_or_Hide_6, chose.Show_or_Hide_7, chose.Show_or_Hide_8, chose.Show_or_Hide_9,
                chose.Show_or_Hide_10, chose.Show_or_Hide_11, chose.Show_or_Hide_12, chose.Show_or_Hide_13, chose.Show_or_Hide_14,
                chose.Show_or_Hide_15, chose.Show_or_Hide_16, chose.Show_or_Hide_17, chose.Show_or_Hide_18, chose.Show_or_Hide_19 };
            if (names[0] == null) Txt("Version", panel);
            for (int k = 0; k < names.Length; k++)
            {
                if (names[k] == null) continue;
                // Mode 1000 reaches child 20-N for category N.
                var item = Button(names[k], panel, name == "Legend_15" ? hide[20 - k] : hide[k]);
                item.GetComponent<Image>().color = fill[k];
                Txt("Text", item, names[k]).color = Color.white;
            }
            if (names[0] != null) Txt("Version", panel);
            return panel;
        }
        legend.User_Setting = userSet;
        legend.MainCamera = mainCamera;
        legend.Nuclide_Map = map;
        legend.Legend_0 = LegendPanel("Legend_0", items[0], colors[0]);
        legend.Legend_1 = LegendPanel("Legend_1", items[1], colors[1]);
        legend.Legend_2 = LegendPanel("Legend_2", items[2], colors[2]);
        legend.Legend_3 = LegendPanel("Legend_3", items[3], colors[3]);
        legend.Legend_4 = LegendPanel("Legend_4", items[4], colors[4]);
        legend.Legend_5 = LegendPanel("Legend_5", items[5], colors[5]);
        legend.Legend_6 = LegendPanel("Legend_6", items[6], colors[6]);
        legend.Legend_7 = LegendPanel("Legend_7", items[7], colors[7]);
        legend.Legend_8 = LegendPanel("Legend_8", items[8], colors[8]);
        legend.Legend_10 = LegendPanel("Legend_10", compareItems, compareColors);
        legend.Legend_12 = LegendPanel("Legend_12", compareItems, compareColors);
        legend.Legend_14 = LegendPanel("Legend_14", compareItems, compareColors);
        legend.Legend_0_Vertical = LegendPanel("Legend_0_Vertical", items[0], colors[0]);
        legend.Legend_1_Vertical = LegendPanel("Legend_1_Vertical", items[1], colors[1]);
        legend.Legend_2_Vertical = LegendPanel("Legend_2_Vertical", items[2], colors[2]);
        legend.Legend_3_Vertical = LegendPanel("Legend_3_Vertical", items[3], colors[3]);
        legend.Legend_4_Vertical = LegendPanel("Legend_4_Vertical", items[4], colors[4]);
        legend.Legend_5_Vertical = LegendPanel("Legend_5_Vertical", items[5], colors[5]);
        legend.Legend_6_Vertical = LegendPanel("Legend_6_Vertical", items[6], colors[6]);
        legend.Legend_7_Vertical = LegendPanel("Legend_7_Vertical", items[7], colors[7]);
        legend.Legend_8_Vertical = LegendPanel("Legend_8_Vertical", items[8], colors[8]);
        legend.Legend_10_Vertical = LegendPanel("Legend_10_Vertical", compareItems, compareColors);
        legend.Legend_12_Vertical = LegendPanel("Legend_12_Vertical", compareItems, compareColors);
        legend.Legend_14_Vertical = LegendPanel("Legend_14_Vertical", compareItems, compareColors);
        legend.Legend_15 = LegendPanel("Legend_15", liseItems, liseColors);
        map.GetComponent<ShowColor>().Legend_Lise_obj = legend.Legend_15;
        Button("Legend", user.LeftButton, legend.Legend_Dispaly);
        Button("Legend", user.LeftButton_Vertical, legend.Legend_Dispaly_Vertical);

        // The switches that exist already: their buttons and first texts (User's statics start at All, lines on, isomers on).
        void Wire(GameObject g, UnityEngine.Events.UnityAction onClick) => g.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(onClick);
        foreach (var g in new[] { user.Obj_proton, user.Obj_proton_Vertical }) { Wire(g, user.Change_Z_odd_even); g.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = "All-Z"; }
        foreach (var g in new[] { user.Obj_neutron, user.Obj_neutron_Vertical }) { Wire(g, user.Change_n_odd_even); g.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = "All-n"; }
        foreach (var g in new[] { user.Obj_MNL, user.Obj_MNL_Vertical }) { Wire(g, user.ShoworHide_MagicNumber); g.GetComponentInChildren<TMPro.TextMeshProUGUI>().text = "M.N.L.ON"; }
        foreach (var g in new[] { user.Button_Isomer, user.Button_Isomer_Vertical }) { Wire(g, user.ShoworHide_Isomer); g.GetComponentInChildren<Text>().text = "isomer"; }

        // The magic-number lines, one per magic number, on the chart's columns (N) and rows (Z) as Creat_Nuclide_Map places the cells.
        foreach (int magic in new[] { 2, 8, 20, 28, 50, 82, 126 })
        {
            var n = Obj("N=" + magic, user.MagnicNumber_N, ui: true);
            n.AddComponent<Image>();
            n.transform.position = new Vector3(-220f + magic, 0, 0);
            if (magic > 82) continue;
            var z = Obj("Z=" + magic, user.MagnicNumber_P, ui: true);
            z.AddComponent<Image>();
            z.transform.position = new Vector3(0, -10f + magic, 0);
        }
    }
}
