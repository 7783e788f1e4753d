/*
 * Wires the two detail panels onto the Show_Name of cell: the landscape one and the portrait one.
 * A local builder runs once per panel and makes seven isomer rows. The first three rows also get
 * user-value controls, and each panel gets its User-Input box and close button, all bound to that
 * panel's Show_Detail. The caller then stores the header labels and the returned rows on Show_Name
 * field by field. Each row also gets a Show_MoreInformation, collected in moreInfoRows in build
 * order.
 */
using TMPro;
using UnityEngine;

static partial class Scene
{
    // The isomer rows' Show_MoreInformation, landscape rows first (Isomer_Detial, 1..6), then portrait (0..6).
    static readonly System.Collections.Generic.List<Show_MoreInformation> moreInfoRows = new();

    // The detail panels that a click on a cell fills (Show_Name.OnPointerClick): the landscape "Show_Allotropic_state"
    // with its header (Z_obj and its sibling "A", n_obj, Detial_Name, Isomer_Number), the title, the rows of states
    // under "Isomer_Lise" (children 0-5 by index: Marker, mass, half-life, excitation, decay, spin-parity; rows 1-3 also
    // "User-Set" and the button that enters user values), the "User-Input" box and a close button; the portrait
    // "ShowAllotropic_Vertical" the same way, with its own header and the eleven S/Q labels.
    static void BuildDetail()
    {
        // Every header label, row and portrait label below is assigned to this one Show_Name
        // component of cell.
        var showName = cell.GetComponent<Show_Name>();

        // Returns the rows in the order of names; the caller reads rows[0] to rows[6], so names
        // must hold at least seven entries or that indexing throws.
        GameObject[] Rows(GameObject panel, string[] names)
        {
            var detail = panel.GetComponent<Show_Detail>();
            // Row i of the first three gets InputValue_HidDis_{i+1}, so row 0 calls _1 and row 2
            // calls _3; the array has three entries, which is why only rows below 3 get a button.
            UnityEngine.Events.UnityAction[] inputs = { detail.InputValue_HidDis_1, detail.InputValue_HidDis_2, detail.InputValue_HidDis_3 };
            var list = Obj("Isomer_Lise", panel, ui: true);
            var rows = new GameObject[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                // Each row starts inactive and gets the six column labels in black, in the fixed
                // column order.
                var row = rows[i] = Obj(names[i], list, ui: true, active: false);
                foreach (var column in new[] { "Marker", "Mass", "HalfLife", "Ex", "DecayMode", "Jpi" })
                    Tmp(column, row).color = Color.black;
                // This is added before the i >= 3 check so that all seven rows of both panels get
                // a Show_MoreInformation; landscape rows enter moreInfoRows first because the
                // landscape panel is built first.
                moreInfoRows.Add(row.AddComponent<Show_MoreInformation>());
                // Rows 3 to 6 get neither a User-Set block nor an input button.
                if (i >= 3) continue;
                var userValues = Obj("User-Set", row, ui: true, active: false);
                Tmp("Energy-user", userValues);
                Tmp("HalfLife-user", userValues);
                Tmp("Notes-user", userValues);
                Button("Input_UserValue", row, inputs[i]);
            }
            // There is one User-Input box per panel, not per row, created inactive; its three
            // fields go to the same Show_Detail whose handlers the row buttons call.
            var input = Obj("User-Input", panel, ui: true, active: false);
            detail.ME_Input = TmpInput("ME_Input", input);
            detail.HL_Input = TmpInput("HL_Input", input);
            detail.Note_Input = TmpInput("Note_Input", input);
            Button("Close", panel, detail.Hidden_Display);
            return rows;
        }

        var landscape = user.ShowDetail;
        showName.Show_Allotropic_state = landscape;
        showName.Detial_Name = Tmp("Detial_Name", landscape).gameObject;
        showName.Isomer_Number = Tmp("Isomer_Number", landscape).gameObject;
        showName.Z_obj = Tmp("Z_obj", landscape).gameObject;
        // The A label is created but no field keeps it, and the portrait header has no A label at
        // all.
        Tmp("A", landscape);
        showName.n_obj = Tmp("n_obj", landscape).gameObject;
        showName.Isomer_Title = Obj("Isomer_Title", landscape, ui: true, active: false);
        // Keeping this call before the portrait one keeps the landscape rows at the front of
        // moreInfoRows.
        var rows = Rows(landscape, new[] { "Isomer_Detial", "Isomer_Detial1", "Isomer_Detial2", "Isomer_Detial3", "Isomer_Detial4", "Isomer_Detial5", "Isomer_Detial6" });
        showName.Isomer_Detial = rows[0];
        showName.Isomer_Detial1 = rows[1];
        showName.Isomer_Detial2 = rows[2];
        showName.Isomer_Detial3 = rows[3];
        showName.Isomer_Detial4 = rows[4];
        showName.Isomer_Detial5 = rows[5];
        showName.Isomer_Detial6 = rows[6];

        var portrait = user.ShowDetail_Vertical;
        showName.ShowAllotropic_Vertical = portrait;
        showName.Detial_Name_Vertical = Tmp("Detial_Name_Vertical", portrait).gameObject;
        showName.Isomer_Number_Vertical = Tmp("Isomer_Number_Vertical", portrait).gameObject;
        showName.Z2_obj = Tmp("Z2_obj", portrait).gameObject;
        showName.n2_obj = Tmp("n2_obj", portrait).gameObject;
        showName.Isomer_Title_Vertical = Obj("Isomer_Title_Vertical", portrait, ui: true, active: false);
        rows = Rows(portrait, new[] { "Isomer_Detial_0_Vertical", "Isomer_Detial_1_Vertical", "Isomer_Detial_2_Vertical", "Isomer_Detial_3_Vertical", "Isomer_Detial_4_Vertical", "Isomer_Detial_5_Vertical", "Isomer_Detial_6_Vertical" });
        showName.Isomer_Detial_0_Vertical = rows[0];
        showName.Isomer_Detial_1_Vertical = rows[1];
        showName.Isomer_Detial_2_Vertical = rows[2];
        showName.Isomer_Detial_3_Vertical = rows[3];
        showName.Isomer_Detial_4_Vertical = rows[4];
        showName.Isomer_Detial_5_Vertical = rows[5];
        showName.Isomer_Detial_6_Vertical = rows[6];
        GameObject Label(string name) => Tmp(name, portrait).gameObject;
        // The eleven S/Q labels exist only on the portrait panel; the landscape panel gets none
        // here.
        showName.SPE_n_Vertical = Label("SPE_n_Vertical");
        showName.SPE_p_Vertical = Label("SPE_p_Vertical");
        showName.SPE_a_Vertical = Label("SPE_a_Vertical");
        showName.SPE_e_Vertical = Label("SPE_e_Vertical");
        showName.SPE_B_Vertical = Label("SPE_B_Vertical");
        showName.SPE_Ep_Vertical = Label("SPE_Ep_Vertical");
        showName.SPE_en_Vertical = Label("SPE_en_Vertical");
        showName.SPE_2n_Vertical = Label("SPE_2n_Vertical");
        showName.SPE_2p_Vertical = Label("SPE_2p_Vertical");
        showName.SPE_2e_Vertical = Label("SPE_2e_Vertical");
        showName.SPE_2B_Vertical = Label("SPE_2B_Vertical");
    }
}
