using TMPro;
using UnityEngine;
using UnityEngine.UI;

static partial class Scene
{
    // The "more information" panels (MoreInformarion and MoreInformarion_Vertical) with every child Show_MoreInformation
    // finds or indexes, the NSR link dialogs with OK and Cancel, and the fields of every isomer row's Show_MoreInformation:
    // a row under the portrait detail panel opens the portrait panel, any other the landscape one. A click on a row opens
    // its panel (Button → Show_More).
    static void BuildMoreInfo()
    {
        var dialog = NsrDialog(user.WebWarning_obj, user.MoreInformarion);
        var dialogVertical = NsrDialog(Obj("WebWarning_obj_Vertical", canvas, ui: true, active: false), user.MoreInformarion_Vertical);
        TmpInput("NNDC-Web", dialogVertical);
        var info = MoreInfoPanel(user.MoreInformarion, dialog);
        var infoVertical = MoreInfoPanel(user.MoreInformarion_Vertical, dialogVertical);
        var secondaryIonSource = Data("SecondaryIonSource");
        foreach (var row in canvas.GetComponentsInChildren<Show_MoreInformation>(true))
        {
            bool vertical = false;
            for (var t = row.transform; t != null; t = t.parent) vertical |= t.gameObject == user.ShowDetail_Vertical;
            var panel = vertical ? infoVertical : info;
            row.Storage_Space = userSet;
            row.Obj_MoreInformation = panel.gameObject;
            row.SecondaryIonSource = secondaryIonSource;
            foreach (var field in typeof(Show_MoreInformation).GetFields())
                if (field.FieldType == typeof(GameObject) && field.GetValue(row) == null)
                    field.SetValue(row, panel.transform.Find(field.Name)?.gameObject);
            row.SecondaryReferences = panel.transform.Find("SecondaryReferenceList/SecondaryReferences").gameObject;
            row.Source_Primary = panel.transform.Find("SourceArea/Source_Primary").gameObject;
            if (row.GetComponent<Button>() == null)
            {
                if (row.GetComponent<Image>() == null) row.gameObject.AddComponent<Image>();
                row.gameObject.AddComponent<Button>().onClick.AddListener(row.Show_More);
            }
        }
    }

    // The "open web page?" dialog: Open_NSR reads the AME_Location of its panel; OK opens the link, Cancel closes.
    static GameObject NsrDialog(GameObject dialog, GameObject panel)
    {
        var nsr = dialog.GetComponent<Open_NSR>() ?? dialog.AddComponent<Open_NSR>();
        nsr.Storage_Space = userSet;
        nsr.MoreInformation = panel;
        Button("OK", dialog, nsr.open_PrimaryURL);
        Button("Cancel", dialog, nsr.Return_toLast);
        return dialog;
    }

    static MoreInformation MoreInfoPanel(GameObject panel, GameObject dialog)
    {
        MouseChange Clickable(GameObject g)
        {
            var m = g.AddComponent<MouseChange>();
            m.User = userSet;
            m.handCursor = new Texture2D(32, 32) { name = "hand" };
            return m;
        }
        foreach (var name in new[] { "Name", "Z_show", "N_show", "Isomer", "Years", "DecayMode", "PrimaryOrSecondary", "AME_Lab", "Data_Source_1", "ConnectedIon" })
            Tmp(name, panel);
        Obj("SecondaryIonTitle", panel, ui: true);
        Obj("PrimaryExample", panel, ui: true, active: false);

        // The secondary references: [0] SecondaryReferences, [1..4] further keys, [5..9] their values.
        var refs = Obj("SecondaryReferenceList", panel, ui: true);
        var refLocation = refs.AddComponent<Paper_Location>();
        refLocation.Storage_Space = userSet;
        refLocation.MoreInformation = panel;
        refLocation.WebWarning_obj = dialog;
        UnityEngine.Events.UnityAction[] send = { refLocation.Send_SecondInf_0, refLocation.Send_SecondInf_1, refLocation.Send_SecondInf_2, refLocation.Send_SecondInf_3, refLocation.Send_SecondInf_4 };
        for (int k = 0; k < 5; k++)
        {
            var key = Button(k == 0 ? "SecondaryReferences" : "Reference" + k, refs, send[k]);
            Clickable(key);
            Tmp("Key", key);
            if (k > 0) key.SetActive(false);
        }
        for (int k = 0; k < 5; k++) Obj("Value" + k, refs, ui: true, active: false).AddComponent<TextMeshProUGUI>();

        // The primary sources: rows [2..6] of Source_Primary, each with its papers; and the Source block beside it.
        var area = Obj("SourceArea", panel, ui: true);
        var primary = Obj("Source_Primary", area, ui: true);
        Tmp("Weight", primary, "Weight");
        Tmp("Source", primary, "Source");
        for (int n = 0; n < 5; n++)
        {
            var row = Obj("SourceRow" + n, primary, ui: true, active: false);
            Tmp("Weight", row);
            Tmp("Reaction", row);
            Tmp("Papers", row, "References");
            var papers = Obj("PaperBlock", row, ui: true);
            for (int k = 0; k < 10; k++)
            {
                var paper = Obj("Paper" + k, papers, ui: true, active: false);
                var location = paper.AddComponent<Paper_Location>();
                location.Storage_Space = userSet;
                location.MoreInformation = panel;
                location.WebWarning_obj = dialog;
                paper.AddComponent<Image>();
                paper.AddComponent<Button>().onClick.AddListener(location.Give_IonformationToPaperLise);
                Clickable(paper);
                Tmp("Key", paper);
                Tmp("Mark", paper);
            }
            for (int k = 0; k < (n == 0 ? 10 : 5); k++) Obj("Value" + k, papers, ui: true, active: false).AddComponent<TextMeshProUGUI>();
        }
        var source = Obj("Source", area, ui: true);
        Obj("Example", source, ui: true, active: false);
        Tmp("Degree", Obj("Degree", source, ui: true, active: false));

        // The level table: [0] its header, [1..3] a row each (label, mass, half-life, excitation).
        var levels = Obj("Ion_Detial", panel, ui: true);
        Obj("Header", levels, ui: true);
        for (int i = 1; i <= 3; i++)
        {
            var row = Obj("Level" + i, levels, ui: true, active: i == 1);
            foreach (var name in new[] { "State", "Mass", "HalfLife", "Ex" }) Tmp(name, row);
        }

        foreach (var name in new[] { "Sn", "Sp", "Q_alpha", "Q_beta", "Q_beta_plus", "Q_Ep", "Q_beta_n", "S2n", "S2p", "Q_2beta", "Q_2beta_plus" })
            Tmp(name, panel);
        // The energy ladder: twelve rows, the last two children of each are Jπ and the half-life (shown on the zero row).
        var ladder = Obj("Sort_Father", panel, ui: true);
        for (int i = 0; i < 12; i++)
        {
            var row = Tmp("Energy" + i, ladder).gameObject;
            row.SetActive(false);
            Tmp("Jpi", row);
            Tmp("HalfT_dT", row);
        }

        Button("Close_MoreInformation", panel, panel.GetComponent<MoreInformation>().Close_MoreInformation);
        return panel.GetComponent<MoreInformation>();
    }
}
