using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

static partial class Scene
{
    // LISE++ production data: the cell template of a fragment not on the map, the load menu (opened from
    // RightBottomButton/Draw-Tool/LoadData), the production-rate legend of mode 1000 (the last legend under Obj_Legend:
    // "Version", then the items "20".."1", since mode 1000 addresses category N at child 20-N), the button that opens
    // the calculation panel after a load, and the calculation panel with its storage-ring sub-panel and sigma-T chart.
    static void BuildLise()
    {
        var lise = canvas.AddComponent<LiseData>();
        lise.User_obj = userSet;
        lise.NuclideMap = map;
        // Its own cell template, as a second prefab: the map's cell without the two isomer squares, so that a fragment's
        // new cell has its label at child 0, which is its Isomer_showNumber.
        var fragmentCell = Object.Instantiate(cell);
        fragmentCell.name = cell.name;
        Object.Destroy(fragmentCell.transform.Find("Isomer1").gameObject);
        Object.Destroy(fragmentCell.transform.Find("Isomer2").gameObject);
        fragmentCell.SetActive(false);
        lise.Cube_Obj = fragmentCell;

        var loadData = user.RightBottomButton.transform.Find("Draw-Tool").Find("LoadData").gameObject;
        loadData.AddComponent<Image>();
        loadData.AddComponent<Button>().onClick.AddListener(lise.Oepn_Close_Loadmenu);

        lise.LoadMenu_obj = Obj("LoadMenu", canvas, ui: true);
        lise.FilePath_Input = TmpInput("FilePath_Input", lise.LoadMenu_obj);
        Button("Browse", lise.LoadMenu_obj, lise.OpenFileDialog);
        Button("Load", lise.LoadMenu_obj, lise.LoadAndParseFile);

        var legend = Obj("Legend_Lise", user.Obj_Legend, ui: true, active: false);
        Txt("Version", legend);
        var chose = legend.AddComponent<ChoseLegendShow>();
        chose.Player_Setting = userSet;
        UnityAction[] kinds = { chose.Show_or_Hide_0, chose.Show_or_Hide_1, chose.Show_or_Hide_2, chose.Show_or_Hide_3,
            chose.Show_or_Hide_4, chose.Show_or_Hide_5, chose.Show_or_Hide_6, chose.Show_or_Hide_7, chose.Show_or_Hide_8,
            chose.Show_or_Hide_9, chose.Show_or_Hide_10, chose.Show_or_Hide_11, chose.Show_or_Hide_12, chose.Show_or_Hide_13,
            chose.Show_or_Hide_14, chose.Show_or_Hide_15, chose.Show_or_Hide_16, chose.Show_or_Hide_17, chose.Show_or_Hide_18,
            chose.Show_or_Hide_19 };
        for (int k = 20; k >= 1; k--)
        {
            var item = Button(k.ToString(), legend, kinds[k - 1]);
            item.transform.localPosition = new Vector3(0, 30 * (k - 1), 0);
            Txt("Text", item, k.ToString());
        }
        lise.Legend_Obj = legend;
        map.GetComponent<ShowColor>().Legend_Lise_obj = legend;
        canvas.GetComponent<Legend>().Legend_15 = legend;

        lise.LiseButton_Obj = Button("Calculation", canvas, lise.Oepn_Close_CalculationPlane);

        var plane = Obj("CalculationPlane", canvas, ui: true);
        lise.CalculationPlane_obj = plane;
        Button("Calculate", plane, lise.Calculate_AllProduction);
        Button("StorageRing", plane, lise.Oepn_Close_StorageRingPlane);
        var ring = Obj("StorageRing-Plane", plane, ui: true);
        foreach (var name in new[] { "DurationExp", "Brho", "dP_P", "RingLength", "Gamma-t", "ReTCenter", "MeasError" })
            TmpInput(name, ring);
        var chart = Obj("SigmaT-T", ring, ui: true);
        Tmp("X_title", chart);
        Tmp("Y_title", chart);
        foreach (var axis in new[] { "X", "Y" })
        {
            var values = Obj(axis + "-Value", chart, ui: true);
            for (int i = 0; i <= 4; i++) Tmp(axis + "-" + i, values);
        }
        Obj("Right", chart, ui: true).transform.localPosition = new Vector3(400, 0, 0);
        Obj("Left", chart, ui: true).transform.localPosition = new Vector3(-400, 0, 0);
        Obj("Up", chart, ui: true).transform.localPosition = new Vector3(0, 300, 0);
        Obj("Down", chart, ui: true).transform.localPosition = new Vector3(0, -300, 0);
        Obj("Point-0", chart, ui: true, active: false).AddComponent<Image>();
        var large = Button("Large", chart, lise.Change_SigmaReTPanelSize);
        large.transform.localScale = new Vector3(1.5f, 1.5f, 1);
        Tmp("Text", large, "+");
    }
}
