/*
 * Fills the nuclide detail window for entry AME_Location of the shared Creat_Nuclide_Map.AME_Data
 * table: header labels, a source block, state rows and a sorted energy list. For a secondary entry
 * it scans the fixed-column text SecondaryIonSource, splits each matching line's reaction into
 * nuclei, finds the entries those nuclei name through their ComeIon links, and appends value and
 * reference pairs to them. For a primary entry it rebuilds up to ten papers per source from the
 * same text. Energies are parsed by hand, sorted around a zero line and coloured by side. The
 * window's MoreInformation.is_Open flag blocks refilling until it is false again.
 */
using TMPro;
using System;
using UnityEngine;

public class Show_MoreInformation : MonoBehaviour
{
      /// <summary>
      /// Carries the User component whose Mobile_Version flag, read together with Screen.width and
      /// Screen.height, picks the layout. Desktop, or mobile with the width above the height, is
      /// the only layout in which reference rows 5 to 9, the secondary and primary value labels,
      /// the Degree item and the primary row positions are touched. On mobile with the width not
      /// above the height every one of those steps is skipped, and those children keep whatever
      /// state the previous call left them in.
      /// </summary>
      public GameObject Storage_Space;
     /// <summary>
     /// Title label; it receives the entry's mass number followed directly by its element symbol,
     /// with nothing between them.
     /// </summary>
     public GameObject Name;
     public GameObject Z_show;
     public GameObject N_show;
     public GameObject Isomer;
     public GameObject Years;
     public int A;
     public int Z;
     /// <summary>
     /// AME_Lab receives Data_source[0] for a primary entry and Data_Device for a secondary entry
     /// that goes through the file scan, yet every path through Show_More ends with it hidden, so
     /// those texts stay on the label without being seen.
     /// </summary>
     public GameObject AME_Lab;
     /// <summary>
     /// Data_Source_1 shows the reaction text of a scanned secondary entry, or the words "Internal
     /// Transition" for an internal-transition entry. It is hidden for ground-state carbon 12 and
     /// for primary and extrapolated entries.
     /// </summary>
     public GameObject Data_Source_1;
     /// <summary>
     /// SecondaryIonTitle, ConnectedIon and SecondaryReferences form the secondary group. They are
     /// shown together for a scanned secondary entry and hidden together when that entry ends up
     /// with no references, and they are also hidden for ground-state carbon 12 and for primary,
     /// internal-transition and extrapolated entries.
     /// </summary>
     public GameObject SecondaryIonTitle;
    public GameObject ConnectedIon;
    /// <summary>
    /// SecondaryReferences is the first reference row, with its key text at child 0 and a
    /// MouseChange that controls clicking. Its parent holds the other rows by index: children 1 to
    /// 4 are further reference rows and children 5 to 9 are value labels, the value for row i
    /// sitting at child i + 5. Nothing there is found by name, so that child order has to be kept
    /// in the hierarchy.
    /// </summary>
    public GameObject SecondaryReferences;
    /// <summary>
    /// Status label. It reads "Reference nuclei" in black, "Secondary" in yellow or "Extrapolated"
    /// in red; for a primary entry it is given "Primary" in green but is left hidden, so no status
    /// shows for primary entries.
    /// </summary>
    public GameObject PrimaryOrSecondary;
    /// <summary>
    /// Hidden for every entry except ground-state carbon 12, whose path does not touch it and so
    /// leaves it in its previous state.
    /// </summary>
    public GameObject PrimaryExample;
    /// <summary>
    /// Index into Creat_Nuclide_Map.AME_Data of the nucleus to show, to be set before Show_More is
    /// called. The default 0, or any negative value, makes Show_More leave the window untouched.
    /// </summary>
    public int AME_Location=0;
    /// <summary>
    /// Scratch reference reused for every label write in Show_More. Each block points it at a
    /// TextMeshProUGUI and then writes, and a few later writes go to whatever it was last pointed
    /// at, so the order of the blocks matters when code is moved.
    /// </summary>
    TMPro.TextMeshProUGUI Text_Name;
    public TextMesh Text_Name_show;
     /// <summary>
     /// Root of the detail window. Its MoreInformation component carries the is_Open flag checked
     /// on entry and receives a copy of the shown index.
     /// </summary>
     public GameObject Obj_MoreInformation;
    public GameObject DecayMode;
    /// <summary>
    /// Sn through Q_2beta_plus are one label per energy. Each shows its value text or "unknown";
    /// they are all switched on before filling and all hidden when the viewed entry is an isomer,
    /// and their parsed values also feed the sorted list under Sort_Father.
    /// </summary>
    public GameObject Sn;
    public GameObject Sp;
    public GameObject Q_Ep;
    public GameObject Q_alpha;
    public GameObject Q_beta;
    /// <summary>
    /// Q_beta_plus and Q_2beta_plus are not filled from the viewed entry: they show Q(β-) and
    /// Q(2β-) of the ground state with the same mass number and one or two fewer protons, with the
    /// sign flipped.
    /// </summary>
    public GameObject Q_beta_plus;
    public GameObject Q_beta_n;
    public GameObject S2n;
    public GameObject S2p;
    public GameObject Q_2beta;
    public GameObject Q_2beta_plus;
    /// <summary>
    /// Its children 1 to 3 are state rows, child 1 for the viewed entry and children 2 and 3 for up
    /// to two isomers of a ground state. Within each row child 0 holds the state name, child 1 the
    /// mass, child 2 the half-life and child 3 the excitation text.
    /// </summary>
    public GameObject Ion_Detial;
    /// <summary>
    /// Parent of the twelve sorted energy rows. Each row is itself a text, and its last two
    /// children are a Jpi label and a half-life label that only the zero row shows.
    /// </summary>
    public GameObject Sort_Father;
    /// <summary>
    /// Block for primary sources. Children 2 to 6 are five source rows; in each, child 0 holds the
    /// weight, child 1 the reaction, child 2 an item moved by the layout code, and child 3 the
    /// reference block. Its parent must also have a "Source" child holding "Example" and "Degree",
    /// which are found by name.
    /// </summary>
    public GameObject Source_Primary;
    /// <summary>
    /// Fixed-column text read by both the secondary scan and the primary paper scan. Lines are
    /// split on '\n', and every column index used in Show_More counts from 0 within one line.
    /// </summary>
    public TextAsset SecondaryIonSource;
    /// <summary>
    /// Fills the window from AME_Data[AME_Location] in one pass: header, then the source part (the
    /// carbon-12 path or the non-primary handling, followed by the primary sources when the entry
    /// is primary), then the state rows and the energy list. Creat_Nuclide_Map's static tables must
    /// be filled before the call. An exception partway, for instance from int.Parse on a malformed
    /// line, leaves the window active with is_Open already true and the labels only partly filled.
    /// </summary>
    public void Show_More()
    {
        // The window is filled only when not already open. is_Open is set before filling, so a
        // second call while open does nothing.
        if (Obj_MoreInformation.GetComponent<MoreInformation>().is_Open==false)
        {
            // Entry 0 is never shown. The reference lookups also use 0 to mean not found.
            if (AME_Location > 0)
            {
                Obj_MoreInformation.SetActive(true);
                Obj_MoreInformation.GetComponent<MoreInformation>().is_Open =true;

                // The window's MoreInformation gets its own copy of the index; this component's
                // AME_Location is not changed by Show_More, so both hold the same value after this
                // line.
                Obj_MoreInformation.GetComponent<MoreInformation>().AME_Location=AME_Location;

                //此时data中的数据一定可以表示一个原子核。
                GameObject Need_To_Change_Text = Name.gameObject;
                // Each label follows the same two steps: fetch its TextMeshProUGUI into Text_Name,
                // then write the text. Need_To_Change_Text keeps the GameObject so that later
                // steps can switch it on or off.
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                // The title is mass number plus symbol, for example A 12 and Name "C" give "12C".
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].A.ToString();
                Text_Name.text = Text_Name.text + Creat_Nuclide_Map.AME_Data[AME_Location].Name;


                // Proton and neutron numbers come from the entry's Z and n fields and are shown
                // with plain ToString, so no padding or sign is added.
                Need_To_Change_Text = Z_show.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Z.ToString();


                Need_To_Change_Text = N_show.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].n.ToString();


                Need_To_Change_Text = Isomer.gameObject;
                // The Isomer label is switched on on every call and receives n + Z; both branches
                // below write the same text, so is_isomers does not change what it shows. Example:
                // n 8 and Z 6 give "14".
                Need_To_Change_Text.SetActive(true);
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();

                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == false)
                {
                    Text_Name.text = (Creat_Nuclide_Map.AME_Data[AME_Location].n + Creat_Nuclide_Map.AME_Data[AME_Location].Z).ToString();
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == true)
                {
                    Text_Name.text = (Creat_Nuclide_Map.AME_Data[AME_Location].n + Creat_Nuclide_Map.AME_Data[AME_Location].Z).ToString();
                }


                // Discovery text is copied as stored, with no formatting.
                Need_To_Change_Text = Years.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Discovery;



                // Set only for ground-state carbon 12. While it stays false, the non-primary
                // handling below runs; the primary section further down tests only PrimaryIon, so
                // it can run after either path.
                bool Is_neutron = false;
                // Ground-state carbon 12 gets no source or reference block and is labelled
                // "Reference nuclei".
                if (string.Compare("C", Creat_Nuclide_Map.AME_Data[AME_Location].Name) == 0 && Creat_Nuclide_Map.AME_Data[AME_Location].A == 12 && !Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers)
                {
                    Is_neutron = true;
                    // Every source and reference item is hidden for this entry, because the window
                    // is reused and may still hold the previous nucleus's items; only the status
                    // label is shown again at the end of this block.
                    Data_Source_1.SetActive(false);
                    AME_Lab.SetActive(false);
                    SecondaryIonTitle.SetActive(false);
                    ConnectedIon.SetActive(false);
                    PrimaryOrSecondary.SetActive(false);
                    SecondaryReferences.SetActive(false);

                    // Rows 1 to 4 under SecondaryReferences' parent are hidden here in every
                    // layout, so no reference row from an earlier nucleus stays on screen.
                    SecondaryReferences.transform.parent.GetChild(1).gameObject.SetActive(false);
                    SecondaryReferences.transform.parent.GetChild(2).gameObject.SetActive(false);
                    SecondaryReferences.transform.parent.GetChild(3).gameObject.SetActive(false);
                    SecondaryReferences.transform.parent.GetChild(4).gameObject.SetActive(false);

                    // Children 5 to 9 and the Degree item are touched only on desktop or in
                    // landscape (width above height), the only layout in which this code uses
                    // them.
                    if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                    {
                        SecondaryReferences.transform.parent.GetChild(5).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(6).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(7).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(8).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(9).gameObject.SetActive(false);
                    }

                    // Source_Primary and the Example item under its parent's "Source" child are
                    // hidden. Source_Primary is switched on again after this block and kept on
                    // only for a primary entry, so this hiding lasts only when carbon 12 is not
                    // marked primary.
                    Source_Primary.SetActive(false);
                    Source_Primary.transform.parent.Find("Source").Find("Example").gameObject.SetActive(false);

                    // PrimaryOrSecondary was hidden with the rest above and is turned back on as
                    // the one item that carries the label.
                    PrimaryOrSecondary.SetActive(true);
                    Text_Name = PrimaryOrSecondary.transform.GetComponent<TMPro.TextMeshProUGUI>();
                    // "Reference nuclei" is the only source text this path writes; the state rows
                    // and the energy list below are still filled for carbon 12 as for any other
                    // entry.
                    Text_Name.text = "Reference nuclei";
                    Text_Name.color = Color.black;
                }


                if (Is_neutron==false)
                {
                    // The shown entry's reference count is cleared so its list is rebuilt from the
                    // file each time the panel opens.
                    Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr_Number = 0;
                    PrimaryExample.SetActive(false);
                    // AME_Lab is switched on and Text_Name and Need_To_Change_Text are pointed at
                    // it. A primary entry writes Data_source[0] into it right away; a scanned
                    // secondary entry writes Data_Device into it after the file scan, through
                    // these same two variables, which the scan does not reassign.
                    Need_To_Change_Text = AME_Lab.gameObject;
                    Need_To_Change_Text.SetActive(true);
                    Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                    // A primary entry hides the whole secondary group and rows 1 to 9, since its
                    // sources are shown later from Source_Primary instead.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == true)
                    {

                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source[0];
                        Data_Source_1.SetActive(false);
                        // Data_Source_1 and AME_Lab go too, so a primary entry shows no single
                        // reaction line at the top; its reactions appear per source row instead.
                        AME_Lab.SetActive(false);
                        SecondaryIonTitle.SetActive(false);
                        ConnectedIon.SetActive(false);
                        SecondaryReferences.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(1).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(2).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(3).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(4).gameObject.SetActive(false);
                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                        {
                            SecondaryReferences.transform.parent.GetChild(5).gameObject.SetActive(false);
                            SecondaryReferences.transform.parent.GetChild(6).gameObject.SetActive(false);
                            SecondaryReferences.transform.parent.GetChild(7).gameObject.SetActive(false);
                            SecondaryReferences.transform.parent.GetChild(8).gameObject.SetActive(false);
                            SecondaryReferences.transform.parent.GetChild(9).gameObject.SetActive(false);
                            // Degree under "Source" is hidden for a primary entry; only the
                            // scanned secondary path switches it on again.
                            Source_Primary.transform.parent.Find("Source").Find("Degree").gameObject.SetActive(false);
                        }
                    }

                    // Secondary masses that are neither from internal transition nor extrapolated
                    // are rebuilt from SecondaryIonSource on every opening. The file is read as
                    // fixed columns, one record per line.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon ==false&& Creat_Nuclide_Map.AME_Data[AME_Location].Internal_Transition==false&& Creat_Nuclide_Map.AME_Data[AME_Location].Extrapolated == false)
                    {
                        // The whole text is split on every call and each line is tested against
                        // the viewed entry. Only '\n' separates lines, so a '\r' ending a line
                        // stays in it as one more char and can fall inside a fixed column.
                        string[] SS_String = SecondaryIonSource.text.Split('\n');
                        foreach (string s in SS_String)
                        {
                            // SS_C is the line as chars. The fixed columns below index it from 0,
                            // and every copy loop also stops at SS_C.Length, so a short line gives
                            // short fields rather than an out-of-range read.
                            char[] SS_C = s.ToCharArray();
                            // C_Have_Cook_mZ is the field buffer. It is replaced by a new array
                            // before most fields, so chars of the previous field do not leak into
                            // the next one, and slots left unfilled stay '\0'.
                            char[] C_Have_Cook_mZ = new char[5];
                            // Number_cook_mZ holds the first column of the field being read; each
                            // field assigns its own start before its copy loop.
                            int Number_cook_mZ = 0;
                            // Empty lines, such as the one after a trailing newline, are skipped.
                            // A non-empty line whose columns 0-2 or 6-8 are not an integer makes
                            // int.Parse throw and ends Show_More.
                            if (Number_cook_mZ < SS_C.Length)
                            {
                                int Number_mZ = 0;
                                // Columns 0-2 go into the buffer, fewer when the line is shorter.
                                for (int n = Number_cook_mZ; n < Number_cook_mZ + 3 && n < SS_C.Length; n++)
                                {
                                    C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                    Number_mZ += 1;
                                }

                                // int.Parse accepts the trailing '\0' padding of the five-char
                                // buffer, so "12" followed by nulls parses as 12.
                                int m_Z = int.Parse(new string(C_Have_Cook_mZ));

                                // Columns 3-5 are skipped; the second number comes from columns
                                // 6-8.
                                Number_cook_mZ = 6;
                                C_Have_Cook_mZ = new char[5];
                                Number_mZ = 0;
                                for (int n = Number_cook_mZ; n < Number_cook_mZ + 3 && n < SS_C.Length; n++)
                                {
                                    C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                    Number_mZ++;
                                }
                                // m_N is compared with the entry's Z and ComeIon_Z further down,
                                // while m_Z is compared with A and ComeIon_A.
                                int m_N = int.Parse(new string(C_Have_Cook_mZ));

                                // Column 9 is skipped, and columns 10-12 are copied next; only the
                                // first of them is inspected.
                                Number_cook_mZ = 9;
                                Number_cook_mZ = 10;
                                C_Have_Cook_mZ = new char[5];
                                Number_mZ = 0;
                                for (int n = Number_cook_mZ; n < Number_cook_mZ + 3 && n < SS_C.Length; n++)
                                {
                                    C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                    Number_mZ++;
                                }
                                bool Is_Our_Source = false;
                                if (C_Have_Cook_mZ[0] == '1' || C_Have_Cook_mZ[0] == '1')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                if (C_Have_Cook_mZ[0] == '2' || C_Have_Cook_mZ[0] == '2')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                if (C_Have_Cook_mZ[0] == '3' || C_Have_Cook_mZ[0] == '3')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                if (C_Have_Cook_mZ[0] == '4' || C_Have_Cook_mZ[0] == '4')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                if (C_Have_Cook_mZ[0] == '5' || C_Have_Cook_mZ[0] == '5')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                if (C_Have_Cook_mZ[0] == '6' || C_Have_Cook_mZ[0] == '6')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }

                                }
                                if (C_Have_Cook_mZ[0] == '8' || C_Have_Cook_mZ[0] == '8')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                if (C_Have_Cook_mZ[0] == '9' || C_Have_Cook_mZ[0] == '9')
                                {
                                    if (Is_Our_Source == false)
                                    {
                                        Is_Our_Source = true;
                                    }
                                }
                                // Column 15 is the first of the single-char mark columns tested
                                // below.
                                Number_cook_mZ = 15;

                                // Find_Primary decides whether the line is parsed at all.
                                // Find_AME_Location starts at -1 and is later overwritten with
                                // each entry being updated, so the value set by the two checks
                                // below is not the one the writes use.
                                bool Find_Primary = false;
                                int Find_AME_Location = -1;
                                // A line is used when its columns 0-2 equal this entry's A and
                                // columns 6-8 its Z (only if ComeIon_A is not negative), or when
                                // they equal its ComeIon_A and ComeIon_Z.
                                if (m_Z == Creat_Nuclide_Map.AME_Data[AME_Location].A && m_N == Creat_Nuclide_Map.AME_Data[AME_Location].Z)
                                {
                                    if (Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_A >= 0)
                                    {
                                        Find_Primary = true;
                                        Find_AME_Location = AME_Location;
                                    }
                                }
                                // Both checks point Find_AME_Location at the viewed entry; they
                                // only decide whether the line is parsed further. Which entries
                                // receive the line's reference is decided afterwards from its
                                // reaction text, and can include entries other than the viewed
                                // one.
                                if (m_Z == Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_A && m_N == Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_Z)
                                {
                                    Find_Primary = true;
                                    Find_AME_Location = AME_Location;
                                }

                                // A line that matched neither check is passed over entirely, so no
                                // reference is collected from it on this call even when its
                                // reaction names other entries.
                                if (Find_Primary == true)
                                {
                                    // X_Or_M starts false for each line that reaches here and
                                    // collects the drop reasons found in columns 15, 16 and 28-29;
                                    // a single true stops all further parsing of the line.
                                    bool X_Or_M = false;
                                    // A '~' in column 15 or one of W U F Z O B R C D S in column
                                    // 16 sets X_Or_M, and that drops the line.
                                    for (int n = Number_cook_mZ; n < Number_cook_mZ + 1 && n < SS_C.Length; n++)
                                    {
                                        if (SS_C[n] == '~')
                                        {
                                            X_Or_M = true;
                                        }

                                    }
                                    // Column 16 is tested next; the '~' test above looked only at
                                    // column 15.
                                    Number_cook_mZ += 1;
                                    Number_cook_mZ = 16;
                                    for (int n = Number_cook_mZ; n < Number_cook_mZ + 1 && n < SS_C.Length; n++)
                                    {
                                        // Column 16 letters W, U, F, Z, O, B, R, C, D and S drop
                                        // the line; any other char, a blank included, lets it
                                        // through to the label and key fields.
                                        if (SS_C[n] == 'W' || SS_C[n] == 'U' || SS_C[n] == 'F' || SS_C[n] == 'Z' || SS_C[n] == 'O' || SS_C[n] == 'B'
                                        || SS_C[n] == 'R' || SS_C[n] == 'C' || SS_C[n] == 'D' || SS_C[n] == 'S')
                                        {
                                            X_Or_M = true;
                                        }
                                    }
                                    Number_cook_mZ += 1;
                                    // Only lines with X_Or_M still false are parsed. X_Or_M is
                                    // reused further on: the column 28-29 test sets it to drop the
                                    // line, and in the bracket form it becomes the isomer flag of
                                    // the first nucleus.
                                    if (X_Or_M == false)
                                    {
                                        // CC_DeviceSource is a 150-slot label buffer. Unused slots
                                        // stay '\0', and new string(CC_DeviceSource) keeps them,
                                        // so every string stored from it is 150 chars long.
                                        char[] CC_DeviceSource = new char[150];

                                        int Number_of_DeviceSource = 0;

                                        // Is_Degree_Source records whether column 17 held one of
                                        // the known letters; only then are two spaces put after
                                        // the seven-char label.
                                        bool Is_Degree_Source = false;


                                        // A fresh five-slot buffer and a zero count precede the
                                        // column-17 read, so the letter tests below see only this
                                        // column.
                                        C_Have_Cook_mZ = new char[5];
                                        Number_mZ = 0;
                                        Number_cook_mZ = 17;
                                        // Column 17 holds a single letter that is turned into a
                                        // fixed label: N AME1995, M AME2003, H AME2012, K AME2016,
                                        // G AME2021, J AME2024, in either case.
                                        for (int n = Number_cook_mZ; n < Number_cook_mZ + 1 && n < SS_C.Length; n++)
                                        {
                                            // Only a letter or digit is kept, so a blank column 17
                                            // leaves Number_mZ at 0 and no label is written.
                                            if (SS_C[n] <= 'Z' && SS_C[n] >= 'A' || (SS_C[n] <= 'z' && SS_C[n] >= 'a') || (SS_C[n] <= '9' && SS_C[n] >= '0'))
                                            {
                                                C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                                Number_mZ++;
                                            }

                                        }
                                        // Number_mZ is 1 only when column 17 exists and is a
                                        // letter or digit. Each check below writes the same seven
                                        // slots, and at most one can match because they test
                                        // different letters.
                                        if (Number_mZ == 1)
                                        {
                                            if (C_Have_Cook_mZ[0] == 'N' || C_Have_Cook_mZ[0] == 'n')
                                            {
                                                CC_DeviceSource[0] = 'A';
                                                CC_DeviceSource[1] = 'M';
                                                CC_DeviceSource[2] = 'E';
                                                CC_DeviceSource[3] = '1';
                                                CC_DeviceSource[4] = '9';
                                                CC_DeviceSource[5] = '9';
                                                CC_DeviceSource[6] = '5';
                                                Is_Degree_Source = true;
                                            }
                                        }
                                        if (Number_mZ == 1)
                                        {
                                            if (C_Have_Cook_mZ[0] == 'M' || C_Have_Cook_mZ[0] == 'm')
                                            {
                                                CC_DeviceSource[0] = 'A';
                                                CC_DeviceSource[1] = 'M';
                                                CC_DeviceSource[2] = 'E';
                                                CC_DeviceSource[3] = '2';
                                                CC_DeviceSource[4] = '0';
                                                CC_DeviceSource[5] = '0';
                                                CC_DeviceSource[6] = '3';
                                                Is_Degree_Source = true;
                                            }
                                        }
                                        if (Number_mZ == 1)
                                        {
                                            if (C_Have_Cook_mZ[0] == 'H' || C_Have_Cook_mZ[0] == 'h')
                                            {
                                                CC_DeviceSource[0] = 'A';
                                                CC_DeviceSource[1] = 'M';
                                                CC_DeviceSource[2] = 'E';
                                                CC_DeviceSource[3] = '2';
                                                CC_DeviceSource[4] = '0';
                                                CC_DeviceSource[5] = '1';
                                                CC_DeviceSource[6] = '2';
                                                Is_Degree_Source = true;
                                            }
                                        }
                                        if (Number_mZ == 1)
                                        {
                                            if (C_Have_Cook_mZ[0] == 'K' || C_Have_Cook_mZ[0] == 'k')
                                            {
                                                CC_DeviceSource[0] = 'A';
                                                CC_DeviceSource[1] = 'M';
                                                CC_DeviceSource[2] = 'E';
                                                CC_DeviceSource[3] = '2';
                                                CC_DeviceSource[4] = '0';
                                                CC_DeviceSource[5] = '1';
                                                CC_DeviceSource[6] = '6';
                                                Is_Degree_Source = true;
                                            }
                                        }
                                        if (Number_mZ == 1)
                                        {
                                            if (C_Have_Cook_mZ[0] == 'G' || C_Have_Cook_mZ[0] == 'g')
                                            {
                                                CC_DeviceSource[0] = 'A';
                                                CC_DeviceSource[1] = 'M';
                                                CC_DeviceSource[2] = 'E';
                                                CC_DeviceSource[3] = '2';
                                                CC_DeviceSource[4] = '0';
                                                CC_DeviceSource[5] = '2';
                                                CC_DeviceSource[6] = '1';
                                                Is_Degree_Source = true;
                                            }
                                        }
                                        if (Number_mZ == 1)
                                        {
                                            if (C_Have_Cook_mZ[0] == 'J' || C_Have_Cook_mZ[0] == 'j')
                                            {
                                                CC_DeviceSource[0] = 'A';
                                                CC_DeviceSource[1] = 'M';
                                                CC_DeviceSource[2] = 'E';
                                                CC_DeviceSource[3] = '2';
                                                CC_DeviceSource[4] = '0';
                                                CC_DeviceSource[5] = '2';
                                                CC_DeviceSource[6] = '4';
                                                Is_Degree_Source = true;
                                            }
                                        }
                                        // The label takes slots 0-6 and two spaces follow, so the
                                        // laboratory name starts at slot 9; with no label
                                        // Number_of_DeviceSource stays 0 and the name starts at
                                        // slot 0.
                                        Number_of_DeviceSource = 0;
                                        if (Is_Degree_Source == true)
                                        {
                                            Number_of_DeviceSource = 7;
                                            // Slots 7 and 8 become spaces, and
                                            // Number_of_DeviceSource ends at 9.
                                            CC_DeviceSource[Number_of_DeviceSource] = ' ';
                                            Number_of_DeviceSource += 1;
                                            CC_DeviceSource[Number_of_DeviceSource] = ' ';
                                            Number_of_DeviceSource += 1;
                                        }



                                        // Columns 18-20 give the laboratory code, letters and
                                        // digits only, so a blank inside the field is dropped and
                                        // the code is packed to the left.
                                        Number_cook_mZ = 18;
                                        C_Have_Cook_mZ = new char[5];
                                        Number_mZ = 0;
                                        // At most three chars are kept, which leaves at least two
                                        // '\0' slots in the five-slot buffer.
                                        for (int n = Number_cook_mZ; n < Number_cook_mZ + 3 && n < SS_C.Length; n++)
                                        {
                                            if ((SS_C[n] <= 'Z' && SS_C[n] >= 'A') || ((SS_C[n] <= 'z' && SS_C[n] >= 'a') || (SS_C[n] <= '9' && SS_C[n] >= '0')))
                                            {
                                                C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                                Number_mZ++;
                                            }

                                        }
                                        // laboratory is the whole five-slot buffer as a string,
                                        // trailing '\0' slots included, and that whole string is
                                        // compared with each Lab.
                                        string laboratory = new string(C_Have_Cook_mZ);
                                        int How_Mguch_Lab_Is_OK = -1;
                                        // Linear search over the first Laboratory_Number entries
                                        // of Lab_to_Laboratory; the first Lab that compares equal
                                        // gives the index. -1 means no match, and then no
                                        // laboratory name is added.
                                        for (int i = 0; i < Creat_Nuclide_Map.Laboratory_Number; i++)
                                        {
                                            if (string.Compare(laboratory, Creat_Nuclide_Map.Lab_to_Laboratory[i].Lab) == 0)
                                            {
                                                // The search stops at the first equal Lab, so a
                                                // repeated code later in Lab_to_Laboratory is never
                                                // chosen.
                                                How_Mguch_Lab_Is_OK = i;
                                                break;
                                            }
                                        }

                                        if (How_Mguch_Lab_Is_OK >= 0)
                                        {
                                            // The laboratory's full name is copied char by char
                                            // after the label. Label, spaces and name together
                                            // must fit the 150 slots of CC_DeviceSource.
                                            char[] C_LAB = Creat_Nuclide_Map.Lab_to_Laboratory[How_Mguch_Lab_Is_OK].Laboratory.ToCharArray();
                                            for (int i = 0; i < C_LAB.Length; i++)
                                            {
                                                CC_DeviceSource[Number_of_DeviceSource] = C_LAB[i];
                                                Number_of_DeviceSource++;
                                            }
                                        }
                                        Number_cook_mZ += 4;


                                        // The device text is restarted as "nsr:" followed by
                                        // columns 22-27.
                                        CC_DeviceSource = new char[150];
                                        Number_of_DeviceSource = 0;
                                        // "nsr:" takes slots 0 to 3, so the key copied next starts
                                        // at slot 4.
                                        CC_DeviceSource[Number_of_DeviceSource] = 'n';
                                        Number_of_DeviceSource += 1;
                                        CC_DeviceSource[Number_of_DeviceSource] = 's';
                                        Number_of_DeviceSource += 1;
                                        CC_DeviceSource[Number_of_DeviceSource] = 'r';
                                        Number_of_DeviceSource += 1;
                                        CC_DeviceSource[Number_of_DeviceSource] = ':';
                                        Number_of_DeviceSource += 1;
                                        Number_cook_mZ = 22;

                                        // Reference_Key keeps columns 22-27 as the reference key. It
                                        // is the identity used for duplicate checks when
                                        // references are recorded.
                                        char[] Reference_Key = new char[10];
                                        C_Have_Cook_mZ = new char[10];
                                        Number_mZ = 0;
                                        // Six chars are copied with no filtering, spaces included,
                                        // into both the key and the device text. Example: columns
                                        // 22-27 "AB1234" give Reference_Key "AB1234" followed by
                                        // four '\0', and device text "nsr:AB1234" followed by a
                                        // space.
                                        for (int n = Number_cook_mZ; n < Number_cook_mZ + 6 && n < SS_C.Length; n++)
                                        {

                                            Reference_Key[Number_mZ] = SS_C[n];

                                            C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                            Number_mZ++;
                                            CC_DeviceSource[Number_of_DeviceSource] = SS_C[n];
                                            Number_of_DeviceSource += 1;
                                        }

                                        // One space separates the key from the reaction text
                                        // appended to the device text further down.
                                        CC_DeviceSource[Number_of_DeviceSource] = ' ';
                                        Number_of_DeviceSource += 1;
                                        // A fresh buffer is used for the two mark chars, so
                                        // nothing of the key copy remains in slots 0 and 1 when
                                        // they are tested.
                                        C_Have_Cook_mZ = new char[5];
                                        Number_mZ = 0;
                                        // Columns 28-29 go into the first two slots; a line too
                                        // short leaves them '\0', which matches none of the mark
                                        // tests.
                                        Number_cook_mZ = 28;
                                        for (int n = Number_cook_mZ; n < Number_cook_mZ + 2 && n < SS_C.Length; n++)
                                        {
                                            C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                            Number_mZ += 1;
                                        }
                                        Number_cook_mZ += 2;
                                        // Columns 28-29 starting with '+' or '-', or equal to
                                        // "**", "*G" or "*W", drop the line.
                                        if (C_Have_Cook_mZ[0] == '+' || C_Have_Cook_mZ[0] == '-')
                                        {
                                            X_Or_M = true;
                                        }
                                        if (C_Have_Cook_mZ[0] == '*' && C_Have_Cook_mZ[1] == '*')
                                        {
                                            X_Or_M = true;
                                        }

                                        if (C_Have_Cook_mZ[0] == '*' && C_Have_Cook_mZ[1] == 'G')
                                        {
                                            X_Or_M = true;
                                        }
                                        if (C_Have_Cook_mZ[0] == '*' && C_Have_Cook_mZ[1] == 'W')
                                        {
                                            X_Or_M = true;
                                        }
                                        // From here X_Or_M false means the line passed every mark
                                        // test. Inside the bracket form it is set again by the
                                        // first nucleus's third letter or 'x' rule, so there it
                                        // describes that nucleus rather than the line.
                                        if (X_Or_M == false)
                                        {
                                            Number_cook_mZ = 31;
                                            // Degven holds 25 chars, so value plus uncertainty
                                            // plus both brackets must fit in 25.
                                            char[] Degven = new char[25];
                                            // Number_mZ is reset and from here counts the chars
                                            // placed in Degven.
                                            Number_mZ = 0;
                                            // Degven builds "value(uncertainty)". The value comes
                                            // from columns 31-42, keeping digits, '-' and '.'. The
                                            // uncertainty comes from columns 44-53, starting at
                                            // the first digit 1-9, and a '.' not followed by a
                                            // digit adds a '0'. Example: "-5432.1" and "0.35" give
                                            // "-5432.1(35)".
                                            for (int n = Number_cook_mZ; n < Number_cook_mZ + 12 && n < SS_C.Length; n++)
                                            {
                                                // Only '-', '.' and digits are kept from columns
                                                // 31-42, so blanks and any other mark in the value
                                                // field are dropped. Example: "  -5432.1   " gives
                                                // "-5432.1".
                                                if (SS_C[n] == '-' || SS_C[n] == '.' || (SS_C[n] <= '9' && SS_C[n] >= '0'))
                                                {
                                                    Degven[Number_mZ] = SS_C[n];
                                                    Number_mZ += 1;
                                                }
                                            }

                                            // The bracket part is added only when some value char
                                            // was found. Otherwise Degven stays all '\0', and the
                                            // value stored later is a 25-char string of '\0'.
                                            if (Number_mZ > 0)
                                            {

                                                // The '(' follows the value directly, so once a
                                                // value char was found the result always has the
                                                // shape value(uncertainty), even when the
                                                // uncertainty field adds nothing: "12.5" with an
                                                // empty field gives "12.5()".
                                                Degven[Number_mZ] = '(';
                                                Number_mZ += 1;

                                                Number_cook_mZ = 44;
                                                bool Is_Degree_Start = false;
                                                // Is_Degree_Start turns on at the first digit 1-9
                                                // and never turns off, so leading zeros are skipped
                                                // and later zeros kept. Example: "0.035" gives "35":
                                                // both zeros come before the start, and the '.' adds
                                                // nothing because a digit follows it.
                                                for (int n = Number_cook_mZ; n < Number_cook_mZ + 10 && n < SS_C.Length; n++)
                                                {
                                                    if (SS_C[n] <= '9' && SS_C[n] >= '1' && Is_Degree_Start == false)
                                                    {
                                                        Is_Degree_Start = true;
                                                    }
                                                    if (SS_C[n] == '.')
                                                    {
                                                        if ((SS_C[n + 1] < '0' || SS_C[n + 1] > '9'))
                                                        {
                                                            Degven[Number_mZ] = '0';
                                                            Number_mZ += 1;
                                                        }
                                                    }
                                                    if ((SS_C[n] == '-' || SS_C[n] <= '9' && SS_C[n] >= '0') && Is_Degree_Start == true)
                                                    {
                                                        Degven[Number_mZ] = SS_C[n];
                                                        Number_mZ += 1;
                                                    }

                                                }
                                                Degven[Number_mZ] = ')';
                                                Number_mZ += 1;

                                            }

                                            Number_cook_mZ = 54;
                                            // Columns 54-78 are copied as they are. A line shorter
                                            // than 79 chars leaves the rest of the 25 slots '\0',
                                            // and every string built from the buffer keeps that
                                            // tail.
                                            C_Have_Cook_mZ = new char[25];
                                            Number_mZ = 0;
                                            // Columns 54-78 are the reaction text. Below, "(a"
                                            // becomes "(α" and "(B" becomes "(β" for display.
                                            for (int n = Number_cook_mZ; n < Number_cook_mZ + 25 && n < SS_C.Length; n++)
                                            {

                                                // Every char in the range is copied, blanks
                                                // included, so the stored reaction keeps the file's
                                                // spacing.
                                                C_Have_Cook_mZ[Number_mZ] = SS_C[n];
                                                Number_mZ += 1;
                                            }



                                            // Both loops start at 1 so that index n - 1 is valid.
                                            // Example: "14N(a,p)17O" becomes "14N(α,p)17O". 'α'
                                            // and 'β' lie outside both letter ranges, so the
                                            // nucleus parsing below does not count them as
                                            // letters.
                                            for (int n = 1; n < Number_mZ; n++)
                                            {
                                                if (C_Have_Cook_mZ[n] == 'a' && C_Have_Cook_mZ[n - 1] == '(')
                                                {
                                                    C_Have_Cook_mZ[n] = 'α';
                                                }
                                            }
                                            for (int n = 1; n < Number_mZ; n++)
                                            {
                                                if (C_Have_Cook_mZ[n] == 'B' && C_Have_Cook_mZ[n - 1] == '(')
                                                {
                                                    C_Have_Cook_mZ[n] = 'β';
                                                }
                                            }




                                            // The whole 25-slot reaction buffer, '\0' tail
                                            // included, is appended. "nsr:" (4), key (up to 6),
                                            // space (1) and reaction (25) use at most 36 of the
                                            // 150 slots.
                                            for (int n = 0; n < Number_mZ; n++)
                                            {
                                                CC_DeviceSource[Number_of_DeviceSource] = C_Have_Cook_mZ[n];
                                                Number_of_DeviceSource += 1;
                                            }

                                            // If the reaction text has '(' or ')' after index 0,
                                            // the nucleus before the last '(' and the one after
                                            // the last ')' are parsed. Otherwise the dash form
                                            // below is used.
                                            bool is_michnv = false;
                                            // mishu ends as the index of the last '(' and mIshu of
                                            // the last ')'; -1 means that bracket was not seen.
                                            // Example: "14N(α,p)17O" gives mishu 3 and mIshu 7.
                                            // With only a ')' present, mishu stays -1 and the
                                            // first nucleus is read from an empty range.
                                            int mishu = -1;
                                            int mIshu = -1;
                                            for (int i = 1; i < Number_mZ; i++)
                                            {
                                                // Both brackets are searched from index 1, so a
                                                // bracket at index 0 is not seen.
                                                if (C_Have_Cook_mZ[i] == '(')
                                                {
                                                    mishu = i;
                                                    is_michnv = true;
                                                }
                                                if (C_Have_Cook_mZ[i] == ')')
                                                {
                                                    mIshu = i;
                                                    is_michnv = true;
                                                }
                                            }

                                            // The bracket form runs when at least one '(' or ')'
                                            // appears after index 0; otherwise the dash form
                                            // further down handles the text.
                                            if (is_michnv == true)
                                            {
                                                // The first nucleus is read from indices 0 to mishu
                                                // - 1. Example: "14N" gives AME "14", NN 'N' plus
                                                // '\0', and no third letter, so A_shu is 14 and
                                                // X_Or_M stays false.
                                                char[] AME = new char[30];
                                                int geshu = 0;
                                                char[] NN = new char[2];
                                                int xiaoshu = 0;

                                                // m holds the isomer letter when a third letter
                                                // appears, and stays '\0' otherwise.
                                                char[] m = new char[1];
                                                for (int i = 0; i < mishu; i++)
                                                {
                                                    // Every digit before mishu joins AME in order,
                                                    // wherever it sits, so digits on both sides of the
                                                    // symbol run together into one mass.
                                                    if (C_Have_Cook_mZ[i] <= '9' && C_Have_Cook_mZ[i] >= '0')
                                                    {
                                                        AME[geshu] = C_Have_Cook_mZ[i];
                                                        geshu += 1;
                                                    }
                                                    // Within a nucleus, the first two letters are the
                                                    // symbol and a third letter is the isomer mark. A
                                                    // third letter also sets X_Or_M, which was false on
                                                    // entry to this branch.
                                                    if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && xiaoshu == 2) || (C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && xiaoshu == 2)
                                                    {
                                                        X_Or_M = true;
                                                        m[0] = C_Have_Cook_mZ[i];
                                                        xiaoshu += 1;
                                                    }
                                                    // Because the xiaoshu == 2 test runs first, the
                                                    // letter that fills NN[1] raises xiaoshu to 2 only
                                                    // after that test has passed it by, so it is not
                                                    // also taken as the isomer mark; swapping the two
                                                    // tests would make one letter fill both. Letters
                                                    // after the third are ignored.
                                                    if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && xiaoshu < 2) || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && xiaoshu < 2))
                                                    {

                                                        // NN takes the first two letters; after that xiaoshu
                                                        // is 2 and the next letter goes to m instead.
                                                        NN[xiaoshu] = C_Have_Cook_mZ[i];
                                                        xiaoshu += 1;

                                                    }
                                                }
                                                // A nucleus written without digits gets mass 1. The
                                                // dash form later replaces 1 with a fixed mass for
                                                // some symbols.
                                                int A_shu = 1;
                                                if (geshu > 0)
                                                {
                                                    A_shu = int.Parse(new string(AME));
                                                }

                                                // name keeps both slots, so a one-letter symbol
                                                // becomes that letter followed by '\0'.
                                                string name = new string(NN);

                                                string name_m = new string(m);
                                                // For these single-letter symbols a second letter
                                                // 'x' (with mass below 300) shortens the name to the
                                                // first letter, takes the isomer mark from the third
                                                // letter, and sets the isomer flag.
                                                if (NN[0] == 'B' || NN[0] == 'C' || NN[0] == 'N' || NN[0] == 'O' || NN[0] == 'F' || NN[0] == 'P' || NN[0] == 'S'
                                                    || NN[0] == 'K' || NN[0] == 'V' || NN[0] == 'Y' || NN[0] == 'I' || NN[0] == 'W' || NN[0] == 'U')
                                                {
                                                    // With no third letter m[0] is '\0', so name_m
                                                    // becomes that single char while the isomer flag is
                                                    // still set.
                                                    if (NN[1] == 'x' && A_shu < 300)
                                                    {
                                                        char[] newname = new char[1];
                                                        char[] newname_m = new char[1];
                                                        newname[0] = NN[0];
                                                        newname_m[0] = m[0];
                                                        X_Or_M = true;
                                                        name = new string(newname);
                                                        name_m = new string(newname_m);

                                                    }
                                                }
                                                // The second nucleus is read from the last ')' to
                                                // the end of the reaction text, so the '\0' tail is
                                                // scanned too but matches neither digit nor letter.
                                                // Example: ")17O" gives mass 17 and symbol 'O'.
                                                char[] nndd = new char[30];
                                                int diaoshu = 0;
                                                char[] nnd = new char[2];
                                                int didiaoshu = 0;
                                                bool nndis = false;
                                                // Isomer_Letter, nnd and nndis play for the second
                                                // nucleus the roles that m, NN and X_Or_M play for
                                                // the first.
                                                char[] Isomer_Letter = new char[1];
                                                for (int i = mIshu; i < Number_mZ; i++)
                                                {
                                                    if (C_Have_Cook_mZ[i] <= '9' && C_Have_Cook_mZ[i] >= '0')
                                                    {
                                                        nndd[diaoshu] = C_Have_Cook_mZ[i];
                                                        diaoshu += 1;
                                                    }
                                                    if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && didiaoshu == 2) || (C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && didiaoshu == 2)
                                                    {
                                                        nndis = true;
                                                        Isomer_Letter[0] = C_Have_Cook_mZ[i];
                                                        didiaoshu += 1;
                                                    }
                                                    if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && didiaoshu < 2) || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && didiaoshu < 2))
                                                    {

                                                        nnd[didiaoshu] = C_Have_Cook_mZ[i];
                                                        didiaoshu += 1;

                                                    }
                                                }
                                                // With no digit after ')' the mass stays 1. This
                                                // form applies no fixed mass for C, N, O or F; only
                                                // the dash form does.
                                                int B_shu = 1;
                                                if (diaoshu > 0)
                                                {
                                                    B_shu = int.Parse(new string(nndd));
                                                }

                                                string name_a = new string(nnd);

                                                string name_am = new string(Isomer_Letter);
                                                if (nnd[0] == 'B' || nnd[0] == 'C' || nnd[0] == 'N' || nnd[0] == 'O' || nnd[0] == 'F' || nnd[0] == 'P' || nnd[0] == 'S'
                                                    || nnd[0] == 'K' || nnd[0] == 'V' || nnd[0] == 'Y' || nnd[0] == 'I' || nnd[0] == 'W' || nnd[0] == 'U')
                                                {
                                                    // The same 'x' rule for the second nucleus; it sets
                                                    // nndis, which Find_C compares with each candidate's
                                                    // is_isomers.
                                                    if (nnd[1] == 'x' && B_shu < 300)
                                                    {
                                                        char[] newname = new char[1];
                                                        char[] newname_m = new char[1];
                                                        newname[0] = nnd[0];
                                                        newname_m[0] = Isomer_Letter[0];
                                                        nndis = true;
                                                        name_a = new string(newname);
                                                        name_am = new string(newname_m);

                                                    }
                                                }
                                                int Find_X = 0;

                                                // Find_X is the first non-primary entry with this
                                                // mass, symbol and isomer state whose ComeIon entry
                                                // has the other parsed nucleus's mass and symbol.
                                                // Find_C is the same with the two nuclei swapped. A
                                                // result of 0 means not found, so entry 0 can never
                                                // be matched.
                                                for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                                                {
                                                    if (Creat_Nuclide_Map.AME_Data[i].PrimaryIon == false)
                                                    {
                                                        // A candidate's ComeIon name is read through
                                                        // AME_Data[i].ComeIon_Location only after the first
                                                        // four tests pass, so such an entry needs a
                                                        // ComeIon_Location that indexes AME_Data. Example:
                                                        // "14N(α,p)17O" looks for a non-primary ground-state
                                                        // 14N whose ComeIon has mass 17 and symbol 'O'.
                                                        if (A_shu == Creat_Nuclide_Map.AME_Data[i].A &&
                                                            string.Compare(name, Creat_Nuclide_Map.AME_Data[i].Name) == 0 && X_Or_M ==
                                                            Creat_Nuclide_Map.AME_Data[i].is_isomers && B_shu == Creat_Nuclide_Map.AME_Data[i].ComeIon_A &&
                                                       string.Compare(name_a, Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[i].ComeIon_Location].Name) == 0)
                                                        {
                                                            // A ground-state search stops at the first entry
                                                            // that fits; an isomer search keeps going until the
                                                            // entry's isomers string also equals name_m.
                                                            if (X_Or_M == false)
                                                            {
                                                                Find_X = i;
                                                                break;
                                                            }
                                                            if (X_Or_M == true)
                                                            {
                                                                if (string.Compare(name_m, Creat_Nuclide_Map.AME_Data[i].isomers) == 0)
                                                                {
                                                                    Find_X = i;
                                                                    break;
                                                                }
                                                            }


                                                        }
                                                    }




                                                }
                                                // Find_C swaps the roles: it looks for the second
                                                // nucleus, with the first as its ComeIon. Example:
                                                // "14N(α,p)17O" looks for a ground-state 17O whose
                                                // ComeIon is mass 14 with symbol 'N'.
                                                int Find_C = 0;
                                                for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                                                {
                                                    if (Creat_Nuclide_Map.AME_Data[i].PrimaryIon == false)
                                                    {

                                                        if (B_shu == Creat_Nuclide_Map.AME_Data[i].A && string.Compare(name_a, Creat_Nuclide_Map.AME_Data[i].Name) == 0 && nndis == Creat_Nuclide_Map.AME_Data[i].is_isomers &&
                                                           A_shu == Creat_Nuclide_Map.AME_Data[i].ComeIon_A && string.Compare(name, Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[i].ComeIon_Location].Name) == 0)
                                                        {
                                                            if (nndis == false)
                                                            {
                                                                Find_C = i;
                                                                break;
                                                            }
                                                            if (nndis == true)
                                                            {
                                                                if (string.Compare(name_am, Creat_Nuclide_Map.AME_Data[i].isomers) == 0)
                                                                {
                                                                    Find_C = i;
                                                                    break;
                                                                }
                                                            }


                                                        }
                                                    }

                                                }
                                                // On a match, Data_source[0] and Data_Device_source
                                                // are replaced when the reaction text differs, and
                                                // the (value, reference) pair is appended unless the
                                                // reference key is already listed.
                                                if (Find_X > 0)
                                                {
                                                    // From here Find_AME_Location names the entry being
                                                    // updated, which need not be the viewed one.
                                                    Find_AME_Location = Find_X;
                                                    if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) != 0)
                                                    {
                                                        // Data_source[0] and Data_Device_source are written
                                                        // together here, so after an update the device text
                                                        // describes the same line as the stored reaction.
                                                        Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0] = new string(C_Have_Cook_mZ);
                                                        Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_Device_source = new string(CC_DeviceSource);
                                                    }
                                                    // Only AME_Location's count was reset at the top. A
                                                    // matched entry may be another nucleus that keeps
                                                    // its earlier list, and this duplicate check stops
                                                    // repeat openings from adding the same key twice.
                                                    bool is_hav = false;
                                                    for (int i = 0; i < Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number; i++)
                                                    {

                                                        // Each stored key is compared in full, '\0' tail
                                                        // included, with the new ten-char key.
                                                        if (string.Compare(new string(Reference_Key), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[i]) == 0)
                                                        {
                                                            is_hav = true;
                                                        }
                                                    }

                                                    // After the replacement above this comparison always
                                                    // holds, so the pair is appended whenever the key is
                                                    // new.
                                                    if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) == 0)
                                                    {
                                                        if (is_hav == false)
                                                        {
                                                            // Value and key go into Data_source_Value and
                                                            // Data_source_nsr at the same index before the count
                                                            // rises, so the two arrays stay paired by index.
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_Value[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                            = new string(Degven);
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                            = new string(Reference_Key);
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number += 1;
                                                        }
                                                    }
                                                }
                                                // If Find_C is the same entry as Find_X, the key was
                                                // just added to it, so the duplicate check below
                                                // finds it and nothing is appended twice.
                                                if (Find_C > 0)
                                                {
                                                    Find_AME_Location = Find_C;
                                                    if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) != 0)
                                                    {
                                                        Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0] = new string(C_Have_Cook_mZ);
                                                        Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_Device_source = new string(CC_DeviceSource);
                                                    }

                                                    bool is_hav = false;
                                                    for (int i = 0; i < Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number; i++)
                                                    {

                                                        if (string.Compare(new string(Reference_Key), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[i]) == 0)
                                                        {
                                                            is_hav = true;
                                                        }
                                                    }

                                                    if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) == 0)
                                                    {
                                                        if (is_hav == false)
                                                        {

                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_Value[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                            = new string(Degven);


                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                            = new string(Reference_Key);

                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number += 1;
                                                        }
                                                    }


                                                }
                                            }

                                            // Dash form: Z_Line_Number is the last '-' and
                                            // blankLineNumber the first blank from index 1. If
                                            // there is no '-', nothing on this line is recorded.
                                            if (is_michnv == false)
                                            {
                                                // Four locals track the dash form: whether a blank
                                                // was seen, the first blank's index, whether a '-'
                                                // was seen, and the last '-' index.
                                                bool IsOpenBlankLine = false;
                                                int blankLineNumber = 0;
                                                bool is_Find_Z = false;
                                                int Z_Line_Number = -1;



                                                // Example: "12C 14N-13C 13N" followed by spaces
                                                // gives blankLineNumber 3 and Z_Line_Number 7.
                                                for (int i = 1; i < Number_mZ; i++)
                                                {
                                                    if (C_Have_Cook_mZ[i] == '-')
                                                    {
                                                        Z_Line_Number = i;
                                                        is_Find_Z = true;
                                                    }

                                                    if (IsOpenBlankLine == false)
                                                    {
                                                        if (C_Have_Cook_mZ[i] == ' ')
                                                        {
                                                            IsOpenBlankLine = true;
                                                            blankLineNumber = i;
                                                        }
                                                    }
                                                }
                                                // A first blank at or after the dash is discarded,
                                                // so the first nucleus is read from an empty span
                                                // and gets mass 1 and an all-'\0' symbol.
                                                if (blankLineNumber >= Z_Line_Number)
                                                    blankLineNumber = 0;
                                                if (is_Find_Z == true)
                                                {
                                                    // Need is the first blank after the dash and Need_1
                                                    // the first blank after Need. Both default to the
                                                    // text length when no blank exists.
                                                    int Need = Number_mZ;
                                                    // Continuing the example, Need ends at 11, the blank
                                                    // after "13C", because the downward scan keeps the
                                                    // lowest blank above the dash.
                                                    for (int i = Number_mZ - 1; i > Z_Line_Number; i--)
                                                    {
                                                        if (C_Have_Cook_mZ[i] == ' ')
                                                        {
                                                            Need = i;

                                                        }
                                                    }
                                                    // Need_1 uses the same downward scan bounded below
                                                    // by Need; in the example it is 15, the blank after
                                                    // "13N". With no blank after the dash, Need and
                                                    // Need_1 both stay at the text length.
                                                    int Need_1 = Number_mZ;
                                                    for (int i = Number_mZ - 1; i > Need; i--)
                                                    {
                                                        if (C_Have_Cook_mZ[i] == ' ')
                                                        {
                                                            Need_1 = i;

                                                        }
                                                    }
                                                    // Fresh buffers for the first nucleus: AME for
                                                    // digits, NN for the symbol, m for an isomer letter.
                                                    // Is_m becomes its isomer flag and is_Find_m ends
                                                    // digit collection.
                                                    bool is_Find_m = false;
                                                    char[] AME = new char[30];
                                                    int geshu = 0;
                                                    char[] NN = new char[2];
                                                    int xiaoshu = 0;
                                                    bool Is_m = false;
                                                    char[] m = new char[1];
                                                    // The first nucleus is read from index 0 up to the
                                                    // first blank. Unlike the bracket form, digits stop
                                                    // being collected once a letter is seen, so digits
                                                    // after the symbol are ignored. Example: "12C" gives
                                                    // mass 12 and 'C'.
                                                    for (int i = 0; i < blankLineNumber; i++)
                                                    {
                                                        if (C_Have_Cook_mZ[i] <= '9' && C_Have_Cook_mZ[i] >= '0' && is_Find_m == false)
                                                        {
                                                            AME[geshu] = C_Have_Cook_mZ[i];
                                                            geshu++;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && xiaoshu == 2) || ((C_Have_Cook_mZ[i] <= 'z') && (C_Have_Cook_mZ[i] >= 'a') && xiaoshu == 2))
                                                        {
                                                            is_Find_m = true;
                                                            Is_m = true;
                                                            m[0] = C_Have_Cook_mZ[i];
                                                            xiaoshu += 1;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && xiaoshu < 2) || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && xiaoshu < 2))
                                                        {
                                                            is_Find_m = true;
                                                            NN[xiaoshu] = C_Have_Cook_mZ[i];
                                                            xiaoshu++;
                                                        }
                                                    }
                                                    // A_shu defaults to 1 when the first part has no
                                                    // digit; the fixed-mass step further down then
                                                    // replaces it for C, u, N, O and F.
                                                    int A_shu = 1;
                                                    if (geshu > 0)
                                                    {
                                                        A_shu = int.Parse(new string(AME));
                                                    }

                                                    string name = new string(NN);
                                                    string name_m = new string(m);
                                                    if (NN[0] == 'B' || NN[0] == 'C' || NN[0] == 'N' || NN[0] == 'O' || NN[0] == 'F' || NN[0] == 'P' || NN[0] == 'S'
                                                        || NN[0] == 'K' || NN[0] == 'V' || NN[0] == 'Y' || NN[0] == 'I' || NN[0] == 'W' || NN[0] == 'U')
                                                    {
                                                        if (NN[1] == 'x' && A_shu < 300)
                                                        {
                                                            char[] newname = new char[1];
                                                            char[] newname_m = new char[1];
                                                            newname[0] = NN[0];
                                                            newname_m[0] = m[0];
                                                            Is_m = true;
                                                            name = new string(newname);
                                                            name_m = new string(newname_m);

                                                        }
                                                    }

                                                    // The second nucleus starts at the last blank before
                                                    // the dash when one exists, otherwise at the first
                                                    // blank.
                                                    int Second_Blank = blankLineNumber;
                                                    bool Is_Second_Blank = false;
                                                    // Example: "12C 13C 14N-..." has blanks at 3 and 7
                                                    // before the dash, so the second nucleus is read
                                                    // from 7 and gives 14N, and 13C is not read at all.
                                                    for (int i = blankLineNumber + 1; i < Z_Line_Number; i++)
                                                    {
                                                        if (C_Have_Cook_mZ[i] == ' ')
                                                        {
                                                            Is_Second_Blank = true;
                                                            Second_Blank = i;
                                                        }
                                                    }
                                                    // Fresh buffers for the second nucleus, mirroring
                                                    // those of the first; Find_Is_have_Z_Blank_line ends
                                                    // its digit collection once a letter is seen.
                                                    bool Find_Is_have_Z_Blank_line = false;
                                                    char[] nndd = new char[30];
                                                    int diaoshu = 0;
                                                    char[] nnd = new char[2];
                                                    int didiaoshu = 0;
                                                    bool nndis = false;
                                                    char[] Isomer_Letter = new char[1];
                                                    int Start_Second = blankLineNumber;
                                                    if (Is_Second_Blank == true)
                                                    {
                                                        Start_Second = Second_Blank;
                                                    }
                                                    for (int i = Start_Second; i < Z_Line_Number; i++)
                                                    {
                                                        // Digits stop after the first letter here too, and a
                                                        // third letter becomes the isomer mark.
                                                        if (C_Have_Cook_mZ[i] <= '9' && C_Have_Cook_mZ[i] >= '0' && Find_Is_have_Z_Blank_line == false)
                                                        {
                                                            nndd[diaoshu] = C_Have_Cook_mZ[i];
                                                            diaoshu++;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && didiaoshu == 2) || ((C_Have_Cook_mZ[i] <= 'z') && (C_Have_Cook_mZ[i] >= 'a') && didiaoshu == 2))
                                                        {
                                                            Find_Is_have_Z_Blank_line = true;
                                                            nndis = true;
                                                            Isomer_Letter[0] = C_Have_Cook_mZ[i];
                                                            didiaoshu += 1;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && didiaoshu < 2) || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && didiaoshu < 2))
                                                        {
                                                            Find_Is_have_Z_Blank_line = true;
                                                            nnd[didiaoshu] = C_Have_Cook_mZ[i];
                                                            didiaoshu++;
                                                        }
                                                    }
                                                    int B_shu = 1;
                                                    if (diaoshu > 0)
                                                    {
                                                        B_shu = int.Parse(new string(nndd));
                                                    }

                                                    string name_a = new string(nnd);
                                                    string name_am = new string(Isomer_Letter);
                                                    if (nnd[0] == 'B' || nnd[0] == 'C' || nnd[0] == 'N' || nnd[0] == 'O' || nnd[0] == 'F' || nnd[0] == 'P' || nnd[0] == 'S'
                                                        || nnd[0] == 'K' || nnd[0] == 'V' || nnd[0] == 'Y' || nnd[0] == 'I' || nnd[0] == 'W' || nnd[0] == 'U')
                                                    {
                                                        if (nnd[1] == 'x' && B_shu < 300)
                                                        {
                                                            char[] newname = new char[1];
                                                            char[] newname_m = new char[1];
                                                            newname[0] = nnd[0];
                                                            newname_m[0] = Isomer_Letter[0];
                                                            nndis = true;
                                                            name_a = new string(newname);
                                                            name_am = new string(newname_m);

                                                        }
                                                    }

                                                    // Four nuclei come out of the dash form: before the
                                                    // first blank, between blank and dash, between dash
                                                    // and Need, and between Need and Need_1. A fifth is
                                                    // read after Need_1.
                                                    bool D_Is_Find = false;
                                                    char[] D_nndd = new char[30];
                                                    int D_diaoshu = 0;
                                                    char[] D_nnd = new char[2];
                                                    int D_didiaoshu = 0;
                                                    bool D_nndis = false;
                                                    char[] D_nnn = new char[1];
                                                    // The third nucleus runs from just after the dash up
                                                    // to Need. Example: "13C" gives mass 13 and 'C'.
                                                    for (int i = Z_Line_Number + 1; i < Need; i++)
                                                    {
                                                        if (C_Have_Cook_mZ[i] <= '9' && C_Have_Cook_mZ[i] >= '0' && D_Is_Find == false)
                                                        {
                                                            D_nndd[D_diaoshu] = C_Have_Cook_mZ[i];
                                                            D_diaoshu++;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && D_didiaoshu == 2) || ((C_Have_Cook_mZ[i] <= 'z') && (C_Have_Cook_mZ[i] >= 'a') && D_didiaoshu == 2))
                                                        {
                                                            D_Is_Find = true;
                                                            D_nndis = true;
                                                            D_nnn[0] = C_Have_Cook_mZ[i];
                                                            D_didiaoshu += 1;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && D_didiaoshu < 2) || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && D_didiaoshu < 2))
                                                        {
                                                            D_Is_Find = true;
                                                            D_nnd[D_didiaoshu] = C_Have_Cook_mZ[i];
                                                            D_didiaoshu++;
                                                        }
                                                    }
                                                    int D_B_shu = 1;
                                                    if (D_diaoshu > 0)
                                                    {
                                                        D_B_shu = int.Parse(new string(D_nndd));
                                                    }

                                                    string D_name_a = new string(D_nnd);
                                                    string D_name_am = new string(D_nnn);
                                                    if (D_nnd[0] == 'B' || D_nnd[0] == 'C' || D_nnd[0] == 'N' || D_nnd[0] == 'O' || D_nnd[0] == 'F' || D_nnd[0] == 'P' || D_nnd[0] == 'S'
                                                        || D_nnd[0] == 'K' || D_nnd[0] == 'V' || D_nnd[0] == 'Y' || D_nnd[0] == 'I' || D_nnd[0] == 'W' || D_nnd[0] == 'U')
                                                    {
                                                        if (D_nnd[1] == 'x' && D_B_shu < 300)
                                                        {
                                                            char[] newname = new char[1];
                                                            char[] newname_m = new char[1];
                                                            newname[0] = D_nnd[0];
                                                            newname_m[0] = D_nnn[0];
                                                            D_nndis = true;
                                                            D_name_a = new string(newname);
                                                            D_name_am = new string(newname_m);

                                                        }
                                                    }

                                                    bool M_Is_Find = false;
                                                    char[] M_nndd = new char[30];
                                                    int M_diaoshu = 0;
                                                    char[] M_nnd = new char[2];
                                                    int M_didiaoshu = 0;
                                                    bool M_nndis = false;
                                                    char[] M_nnn = new char[1];
                                                    // The fourth nucleus runs from just after Need up to
                                                    // Need_1; when Need is the text length the range is
                                                    // empty and the mass stays 1.
                                                    for (int i = Need + 1; i < Need_1; i++)
                                                    {
                                                        if (C_Have_Cook_mZ[i] <= '9' && C_Have_Cook_mZ[i] >= '0' && M_Is_Find == false)
                                                        {
                                                            M_nndd[M_diaoshu] = C_Have_Cook_mZ[i];
                                                            M_diaoshu++;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && M_didiaoshu == 2) || ((C_Have_Cook_mZ[i] <= 'z') && (C_Have_Cook_mZ[i] >= 'a') && M_didiaoshu == 2))
                                                        {
                                                            M_Is_Find = true;
                                                            M_nndis = true;
                                                            M_nnn[0] = C_Have_Cook_mZ[i];
                                                            M_didiaoshu += 1;
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && M_didiaoshu < 2) || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && M_didiaoshu < 2))
                                                        {
                                                            M_Is_Find = true;
                                                            M_nnd[M_didiaoshu] = C_Have_Cook_mZ[i];
                                                            M_didiaoshu++;
                                                        }
                                                    }
                                                    int M_B_shu = 1;
                                                    if (M_diaoshu > 0)
                                                    {
                                                        M_B_shu = int.Parse(new string(M_nndd));
                                                    }

                                                    string M_name_a = new string(M_nnd);
                                                    string M_name_am = new string(M_nnn);
                                                    if (M_nnd[0] == 'B' || M_nnd[0] == 'C' || M_nnd[0] == 'N' || M_nnd[0] == 'O' || M_nnd[0] == 'F' || M_nnd[0] == 'P' || M_nnd[0] == 'S'
                                                        || M_nnd[0] == 'K' || M_nnd[0] == 'V' || M_nnd[0] == 'Y' || M_nnd[0] == 'I' || M_nnd[0] == 'W' || M_nnd[0] == 'U')
                                                    {
                                                        if (M_nnd[1] == 'x' && M_B_shu < 300)
                                                        {
                                                            char[] newname = new char[1];
                                                            char[] newname_m = new char[1];
                                                            newname[0] = M_nnd[0];
                                                            newname_m[0] = M_nnn[0];
                                                            M_nndis = true;
                                                            M_name_a = new string(newname);
                                                            M_name_am = new string(newname_m);

                                                        }
                                                    }

                                                    bool M_M_Is_Find = false;
                                                    char[] M_M_nndd = new char[30];
                                                    int M_M_diaoshu = 0;
                                                    char[] M_M_nnd = new char[2];
                                                    int M_M_didiaoshu = 0;
                                                    // The nucleus after Need_1 has no isomer mark and no
                                                    // 'x' shortening; only its digits and first two
                                                    // letters are read.
                                                    for (int i = Need_1 + 1; i < Number_mZ; i++)
                                                    {
                                                        if (C_Have_Cook_mZ[i] == '0' || C_Have_Cook_mZ[i] == '1'
                                                        || C_Have_Cook_mZ[i] == '1' || C_Have_Cook_mZ[i] == '2' || C_Have_Cook_mZ[i] == '3'
                                                        || C_Have_Cook_mZ[i] == '4' || C_Have_Cook_mZ[i] == '5' || C_Have_Cook_mZ[i] == '6' ||
                                                        C_Have_Cook_mZ[i] == '7' || C_Have_Cook_mZ[i] == '8' || C_Have_Cook_mZ[i] == '9')
                                                        {
                                                            if (M_M_Is_Find == false)
                                                            {
                                                                M_M_nndd[M_M_diaoshu] = C_Have_Cook_mZ[i];
                                                                M_M_diaoshu++;
                                                            }
                                                        }
                                                        if ((C_Have_Cook_mZ[i] <= 'Z' && C_Have_Cook_mZ[i] >= 'A' && M_M_didiaoshu < 2)
                                                        || ((C_Have_Cook_mZ[i] <= 'z' && C_Have_Cook_mZ[i] >= 'a') && M_M_didiaoshu < 2))
                                                        {
                                                            M_M_Is_Find = true;
                                                            M_M_nnd[M_M_didiaoshu] = C_Have_Cook_mZ[i];
                                                            M_M_didiaoshu++;
                                                        }
                                                    }
                                                    int M_M_B_shu = 1;
                                                    if (M_M_diaoshu > 0)
                                                    {
                                                        M_M_B_shu = int.Parse(new string(M_M_nndd));
                                                    }
                                                    string M_M_name_a = new string(M_M_nnd);

                                                    // A symbol written without a mass gets a fixed one:
                                                    // C 12, N 14, O 16, F 19, and "u" is read as carbon
                                                    // 12.
                                                    char[] Carbon = new char[2];
                                                    // Carbon has two slots so that new string(Carbon) is
                                                    // 'C' plus '\0', the same two-char shape a parsed
                                                    // one-letter symbol has.
                                                    Carbon[0] = 'C';
                                                    if (A_shu == 1 && string.Compare(name, "C") == 0)
                                                    {
                                                        A_shu = 12;
                                                    }
                                                    if (A_shu == 1 && string.Compare(name, "u") == 0)
                                                    {
                                                        A_shu = 12;
                                                        name = new string(Carbon);
                                                    }
                                                    if (A_shu == 1 && string.Compare(name, "N") == 0)
                                                    {
                                                        A_shu = 14;
                                                    }
                                                    if (A_shu == 1 && string.Compare(name, "O") == 0)
                                                    {
                                                        A_shu = 16;
                                                    }
                                                    if (A_shu == 1 && string.Compare(name, "F") == 0)
                                                    {
                                                        A_shu = 19;
                                                    }
                                                    if (B_shu == 1 && string.Compare(name_a, "C") == 0)
                                                    {
                                                        B_shu = 12;
                                                    }
                                                    if (B_shu == 1 && string.Compare(name_a, "u") == 0)
                                                    {
                                                        B_shu = 12;
                                                        name_a = new string(Carbon);
                                                    }
                                                    if (B_shu == 1 && string.Compare(name_a, "N") == 0)
                                                    {
                                                        B_shu = 14;
                                                    }
                                                    if (B_shu == 1 && string.Compare(name_a, "O") == 0)
                                                    {
                                                        B_shu = 16;
                                                    }
                                                    if (B_shu == 1 && string.Compare(name_a, "F") == 0)
                                                    {
                                                        B_shu = 19;
                                                    }
                                                    if (D_B_shu == 1 && string.Compare(D_name_a, "C") == 0)
                                                    {
                                                        D_B_shu = 12;
                                                    }
                                                    if (D_B_shu == 1 && string.Compare(D_name_a, "u") == 0)
                                                    {
                                                        D_B_shu = 12;
                                                        D_name_a = new string(Carbon);
                                                    }
                                                    if (D_B_shu == 1 && string.Compare(D_name_a, "N") == 0)
                                                    {
                                                        D_B_shu = 14;
                                                    }
                                                    if (D_B_shu == 1 && string.Compare(D_name_a, "O") == 0)
                                                    {
                                                        D_B_shu = 16;
                                                    }
                                                    if (D_B_shu == 1 && string.Compare(D_name_a, "F") == 0)
                                                    {
                                                        D_B_shu = 19;
                                                    }
                                                    if (M_B_shu == 1 && string.Compare(M_name_a, "C") == 0)
                                                    {
                                                        M_B_shu = 12;
                                                    }
                                                    if (M_B_shu == 1 && string.Compare(M_name_a, "u") == 0)
                                                    {
                                                        M_B_shu = 12;
                                                        M_name_a = new string(Carbon);
                                                    }
                                                    if (M_B_shu == 1 && string.Compare(M_name_a, "N") == 0)
                                                    {
                                                        M_B_shu = 14;
                                                    }
                                                    if (M_B_shu == 1 && string.Compare(M_name_a, "O") == 0)
                                                    {
                                                        M_B_shu = 16;
                                                    }
                                                    if (M_B_shu == 1 && string.Compare(M_name_a, "F") == 0)
                                                    {
                                                        M_B_shu = 19;
                                                    }
                                                    if (M_M_B_shu == 1 && string.Compare(M_M_name_a, "C") == 0)
                                                    {
                                                        M_M_B_shu = 12;
                                                    }
                                                    if (M_M_B_shu == 1 && string.Compare(M_M_name_a, "u") == 0)
                                                    {
                                                        M_M_B_shu = 12;
                                                        M_M_name_a = new string(Carbon);
                                                    }
                                                    if (M_M_B_shu == 1 && string.Compare(M_M_name_a, "N") == 0)
                                                    {
                                                        M_M_B_shu = 14;
                                                    }
                                                    if (M_M_B_shu == 1 && string.Compare(M_M_name_a, "O") == 0)
                                                    {
                                                        M_M_B_shu = 16;
                                                    }
                                                    if (M_M_B_shu == 1 && string.Compare(M_M_name_a, "F") == 0)
                                                    {
                                                        M_M_B_shu = 19;
                                                    }

                                                    // Each of the four lookups matches an entry by its
                                                    // own mass, symbol and isomer state, and accepts it
                                                    // when its ComeIon entry equals any one of the other
                                                    // parsed nuclei.
                                                    int Find_X = 0;
                                                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                                                    {
                                                        if (Creat_Nuclide_Map.AME_Data[i].PrimaryIon == false && A_shu == Creat_Nuclide_Map.AME_Data[i].A
                                                            && string.Compare(name, Creat_Nuclide_Map.AME_Data[i].Name) == 0 && Is_m == Creat_Nuclide_Map.AME_Data[i].is_isomers)
                                                        {
                                                            // Mass, symbol and isomer flag are tested before
                                                            // ComeIon_Location is read, so only candidates that
                                                            // pass them need a valid ComeIon_Location. Example:
                                                            // in "12C 14N-13C 13N" this looks for a ground-state
                                                            // 12C whose ComeIon is 14N, 13C or 13N.
                                                            string Come_Name = Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[i].ComeIon_Location].Name;
                                                            int Come_A = Creat_Nuclide_Map.AME_Data[i].ComeIon_A;
                                                            if ((B_shu == Come_A && string.Compare(name_a, Come_Name) == 0)
                                                                || (D_B_shu == Come_A && string.Compare(D_name_a, Come_Name) == 0)
                                                                || (M_B_shu == Come_A && string.Compare(M_name_a, Come_Name) == 0)
                                                                || (M_M_B_shu == Come_A && string.Compare(M_M_name_a, Come_Name) == 0))
                                                            {
                                                                if (Is_m == false)
                                                                {
                                                                    Find_X = i;
                                                                    break;
                                                                }
                                                                if (Is_m == true && string.Compare(name_m, Creat_Nuclide_Map.AME_Data[i].isomers) == 0)
                                                                {
                                                                    Find_X = i;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Find_C takes the second nucleus as the entry and
                                                    // the other four as ComeIon candidates. Example: in
                                                    // "12C 14N-13C 13N" it looks for a ground-state 14N
                                                    // whose ComeIon is 12C, 13C or 13N.
                                                    int Find_C = 0;
                                                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                                                    {
                                                        if (Creat_Nuclide_Map.AME_Data[i].PrimaryIon == false && B_shu == Creat_Nuclide_Map.AME_Data[i].A
                                                            && string.Compare(name_a, Creat_Nuclide_Map.AME_Data[i].Name) == 0 && nndis == Creat_Nuclide_Map.AME_Data[i].is_isomers)
                                                        {
                                                            string Come_Name = Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[i].ComeIon_Location].Name;
                                                            int Come_A = Creat_Nuclide_Map.AME_Data[i].ComeIon_A;
                                                            if ((A_shu == Come_A && string.Compare(name, Come_Name) == 0)
                                                                || (D_B_shu == Come_A && string.Compare(D_name_a, Come_Name) == 0)
                                                                || (M_B_shu == Come_A && string.Compare(M_name_a, Come_Name) == 0)
                                                                || (M_M_B_shu == Come_A && string.Compare(M_M_name_a, Come_Name) == 0))
                                                            {
                                                                if (nndis == false)
                                                                {
                                                                    Find_C = i;
                                                                    break;
                                                                }
                                                                if (nndis == true && string.Compare(name_am, Creat_Nuclide_Map.AME_Data[i].isomers) == 0)
                                                                {
                                                                    Find_C = i;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Find_X_M takes the third nucleus as the entry.
                                                    // Example: in "12C 14N-13C 13N" it looks for a
                                                    // ground-state 13C whose ComeIon is 12C, 14N or 13N.
                                                    int Find_X_M = 0;
                                                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                                                    {
                                                        if (Creat_Nuclide_Map.AME_Data[i].PrimaryIon == false && D_B_shu == Creat_Nuclide_Map.AME_Data[i].A
                                                            && string.Compare(D_name_a, Creat_Nuclide_Map.AME_Data[i].Name) == 0 && D_nndis == Creat_Nuclide_Map.AME_Data[i].is_isomers)
                                                        {
                                                            string Come_Name = Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[i].ComeIon_Location].Name;
                                                            int Come_A = Creat_Nuclide_Map.AME_Data[i].ComeIon_A;
                                                            if ((A_shu == Come_A && string.Compare(name, Come_Name) == 0)
                                                                || (B_shu == Come_A && string.Compare(name_a, Come_Name) == 0)
                                                                || (M_B_shu == Come_A && string.Compare(M_name_a, Come_Name) == 0)
                                                                || (M_M_B_shu == Come_A && string.Compare(M_M_name_a, Come_Name) == 0))
                                                            {
                                                                if (D_nndis == false)
                                                                {
                                                                    Find_X_M = i;
                                                                    break;
                                                                }
                                                                if (D_nndis == true && string.Compare(D_name_am, Creat_Nuclide_Map.AME_Data[i].isomers) == 0)
                                                                {
                                                                    Find_X_M = i;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Find_C_M takes the fourth nucleus as the entry; in
                                                    // the example that is a ground-state 13N with 12C,
                                                    // 14N or 13C as its ComeIon.
                                                    int Find_C_M = 0;
                                                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                                                    {
                                                        if (Creat_Nuclide_Map.AME_Data[i].PrimaryIon == false && M_B_shu == Creat_Nuclide_Map.AME_Data[i].A
                                                            && string.Compare(M_name_a, Creat_Nuclide_Map.AME_Data[i].Name) == 0 && M_nndis == Creat_Nuclide_Map.AME_Data[i].is_isomers)
                                                        {
                                                            string Come_Name = Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[i].ComeIon_Location].Name;
                                                            int Come_A = Creat_Nuclide_Map.AME_Data[i].ComeIon_A;
                                                            if ((A_shu == Come_A && string.Compare(name, Come_Name) == 0)
                                                                || (B_shu == Come_A && string.Compare(name_a, Come_Name) == 0)
                                                                || (D_B_shu == Come_A && string.Compare(D_name_a, Come_Name) == 0)
                                                                || (M_M_B_shu == Come_A && string.Compare(M_M_name_a, Come_Name) == 0))
                                                            {
                                                                if (M_nndis == false)
                                                                {
                                                                    Find_C_M = i;
                                                                    break;
                                                                }
                                                                if (M_nndis == true && string.Compare(M_name_am, Creat_Nuclide_Map.AME_Data[i].isomers) == 0)
                                                                {
                                                                    Find_C_M = i;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // One line may add its key to up to four entries,
                                                    // one per lookup that found a match. Each block runs
                                                    // its own duplicate check, so an entry found by two
                                                    // lookups gets the key only once.
                                                    if (Find_X > 0)
                                                    {
                                                        Find_AME_Location = Find_X;
                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) != 0)
                                                        {
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0] = new string(C_Have_Cook_mZ);
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_Device_source = new string(CC_DeviceSource);
                                                        }
                                                        bool is_hav = false;
                                                        for (int i = 0; i < Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number; i++)
                                                        {

                                                            if (string.Compare(new string(Reference_Key), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[i]) == 0)
                                                            {
                                                                is_hav = true;
                                                            }
                                                        }

                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) == 0)
                                                        {
                                                            if (is_hav == false)
                                                            {
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_Value[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Degven);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Reference_Key);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number += 1;
                                                            }
                                                        }
                                                    }
                                                    if (Find_C > 0)
                                                    {
                                                        Find_AME_Location = Find_C;
                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) != 0)
                                                        {
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0] = new string(C_Have_Cook_mZ);
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_Device_source = new string(CC_DeviceSource);
                                                        }
                                                        bool is_hav = false;
                                                        for (int i = 0; i < Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number; i++)
                                                        {

                                                            if (string.Compare(new string(Reference_Key), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[i]) == 0)
                                                            {
                                                                is_hav = true;
                                                            }
                                                        }

                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) == 0)
                                                        {
                                                            if (is_hav == false)
                                                            {
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_Value[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Degven);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Reference_Key);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number += 1;
                                                            }
                                                        }
                                                    }
                                                    if (Find_X_M > 0)
                                                    {
                                                        Find_AME_Location = Find_X_M;
                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) != 0)
                                                        {
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0] = new string(C_Have_Cook_mZ);
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_Device_source = new string(CC_DeviceSource);
                                                        }
                                                        bool is_hav = false;
                                                        for (int i = 0; i < Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number; i++)
                                                        {

                                                            if (string.Compare(new string(Reference_Key), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[i]) == 0)
                                                            {
                                                                is_hav = true;
                                                            }
                                                        }

                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) == 0)
                                                        {
                                                            if (is_hav == false)
                                                            {
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_Value[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Degven);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Reference_Key);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number += 1;
                                                            }
                                                        }
                                                    }
                                                    if (Find_C_M > 0)
                                                    {
                                                        Find_AME_Location = Find_C_M;
                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) != 0)
                                                        {
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0] = new string(C_Have_Cook_mZ);
                                                            Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_Device_source = new string(CC_DeviceSource);
                                                        }
                                                        bool is_hav = false;
                                                        for (int i = 0; i < Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number; i++)
                                                        {

                                                            if (string.Compare(new string(Reference_Key), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[i]) == 0)
                                                            {
                                                                is_hav = true;
                                                            }
                                                        }

                                                        if (string.Compare(new string(C_Have_Cook_mZ), Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source[0]) == 0)
                                                        {
                                                            if (is_hav == false)
                                                            {
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_Value[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Degven);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr[Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number]
                                                                = new string(Reference_Key);
                                                                Creat_Nuclide_Map.AME_Data[Find_AME_Location].Data_source_nsr_Number += 1;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Text_Name and Need_To_Change_Text still refer to AME_Lab, fetched before
                        // the scan, so Data_Device goes into AME_Lab's text, and AME_Lab is then
                        // hidden.
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_Device;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Data_Device == null)
                        {

                            Need_To_Change_Text.SetActive(false);
                        }

                        Need_To_Change_Text.SetActive(false);
                        // The secondary group is switched on for every scanned entry and hidden
                        // again further down when the viewed entry ends with no references.
                        SecondaryIonTitle.SetActive(true);
                        ConnectedIon.SetActive(true);
                        SecondaryReferences.SetActive(true);

                        Text_Name = ConnectedIon.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        // The connected nucleus is shown as ComeIon_A followed by the symbol of
                        // the entry at ComeIon_Location.
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_A.ToString() + Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_Location].Name;
                        Text_Name.color = Color.black;

                        Data_Source_1.SetActive(true);
                        // Writes the same connected-nucleus text to the Unity console.
                        Debug.Log("Come from" + Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_A.ToString() + Creat_Nuclide_Map.AME_Data[Creat_Nuclide_Map.AME_Data[AME_Location].ComeIon_Location].Name);
                        Text_Name = Data_Source_1.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        // Data_source[0] may have just been replaced by the scan, when a matching
                        // line's reaction text differed from it, so the reaction shown is the last
                        // one stored.
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source[0];
                        Text_Name.color = Color.black;

                        // Rows 1 to 4 are hidden in every layout, and only those the list needs
                        // are shown again by the loop further down.
                        SecondaryReferences.transform.parent.GetChild(1).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(2).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(3).gameObject.SetActive(false);
                        SecondaryReferences.transform.parent.GetChild(4).gameObject.SetActive(false);
                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                        {
                            // Reference rows start not clickable. A row becomes clickable only
                            // after its key gets a century prefix.
                            SecondaryReferences.transform.parent.GetChild(1).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                            SecondaryReferences.transform.parent.GetChild(2).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                            SecondaryReferences.transform.parent.GetChild(3).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                            SecondaryReferences.transform.parent.GetChild(4).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                        }
                        {
                            if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                            {
                                // Child 5 is the value label of the first reference and is shown
                                // only in desktop or landscape layout.
                                SecondaryReferences.transform.parent.GetChild(5).gameObject.SetActive(true);
                                GameObject Need_To_Change_Text_2 = SecondaryReferences.transform.parent.GetChild(5).gameObject;
                                Text_Name = Need_To_Change_Text_2.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                // Slot 0 is written before the count check. When the count is zero
                                // the whole group is hidden just below.
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_Value[0];
                                Text_Name.color = Color.black;
                                // SecondaryReferences itself is made clickable in desktop or
                                // landscape layout whatever its key looks like, unlike rows 1 to
                                // 3, which become clickable only for a key that gets a century
                                // prefix.
                                SecondaryReferences.transform.GetComponent<MouseChange>().Is_button = true;
                            }
                            // Need_To_Change_Text now points at the key label of the first
                            // reference, child 0 of SecondaryReferences, and the century step
                            // below writes through it.
                            Need_To_Change_Text = SecondaryReferences.transform.GetChild(0).gameObject;

                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[0];
                            Text_Name.color = Color.black;

                            // The Internal_Transition and Extrapolated tests repeat the enclosing
                            // branch's condition, so this step runs for every scanned entry.
                            if (Need_To_Change_Text != null && Creat_Nuclide_Map.AME_Data[AME_Location].Internal_Transition == false && Creat_Nuclide_Map.AME_Data[AME_Location].Extrapolated == false)
                            {
                                bool is_show_2000 = false;

                                // Same century prefix as for primary papers: first two digits
                                // below 29 give "20", from 29 up give "19", and only for keys of
                                // exactly six letters or digits.
                                char[] s = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[0].ToCharArray();
                                // restemp is filled only so that n counts letters and digits,
                                // starting at 2. Keys stored by the scan come from six file
                                // columns, so n reaches at most 8.
                                char[] restemp = new char[8];
                                int n = 2;
                                for (int i = 0; i < s.Length; i++)
                                {
                                    if ((s[i] >= 'a' && s[i] <= 'z') || (s[i] >= 'A' && s[i] <= 'Z') || (s[i] >= '0' && s[i] <= '9'))
                                    {
                                        restemp[n] = s[i];
                                        n++;
                                    }
                                }
                                int number22 = -1;
                                // number22 is the two-digit value at the start of the key, and
                                // stays -1 when the key does not start with two digits.
                                if (s[0] >= '0' && s[0] <= '9' && s[1] >= '0' && s[1] <= '9')
                                {
                                    int x = (int)char.GetNumericValue(s[0]);
                                    int y = (int)char.GetNumericValue(s[1]);
                                    number22 = x * 10 + y;
                                    is_show_2000 = true;
                                }



                                if (is_show_2000 == true && n == 8)
                                {
                                    if (number22 >= 29 && is_show_2000 == true)
                                    {
                                        Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                        Text_Name.text = "19" + Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[0];
                                        Text_Name.color = Color.blue;
                                    }
                                    if (number22 < 29 && number22 >= 0)
                                    {
                                        Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                        Text_Name.text = "20" + Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[0];
                                        Text_Name.color = Color.blue;
                                    }

                                    Text_Name.color = Color.blue;
                                }



                            }
                            if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                            {
                                // Value labels 6 to 9 are hidden; the loop below shows 6 to 8
                                // again as needed, since i + 5 reaches 8 at most, so label 9 stays
                                // hidden.
                                SecondaryReferences.transform.parent.GetChild(6).gameObject.SetActive(false);
                                SecondaryReferences.transform.parent.GetChild(7).gameObject.SetActive(false);
                                SecondaryReferences.transform.parent.GetChild(8).gameObject.SetActive(false);
                                SecondaryReferences.transform.parent.GetChild(9).gameObject.SetActive(false);
                            }
                            // Title, connected nucleus and first row were filled above even when
                            // the count is zero; this check hides them as a group.
                            if (Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr_Number == 0)
                            {
                                SecondaryIonTitle.SetActive(false);
                                ConnectedIon.SetActive(false);
                                SecondaryReferences.SetActive(false);
                            }



                            // At most three further references (1 to 3) are shown. Their values go
                            // in rows i+5, which exist only in the desktop or landscape layout.
                            for (int i = 1; i < Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr_Number && i < 4; i++)
                            {
                                // Row i is switched on in every layout, its value label at child i
                                // + 5 only in desktop or landscape layout.
                                SecondaryReferences.transform.parent.GetChild(i).gameObject.SetActive(true);
                                if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                                {
                                    SecondaryReferences.transform.parent.GetChild(i + 5).gameObject.SetActive(true);
                                    GameObject Need_To_Change_Text_2 = SecondaryReferences.transform.parent.GetChild(i + 5).gameObject;
                                    Text_Name = Need_To_Change_Text_2.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                    Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_Value[i];
                                    Text_Name.color = Color.black;
                                }

                                // The key label of row i is its child 0; it gets the plain key in
                                // black first, and the century step below may replace it with a
                                // prefixed key in blue.
                                GameObject Need_To_Change = SecondaryReferences.transform.parent.GetChild(i).gameObject.transform.GetChild(0).gameObject;
                                Text_Name = Need_To_Change.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[i];
                                Text_Name.color = Color.black;

                                bool is_show_2000 = false;

                                char[] s = Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[i].ToCharArray();
                                char[] restemp = new char[8];
                                int n = 2;
                                for (int ii = 0; ii < s.Length; ii++)
                                {
                                    if ((s[ii] >= 'a' && s[ii] <= 'z') || (s[ii] >= 'A' && s[ii] <= 'Z') || (s[ii] >= '0' && s[ii] <= '9'))
                                    {
                                        restemp[n] = s[ii];
                                        n++;
                                    }
                                }
                                int number22 = -1;
                                if (s[0] >= '0' && s[0] <= '9' && s[1] >= '0' && s[1] <= '9')
                                {
                                    int x = (int)char.GetNumericValue(s[0]);
                                    int y = (int)char.GetNumericValue(s[1]);
                                    number22 = x * 10 + y;
                                    is_show_2000 = true;
                                }
                                // Each row is set not clickable in every layout before the century
                                // test, so a row that was clickable for an earlier nucleus does
                                // not stay so.
                                SecondaryReferences.transform.parent.GetChild(i).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                                if (is_show_2000 == true && n == 8)
                                {
                                    if (number22 >= 29 && is_show_2000 == true)
                                    {
                                        Text_Name = Need_To_Change.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                        Text_Name.text = "19" + Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[i];
                                        Text_Name.color = Color.blue;
                                    }
                                    if (number22 < 29 && number22 >= 0)
                                    {
                                        Text_Name = Need_To_Change.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                        Text_Name.text = "20" + Creat_Nuclide_Map.AME_Data[AME_Location].Data_source_nsr[i];
                                        Text_Name.color = Color.blue;
                                    }

                                    Text_Name.color = Color.blue;
                                    // Only a row whose key got a prefix becomes clickable.
                                    SecondaryReferences.transform.parent.GetChild(i).gameObject.transform.GetComponent<MouseChange>().Is_button = true;

                                }
                            }
                        }
                        // Mass degree is shown for secondary masses that are not from internal
                        // transition, and only in the desktop or landscape layout.
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Internal_Transition == false)
                        {
                            if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                            {
                                // Transform.Find returns null for a missing name, so "Source",
                                // then "Degree", then a nested "Degree" holding the text must all
                                // exist.
                                Transform Trans = Source_Primary.transform.parent.Find("Source").Find("Degree");
                                Trans.gameObject.SetActive(true);
                                Transform Trans_1 = Trans.Find("Degree");
                                Text_Name = Trans_1.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                // MassDegree is shown with its default ToString.
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].MassDegree.ToString();
                            }
                        }
                    }
                    // An internal-transition secondary entry hides every child of
                    // SecondaryReferences' parent, not only rows 0 to 9, and puts "Internal
                    // Transition" in Data_Source_1 instead of a reaction.
                    if(Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == false&&Creat_Nuclide_Map.AME_Data[AME_Location].Internal_Transition == true)
                    {
                        SecondaryIonTitle.SetActive(false);
                        ConnectedIon.SetActive(false);
                        for (int i = 0; i < SecondaryReferences.transform.parent.childCount; i++)
                        {
                            SecondaryReferences.transform.parent.GetChild(i).gameObject.SetActive(false);
                        }
                        // Need_To_Change_Text and Text_Name are pointed at Data_Source_1 here; the
                        // status block further down reuses both only after pointing them at
                        // PrimaryOrSecondary.
                        Need_To_Change_Text = AME_Lab.gameObject;
                        Need_To_Change_Text.SetActive(false);
                        Data_Source_1.SetActive(true);
                        Need_To_Change_Text = Data_Source_1.gameObject;
                        Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        Text_Name.text = "Internal Transition";
                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                        {
                            Source_Primary.transform.parent.Find("Source").Find("Degree").gameObject.SetActive(false);
                        }
                    }
                    // PrimaryOrSecondary is hidden first, so for a primary entry the "Primary"
                    // text and green colour are set but not shown.
                    PrimaryOrSecondary.SetActive(false);
                    Need_To_Change_Text = PrimaryOrSecondary.gameObject;
                    Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == true)
                    {
                        PrimaryOrSecondary.SetActive(false);
                        Text_Name.text = "Primary";
                        Text_Name.color = Color.green;
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == false)
                    {
                        PrimaryOrSecondary.SetActive(true);
                        Text_Name.text = "Secondary";
                        Text_Name.color = Color.yellow;
                    }
                    // Extrapolated overrides the "Secondary" label set just above and hides every
                    // source and reference item.
                    if(Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == false && Creat_Nuclide_Map.AME_Data[AME_Location].Extrapolated==true)
                    {
                        // The extrapolated case hides the same items as internal transition and
                        // Data_Source_1 as well.
                        SecondaryIonTitle.SetActive(false);
                        ConnectedIon.SetActive(false);
                        for (int i = 0; i < SecondaryReferences.transform.parent.childCount; i++)
                        {
                            SecondaryReferences.transform.parent.GetChild(i).gameObject.SetActive(false);
                        }
                        Need_To_Change_Text = AME_Lab.gameObject;
                        Need_To_Change_Text.SetActive(false);
                        Data_Source_1.SetActive(false);
                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                        {
                            Source_Primary.transform.parent.Find("Source").Find("Degree").gameObject.SetActive(false);
                        }
                        PrimaryOrSecondary.SetActive(true);
                        Text_Name.text = "Extrapolated";
                        Text_Name.color = Color.red;
                    }
                }

                // number counts the source rows actually shown; it indexes number_5 and selects
                // the two-row and three-row layout cases.
                int number = 0;
                Source_Primary.SetActive(true);
                // The primary source block is shown only for primary masses.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == false)
                {
                    Source_Primary.SetActive(false);
                }
                // For a primary nucleus, each source n is matched against file lines and its paper
                // list is rebuilt. Paper_Number[n] is cleared first, so lists do not grow across
                // openings.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == true)
                {
                    // aa has ten slots, one per source index; only indices 0 to 4 are read back
                    // when the rows are filled.
                    string[] aa = new string[10];
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon == true)
                    {
                        // For each source index below Source_Number the whole text is split and
                        // scanned again, so it is read Source_Number times per call.
                        for (int n = 0; n < Creat_Nuclide_Map.AME_Data[AME_Location].Source_Number; n++)
                        {
                            Creat_Nuclide_Map.AME_Data[AME_Location].Paper_Number[n] = 0;
                            // The split runs inside the source loop, so identical work is repeated
                            // for each source.
                            string[] SS_String = SecondaryIonSource.text.Split('\n');
                            foreach (string s in SS_String)
                            {
                                char[] SS_C = s.ToCharArray();


                                // Device_Source_Length caps the key at 14 kept chars.
                                // CC_DeviceSource has 20 slots, so new string(CC_DeviceSource) is
                                // always 20 chars, '\0' after the kept ones, and that whole string
                                // is compared with Data_source[n].
                                int Device_Source_Length = 14;
                                int Number_cook_mZ = 54;
                                char[] CC_DeviceSource = new char[20];
                                int Number_of_DeviceSource = 0;

                                // Each of the 25 columns adds at most one char, because a space is
                                // never in the kept set, so 30 slots are enough.
                                char[] C_Have_Cook_mZ = new char[30];
                                int Number_mZ = 0;
                                // Columns 54-78 are compacted to the listed characters. A space is
                                // kept only when the next character is one of them. At most the
                                // first 14 kept characters form the key compared with
                                // Data_source[n].
                                for (int n2 = Number_cook_mZ; n2 < Number_cook_mZ + 25 && n2 < SS_C.Length; n2++)
                                {

                                    // Example: "14N(a,p)  17O" gives "14N(a,p) 17O": the first
                                    // space is followed by a space and dropped, the second is
                                    // followed by '1' and kept. Trailing spaces vanish the same
                                    // way.
                                    if ((SS_C[n2] == ' ') && n2 + 1 < SS_C.Length)
                                    {
                                        if ((SS_C[n2 + 1] >= 'a' && SS_C[n2 + 1] <= 'z') || (SS_C[n2 + 1] >= 'A' && SS_C[n2 + 1] <= 'Z')
                                        || (SS_C[n2 + 1] == '0' || SS_C[n2 + 1] == '1' || SS_C[n2 + 1] == '2' || SS_C[n2 + 1] == '3'
                                        || SS_C[n2 + 1] == '4' || SS_C[n2 + 1] == '5' || SS_C[n2 + 1] == '6' || SS_C[n2 + 1] == '7' ||
                                        SS_C[n2 + 1] == '8' || SS_C[n2 + 1] == '9' || SS_C[n2 + 1] == '.' || SS_C[n2 + 1] == '#' ||
                                        SS_C[n2 + 1] == '-' || SS_C[n2 + 1] == '+' || SS_C[n2 + 1] == '.' ||
                                        SS_C[n2 + 1] == '(' || SS_C[n2 + 1] == ')'))
                                        {
                                            // A kept space also counts toward the 14-char key, so
                                            // spacing inside the field changes the key.
                                            C_Have_Cook_mZ[Number_mZ] = SS_C[n2];
                                            Number_mZ += 1;
                                            if (Number_of_DeviceSource < Device_Source_Length)
                                            {
                                                CC_DeviceSource[Number_of_DeviceSource] = SS_C[n2];
                                                Number_of_DeviceSource += 1;

                                            }
                                        }
                                    }
                                    if ((SS_C[n2] >= 'a' && SS_C[n2] <= 'z') || (SS_C[n2] >= 'A' && SS_C[n2] <= 'Z') || (SS_C[n2] == '0' || SS_C[n2] == '1' || SS_C[n2] == '2' || SS_C[n2] == '3'
                                        || SS_C[n2] == '4' || SS_C[n2] == '5' || SS_C[n2] == '6' || SS_C[n2] == '7' ||
                                        SS_C[n2] == '8' || SS_C[n2] == '9' || SS_C[n2] == '.' || SS_C[n2] == '#' ||
                                        SS_C[n2] == '-' || SS_C[n2] == '+' || SS_C[n2] == '.' ||
                                        SS_C[n2] == '(' || SS_C[n2] == ')'|| SS_C[n2]==','))
                                    {
                                        // ',' is kept here, but a space before a ',' is dropped
                                        // because the space test does not list ','.
                                        C_Have_Cook_mZ[Number_mZ] = SS_C[n2];
                                        Number_mZ += 1;
                                        if (Number_of_DeviceSource < Device_Source_Length)
                                        {
                                            CC_DeviceSource[Number_of_DeviceSource] = SS_C[n2];
                                            Number_of_DeviceSource += 1;

                                        }
                                    }
                                }
                                // Every line whose key equals Data_source[n] is used. aa[n] ends
                                // with the text of the last such line, and each line may add one
                                // paper.
                                if (string.Compare(new string(CC_DeviceSource), Creat_Nuclide_Map.AME_Data[AME_Location].Data_source[n]) == 0)
                                {


                                    // A 'B' followed by '+' or '-' becomes 'β' and "(a" becomes
                                    // "(α" in the displayed reaction.
                                    for (int i = 0; i < Number_mZ - 1; i++)
                                    {
                                        if (C_Have_Cook_mZ[i] == 'B')
                                        {
                                            if (C_Have_Cook_mZ[i + 1] == '+' || C_Have_Cook_mZ[i + 1] == '-')
                                            {
                                                C_Have_Cook_mZ[i] = 'β';
                                            }
                                        }
                                        if (C_Have_Cook_mZ[i] == '(' && C_Have_Cook_mZ[i + 1] == 'a')
                                        {
                                            C_Have_Cook_mZ[i + 1] = 'α';
                                        }
                                    }
                                    // aa[n] is the reaction text shown for source row n. It stays
                                    // null when no line matched.
                                    aa[n] = new string(C_Have_Cook_mZ);
                                    // Column 16 is read again, now as the paper mark.
                                    // paper_reference has two slots, so the stored mark is that
                                    // char followed by '\0', and a line too short leaves both
                                    // '\0'.
                                    Number_cook_mZ = 16;
                                    char[] paper_reference = new char[2];
                                    Number_of_DeviceSource = 0;
                                    for (int i = Number_cook_mZ; i < Number_cook_mZ + 1 && i < SS_C.Length; i++)
                                    {
                                        paper_reference[Number_of_DeviceSource] = SS_C[i];
                                        Number_of_DeviceSource++;
                                    }
                                    // yes_or_no true keeps the line out of the paper list; the
                                    // reaction text in aa[n] has already been taken from it.
                                    bool yes_or_no = false;
                                    // Lines with Z, F or W in column 16 are not listed as papers.
                                    if (paper_reference[0] == 'Z' || paper_reference[0] == 'F' || paper_reference[0] == 'W')
                                    {
                                        yes_or_no = true;
                                    }
                                    if (yes_or_no == false)
                                    {
                                        bool if_is_same = false;
                                        Number_cook_mZ = 22;
                                        // NS_S has ten slots and receives at most six chars, so
                                        // the stored key is always ten chars with a '\0' tail.
                                        char[] NS_S = new char[10];
                                        int num_of_ns = 0;
                                        // The paper key is columns 22-27 with spaces removed. A
                                        // key shorter than five chars is treated as already
                                        // present and never added.
                                        for (int i = Number_cook_mZ; i < Number_cook_mZ + 6 && i < SS_C.Length; i++)
                                        {
                                            if (SS_C[i] != ' ')
                                            {
                                                // Spaces in the key field are dropped, so the key is
                                                // packed to the left.
                                                NS_S[num_of_ns] = SS_C[i];
                                                num_of_ns += 1;
                                            }
                                        }
                                        if (num_of_ns < 5)
                                        {
                                            if_is_same = true;
                                        }
                                        Number_cook_mZ = 31;
                                        Number_mZ = 0;
                                        // Same value and uncertainty build as the secondary path.
                                        // Example: value "-8012.5" and uncertainty " 1.2" give
                                        // "-8012.5(12)", since the uncertainty loop keeps digits
                                        // from the first 1-9 onward and does not keep '.'.
                                        char[] Degven = new char[25];
                                        for (int i = Number_cook_mZ; i < Number_cook_mZ + 12 && i < SS_C.Length; i++)
                                        {
                                            // Unlike the secondary path, '#', '+', '(' and ')' are
                                            // kept in the value here.
                                            if (((SS_C[i] >= '0' && SS_C[i] <= '9')) || SS_C[i] == '.' || SS_C[i] == '#' || SS_C[i] == '-'
                                                || SS_C[i] == '+' || SS_C[i] == '.' || SS_C[i] == '(' || SS_C[i] == ')')
                                            {
                                                Degven[Number_mZ] = SS_C[i];
                                                Number_mZ += 1;
                                            }
                                        }
                                        // As in the secondary path, the bracket part is added only
                                        // when a value char was found.
                                        if (Number_mZ > 0)
                                        {
                                            Degven[Number_mZ] = '(';
                                            Number_mZ += 1;
                                            bool Is_Degree_Start = false;
                                            Number_cook_mZ = 44;

                                            // The '.' check runs before Is_Degree_Start is
                                            // consulted, so a '.' not followed by a digit adds a
                                            // '0' even before the first digit 1-9 has been seen.
                                            for (int i = Number_cook_mZ; i < Number_cook_mZ + 10 && i < SS_C.Length; i++)
                                            {
                                                if (SS_C[i] <= '9' && SS_C[i] >= '1')
                                                {
                                                    if (Is_Degree_Start == false)
                                                    {
                                                        Is_Degree_Start = true;
                                                    }
                                                }
                                                if (SS_C[i] == '.')
                                                {
                                                    if (SS_C[i + 1] < '0' || SS_C[i + 1] > '9')
                                                    {
                                                        Degven[Number_mZ] = '0';
                                                        Number_mZ += 1;
                                                    }
                                                }
                                                if (Is_Degree_Start == true)
                                                {
                                                    if ((SS_C[i] >= '0' && SS_C[i] <= '9') || SS_C[i] == '#' || SS_C[i] == '-'
                                                   || SS_C[i] == '+' || SS_C[i] == '(' || SS_C[i] == ')')
                                                    {
                                                        Degven[Number_mZ] = SS_C[i];
                                                        Number_mZ += 1;
                                                    }
                                                }

                                            }
                                            Degven[Number_mZ] = ')';
                                            Number_mZ += 1;
                                        }




                                        // number22 holds the count before this line; a new paper
                                        // is written at that index.
                                        int number22 = Creat_Nuclide_Map.AME_Data[AME_Location].Paper_Number[n];
                                        for (int i = 0; i < number22; i++)
                                        {

                                            // For a key already listed, the stored mark is
                                            // replaced only when it is one of U W O B C and the
                                            // new mark is none of those. So any other mark wins
                                            // over those five.
                                            if (string.Compare(new string(NS_S), Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, i]) == 0)
                                            {
                                                if (string.Compare(new string(paper_reference), Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i]) != 0)
                                                {
                                                    int data1 = string.Compare("U", Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i]);
                                                    int data2 = string.Compare("W", Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i]);
                                                    int data3 = string.Compare("O", Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i]);
                                                    int data4 = string.Compare("B", Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i]);
                                                    int data5 = string.Compare("C", Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i]);
                                                    int data6 = string.Compare("U", new string(paper_reference));
                                                    int data7 = string.Compare("W", new string(paper_reference));
                                                    int data8 = string.Compare("O", new string(paper_reference));
                                                    int data9 = string.Compare("B", new string(paper_reference));
                                                    int data10 = string.Compare("C", new string(paper_reference));
                                                    if (data1 == 0 || data2 == 0 || data3 == 0 || data4 == 0 || data5 == 0)
                                                    {
                                                        if (data6 != 0 && data7 != 0 && data8 != 0 && data9 != 0 && data10 != 0)
                                                        {
                                                            Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i] = new string(paper_reference);
                                                        }
                                                    }

                                                }
                                                // if_is_same is set for any matching key, whether or
                                                // not the mark was replaced, so a key is listed once
                                                // per source.
                                                if_is_same = true;
                                            }
                                        }

                                        // At most ten papers are kept per source. Once full, a new
                                        // paper replaces the first one marked "U", and it is
                                        // dropped when none has that mark.
                                        if (if_is_same == false)
                                        {
                                            bool is_cook = false;
                                            // is_cook keeps the full-list branch from also running
                                            // in the same pass when this append brings the count
                                            // to ten.
                                            if (Creat_Nuclide_Map.AME_Data[AME_Location].Paper_Number[n] < 10 && is_cook == false)
                                            {
                                                // Value, key and mark go to index [n, number22] of
                                                // their three two-dimensional arrays, so a paper's
                                                // parts stay together.
                                                Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Value[n, number22]
                                                = new string(Degven);
                                                Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, number22]
                                                = new string(NS_S);
                                                Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, number22]
                                                 = new string(paper_reference);
                                                Creat_Nuclide_Map.AME_Data[AME_Location].Paper_Number[n] += 1;
                                                is_cook = true;
                                            }

                                            if (Creat_Nuclide_Map.AME_Data[AME_Location].Paper_Number[n] >= 10 && is_cook == false)
                                            {
                                                int cook_number = -1;
                                                // Papers are appended only while fewer than ten are
                                                // stored, so the count is exactly ten here and the
                                                // search covers all of them.
                                                for (int i = 0; i < number22; i++)
                                                {
                                                    if (string.Compare(Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, i], "U") == 0)
                                                    {
                                                        cook_number = i;
                                                        break;
                                                    }
                                                }
                                                // Replacing keeps Paper_Number at ten, and the other
                                                // papers keep their slots, so their display order
                                                // does not change.
                                                if (cook_number >= 0)
                                                {
                                                    Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Value[n, cook_number]
                                                        = new string(Degven);
                                                    Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, cook_number]
                                                    = new string(NS_S);
                                                    Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, cook_number]
                                                        = new string(paper_reference);
                                                }
                                                is_cook = true;
                                            }

                                        }
                                    }
                                }
                            }
                        }
                    }
                    // PrimaryOrSecondary stays hidden for a primary entry.
                    PrimaryOrSecondary.SetActive(false);

                    if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                    {
                        // Rows 2-4 are put back to their base positions because the layout code
                        // below moves them and the same panel is reused for the next nucleus.
                        Source_Primary.transform.GetChild(2).gameObject.transform.transform.localPosition = new Vector3(113.6f, -162.6f, 0);
                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -33.2f, 0);
                        Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition = new Vector3(113.6f, -219.4f, 0);
                        Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -33.2f, 0);
                        Source_Primary.transform.GetChild(4).gameObject.transform.transform.localPosition = new Vector3(113.6f, -274.7f, 0);
                    }
                    // number_5 holds the listed-paper count of each shown row in display order;
                    // number reaches at most 5, one per shown row.
                    int[] number_5 = new int[5];
                    number_5[0] = 0;
                    number_5[1] = 0;
                    number_5[2] = 0;
                    number_5[3] = 0;
                    number_5[4] = 0;
                    // Source rows are children 2 to 6 of Source_Primary. Under each, child 3 holds
                    // reference items 0-9 and value labels 10-14. Row 0 also has labels 15-19, so
                    // only the first source can show ten values.
                    for (int n = 0; n < 5; n++)
                    {
                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                        {
                            // Value labels 10 to 14, and 15 to 19 for the first row, are hidden
                            // before any row is filled, so values of an earlier nucleus do not
                            // remain.
                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.SetActive(false);
                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.SetActive(false);
                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.SetActive(false);
                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.SetActive(false);
                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.SetActive(false);
                            if (n == 0)
                            {
                                Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(15).gameObject.SetActive(false);
                                Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(16).gameObject.SetActive(false);
                                Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(17).gameObject.SetActive(false);
                                Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(18).gameObject.SetActive(false);
                                Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(19).gameObject.SetActive(false);
                            }
                        }
                        // All five rows are checked whatever Source_Number is; a row is shown only
                        // when its Source_Weight is positive.
                        Source_Primary.transform.GetChild(n + 2).gameObject.SetActive(false);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Source_Weight[n] > 0)
                        {
                            // A shown row gets its weight text from str_Source_Weight[n] in child
                            // 0 and its reaction text from aa[n] in child 1.
                            Source_Primary.transform.GetChild(n + 2).gameObject.SetActive(true);
                            Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(0).gameObject;
                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].str_Source_Weight[n];

                            Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(1).gameObject;
                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                            Text_Name.text = aa[n];
                            // Reference items 0 to 9 are hidden first and then shown one by one
                            // for the listed papers.
                            for (int n1 = 0; n1 < 10; n1++)
                            {
                                Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(n1).gameObject.SetActive(false);
                            }
                            int cnt = 0;
                            // n2 walks the stored papers in order, while cnt counts only listed
                            // ones, so the shown items are packed with no gaps.
                            for (int n2 = 0; n2 < Creat_Nuclide_Map.AME_Data[AME_Location].Paper_Number[n] && n2 < 10; n2++)
                            {
                                // Stored marks come from a two-slot buffer, so test[0] always
                                // exists for them.
                                char[] test = Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, n2].ToCharArray();
                                // Papers marked U, W, O, B or C are counted for the limit of ten
                                // but are not listed.
                                if (test[0] != 'U' && test[0] != 'W' && test[0] != 'O' && test[0] != 'B' && test[0] != 'C')
                                {
                                    // Item cnt is switched on and its child 0 receives the key in
                                    // black.
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.SetActive(true);
                                    Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetChild(0).gameObject;
                                    Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                    Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, n2];
                                    Text_Name.color = Color.black;
                                    if (Storage_Space.GetComponent<User>().Mobile_Version == false)
                                    {
                                        Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                                    }
                                    // Items start not clickable. Only a key recognised below as a
                                    // year-prefixed one is made clickable.
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<MouseChange>().Is_button = false;
                                    bool is_show_2000 = false;

                                    char[] s = Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, n2].ToCharArray();
                                    char[] restemp = new char[8];
                                    // nn starts at 2 and ends at 8 only for exactly six letters or
                                    // digits. restemp has eight slots, so a longer key runs past
                                    // its end.
                                    int nn = 2;
                                    for (int ii = 0; ii < s.Length; ii++)
                                    {
                                        if ((s[ii] >= 'a' && s[ii] <= 'z') || (s[ii] >= 'A' && s[ii] <= 'Z') || (s[ii] >= '0' && s[ii] <= '9'))
                                        {
                                            restemp[nn] = s[ii];
                                            nn++;
                                        }
                                    }
                                    int number22 = -1;
                                    // A key whose first two chars are digits and which has six
                                    // letters or digits gets a century prefix: two-digit values
                                    // from 29 upward get "19", lower ones "20". Example: "85Xy01"
                                    // is shown as "1985Xy01" in blue. The key needs at least two
                                    // chars for the check to run.
                                    if (s[0] >= '0' && s[0] <= '9' && s[1] >= '0' && s[1] <= '9')
                                    {
                                        int x = (int)char.GetNumericValue(s[0]);
                                        int y = (int)char.GetNumericValue(s[1]);
                                        number22 = x * 10 + y;
                                        is_show_2000 = true;
                                    }


                                    if (is_show_2000 == true && nn == 8)
                                    {
                                        if (number22 >= 29 && is_show_2000 == true)
                                        {
                                            Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetChild(0).gameObject;
                                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                            Text_Name.text = "19" + Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, n2];
                                            Text_Name.color = Color.blue;
                                        }
                                        if (number22 < 29 && number22 >= 0)
                                        {
                                            Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetChild(0).gameObject;
                                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                            Text_Name.text = "20" + Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper[n, n2];
                                            Text_Name.color = Color.blue;
                                        }

                                        Text_Name.color = Color.blue;
                                        if (Storage_Space.GetComponent<User>().Mobile_Version == false)
                                        {
                                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<MouseChange>().Is_button = true;
                                        }
                                        // This write has no layout condition, so an item whose key
                                        // got a prefix is clickable in every layout.
                                        Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<MouseChange>().Is_button = true;

                                    }

                                    // Paper_Location keeps the entry, source index and paper index
                                    // so the clicked item can find Source_paper[n, n2].
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<Paper_Location>().AME_Location =
                                        AME_Location;
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<Paper_Location>().Data_source = n;
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetComponent<Paper_Location>().Paper_Number = n2;

                                    // The mark goes into child 1 of the item, which is then
                                    // hidden, so it stays on the item without showing.
                                    Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt).gameObject.transform.GetChild(1).gameObject;
                                    Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                    Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Mark[n, n2];
                                    Need_To_Change_Text.SetActive(false);
                                    // Value labels sit at cnt+10. Counts 0-4 use labels 10-14 in
                                    // any row; counts 5-9 use 15-19, which only row 0 has.
                                    if (cnt < 5)
                                    {
                                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                                        {
                                            // Label cnt + 10 gets the paper's value text; labels
                                            // 10 to 14 exist under every row.
                                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt + 10).gameObject.SetActive(true);
                                            Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt + 10).gameObject.transform.gameObject;
                                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                            Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Value[n, n2];
                                            Need_To_Change_Text.SetActive(true);
                                        }

                                    }
                                    if (cnt >= 5 && cnt < 10 && n == 0)
                                    {
                                        if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                                        {
                                            Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt + 10).gameObject.SetActive(true);
                                            Need_To_Change_Text = Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(cnt + 10).gameObject.transform.gameObject;
                                            Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                                            Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Source_paper_Value[n, n2];
                                            Need_To_Change_Text.SetActive(true);
                                        }
                                    }
                                    cnt++;
                                }
                            }
                            // number counts only shown rows, so number_5 is indexed in display
                            // order. number_5[0] belongs to row n=0 only when its weight is
                            // positive.
                            number_5[number] = cnt;
                            if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                            {
                                // The reference block is placed and scaled by how many papers are
                                // shown: 1.8 for one to three, 1.25 for four, 1 for five or more.
                                // The value labels move further left as the scale shrinks.
                                float w = 270;
                                // w is the block's x, and x, y and z are the value-label x for
                                // scales 1.8, 1.25 and 1.
                                float x = -70;
                                float y = -105;
                                float z = -130;
                                // With no listed paper none of these cases runs, and the block
                                // keeps the position and scale left from the previous call.
                                if (cnt == 1)
                                {
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localPosition = new Vector3(w, 0, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.8f, 1.8f, 1);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(x, 1.3f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(x, -9.5f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(x, -18.9f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(x, -29, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(x, -39.1f, 0);
                                }
                                // Two papers lift the block to y 6 and three or more to 12.2, all
                                // at x 270.
                                if (cnt == 2)
                                {
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localPosition = new Vector3(w, 6, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.8f, 1.8f, 1);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(x, 1.3f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(x, -9.5f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(x, -18.9f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(x, -29, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(x, -39.1f, 0);
                                }
                                if (cnt == 3)
                                {
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localPosition = new Vector3(w, 12.2f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.8f, 1.8f, 1);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(x, 0, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(x, -10.8f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(x, -20.2f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(x, -29, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(x, -39.1f, 0);
                                }
                                if (cnt == 4)
                                {
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localPosition = new Vector3(w, 12.2f, 0);
                                    // Four papers shrink the block to 1.25 and move its value
                                    // labels to x -105.
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.25f, 1.25f, 1);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(y, 1.3f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(y, -9.5f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(y, -18.9f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(y, -29, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(y, -39.1f, 0);
                                }
                                if (cnt > 4)
                                {
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localPosition = new Vector3(w, 12.2f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1f, 1f, 1);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(z, 1.3f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(z, -9.5f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(z, -18.9f, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(z, -29, 0);
                                    Source_Primary.transform.GetChild(n + 2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(z, -39.1f, 0);
                                }
                            }
                            // number rises only for a shown row, so the next shown row writes the
                            // next number_5 slot.
                            number++;
                        }

                    }
                    if (Storage_Space.GetComponent<User>().Mobile_Version == false || (Storage_Space.GetComponent<User>().Mobile_Version == true && Screen.width > Screen.height))
                    {
                        // With two sources and a row of four or more papers, the row below is
                        // pushed down and that row's block is shrunk to 1.6.
                        if (number == 2)
                        {
                            // This adjustment applies only when exactly two rows are shown and at
                            // least one of them lists four or more papers.
                            if (number_5[0] >= 4 || number_5[1] >= 4)
                            {
                                // a is the x of the value labels before dividing by the 1.6 scale:
                                // -122 for four papers, -130 for more.
                                float a = -122;
                                if (number_5[0] >= 4)
                                {
                                    float XX = 113.6f;
                                    // The second source row (child 3) moves down to y -300 and the
                                    // first row's child 2 to y -70, making room for the first
                                    // row's enlarged block.
                                    Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition = new Vector3(XX, -300, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -70, 0);

                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.6f, 1.6f, 1);

                                    if (number_5[0] > 4)
                                    {
                                        a = -130;
                                    }

                                    // x is divided by 1.6 to undo the block's 1.6 scale. Example:
                                    // -122 / 1.6 = -76.25 in local units.
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(a / 1.6f, 1.3f, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(a / 1.6f, -9.5f, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(a / 1.6f, -18.9f, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(a / 1.6f, -29, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(a / 1.6f, -39.1f, 0);
                                    if (number_5[0] > 5)
                                    {
                                        // Each paper beyond five moves row 3 down 11 and the label
                                        // down 12. Example: seven papers give y = -300 - 22 = -322
                                        // and -70 - 24 = -94.
                                        Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition = new Vector3(XX, -300 + (number_5[0] - 5) * -11, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -70 + (number_5[0] - 5) * -12, 0);

                                        // With more than five papers in the first row, items 5 to
                                        // 9 go in a column at x 0, 10.1 apart from -50.5 down to
                                        // -90.9, and labels 15 to 19 sit beside them.
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.localPosition = new Vector3(0f, -50.5f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.transform.localPosition = new Vector3(0f, -60.6f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.transform.localPosition = new Vector3(0f, -70.7f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(8).gameObject.transform.localPosition = new Vector3(0f, -80.8f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(9).gameObject.transform.localPosition = new Vector3(0f, -90.9f, 0);

                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(15).gameObject.transform.localPosition = new Vector3(a / 1.6f, -50.5f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(16).gameObject.transform.localPosition = new Vector3(a / 1.6f, -60.6f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(17).gameObject.transform.localPosition = new Vector3(a / 1.6f, -70.7f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(18).gameObject.transform.localPosition = new Vector3(a / 1.6f, -80.8f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(19).gameObject.transform.localPosition = new Vector3(a / 1.6f, -90.9f, 0);
                                    }

                                }
                                if (number_5[1] >= 4)
                                {
                                    // The second row's label drops 13 per paper above three.
                                    // Example: five papers give -33.2 - 26 = -59.2.
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -33.2f + (number_5[1] - 3) * -13, 0);

                                    // The second row's block shrinks to 1.6 like the first row's.
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.6f, 1.6f, 1);

                                    a = -122;

                                    if (number_5[1] > 4)
                                    {
                                        a = -130;
                                    }

                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(a / 1.6f, 1.3f, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(a / 1.6f, -9.5f, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(a / 1.6f, -18.9f, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(a / 1.6f, -29, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(a / 1.6f, -39.1f, 0);
                                }

                            }
                        }

                        // The three-source layout is only adjusted when the three rows hold fewer
                        // than twelve papers in total.
                        if (number == 3 && (number_5[0] + number_5[1] + number_5[2] < 12))
                        {
                            // At least one of the three rows must list four or more papers for any
                            // change.
                            if (number_5[0] >= 4 || number_5[1] >= 4 || number_5[2] >= 4)
                            {
                                float a = -122;
                                if (number_5[0] >= 4)
                                {
                                    float XX = 113.6f;
                                    // With three rows, the second row starts at -270 instead of
                                    // -300, but more than five papers in the first row still use
                                    // the -300 base below.
                                    Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition = new Vector3(XX, -270, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -70, 0);

                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.6f, 1.6f, 1);

                                    if (number_5[0] > 4)
                                    {
                                        a = -130;
                                    }

                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(a / 1.6f, 1.3f, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(a / 1.6f, -9.5f, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(a / 1.6f, -18.9f, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(a / 1.6f, -29, 0);
                                    Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(a / 1.6f, -39.1f, 0);
                                    if (number_5[0] > 5)
                                    {
                                        Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition = new Vector3(XX, -300 + (number_5[0] - 5) * -11, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -70 + (number_5[0] - 5) * -12, 0);

                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(5).gameObject.transform.localPosition = new Vector3(0f, -50.5f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(6).gameObject.transform.localPosition = new Vector3(0f, -60.6f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(7).gameObject.transform.localPosition = new Vector3(0f, -70.7f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(8).gameObject.transform.localPosition = new Vector3(0f, -80.8f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(9).gameObject.transform.localPosition = new Vector3(0f, -90.9f, 0);

                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(15).gameObject.transform.localPosition = new Vector3(a / 1.6f, -50.5f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(16).gameObject.transform.localPosition = new Vector3(a / 1.6f, -60.6f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(17).gameObject.transform.localPosition = new Vector3(a / 1.6f, -70.7f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(18).gameObject.transform.localPosition = new Vector3(a / 1.6f, -80.8f, 0);
                                        Source_Primary.transform.GetChild(2).gameObject.transform.GetChild(3).gameObject.transform.GetChild(19).gameObject.transform.localPosition = new Vector3(a / 1.6f, -90.9f, 0);
                                    }
                                    // Row 4 follows 55 below row 3 so it keeps its gap after row 3
                                    // moves.
                                    Source_Primary.transform.GetChild(4).gameObject.transform.transform.localPosition = new Vector3(XX, Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition.y - 55, 0);
                                }
                                if (number_5[1] >= 4)
                                {
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(2).gameObject.transform.localPosition = new Vector3(64.1f, -33.2f + (number_5[1] - 3) * -13, 0);

                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.localScale = new Vector3(1.6f, 1.6f, 1);

                                    a = -122;

                                    if (number_5[1] > 4)
                                    {
                                        a = -130;
                                    }

                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(10).gameObject.transform.localPosition = new Vector3(a / 1.6f, 1.3f, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(11).gameObject.transform.localPosition = new Vector3(a / 1.6f, -9.5f, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(12).gameObject.transform.localPosition = new Vector3(a / 1.6f, -18.9f, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(13).gameObject.transform.localPosition = new Vector3(a / 1.6f, -29, 0);
                                    Source_Primary.transform.GetChild(3).gameObject.transform.GetChild(3).gameObject.transform.GetChild(14).gameObject.transform.localPosition = new Vector3(a / 1.6f, -39.1f, 0);
                                    float XX = 113.6f;
                                    // Here row 4 is put 110 below row 3, making room for the
                                    // taller second block.
                                    Source_Primary.transform.GetChild(4).gameObject.transform.transform.localPosition = new Vector3(XX, Source_Primary.transform.GetChild(3).gameObject.transform.transform.localPosition.y - 110, 0);
                                }

                            }
                        }
                    }
                }

                // DecayMode text is copied as stored.
                Need_To_Change_Text = DecayMode.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode;

                // All three state rows are hidden first and row 1 is then shown for the viewed
                // entry; rows 2 and 3 come back only through the isomer loop, so an earlier
                // nucleus's isomer rows do not remain.
                Ion_Detial.transform.GetChild(1).gameObject.SetActive(false);
                Ion_Detial.transform.GetChild(2).gameObject.SetActive(false);
                Ion_Detial.transform.GetChild(3).gameObject.SetActive(false);

                Ion_Detial.transform.GetChild(1).gameObject.SetActive(true);
                Need_To_Change_Text = Ion_Detial.transform.GetChild(1).gameObject.transform.GetChild(0).gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();

                // A ground state is labelled "gs"; an isomer shows its own isomer name.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == false)
                {
                    // A ground state shows the fixed text "gs" in the name cell.
                    Text_Name.text = "gs";
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == true)
                {
                    Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].isomers;
                }


                Need_To_Change_Text = Ion_Detial.transform.GetChild(1).gameObject.transform.GetChild(1).gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                // The viewed entry's mass text is shown without a Has_Mass_Data check, unlike the
                // isomer rows, which show two spaces when that flag is false.
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass;


                Need_To_Change_Text = Ion_Detial.transform.GetChild(1).gameObject.transform.GetChild(2).gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].HalfT_dT;
                // A stable entry shows "stable" in place of the half-life.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].stable == true)
                {
                    Text_Name.text = "stable";
                }



                Need_To_Change_Text = Ion_Detial.transform.GetChild(1).gameObject.transform.GetChild(3).gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                // The excitation text is written first and may be replaced by " Null " just below.
                Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Ex_dEx;

                // The excitation text is replaced by " Null " unless it contains at least one
                // digit or one of the listed marks. A stable nucleus always shows " Null ".
                char[] ss = Creat_Nuclide_Map.AME_Data[AME_Location].Ex_dEx.ToCharArray();
                // is_have_ex starts true and is cleared by any digit or listed mark. An empty
                // Ex_dEx leaves it true, so the label then reads " Null ".
                bool is_have_ex = true;
                for (int i = 0; i < ss.Length; i++)
                {
                    if ((ss[i] == '0' || ss[i] == '1' || ss[i] == '2' || ss[i] == '3'
                        || ss[i] == '4' || ss[i] == '5' || ss[i] == '6' || ss[i] == '7' || ss[i] == '8' || ss[i] == '9' || ss[i] == '.' || ss[i] == '#'
                        || ss[i] == 's' || ss[i] == 't' || ss[i] == 'b' || ss[i] == 'l' || ss[i] == 'p' || ss[i] == 'u' || ss[i] == 'n' || ss[i] == 't'
                        || ss[i] == '>' || ss[i] == '<' || ss[i] == '+' || ss[i] == '-'))
                    {
                        is_have_ex = false;
                    }
                }
                if (is_have_ex == true)
                {
                    Text_Name.text = " Null ";
                }
                // A stable entry shows " Null " whatever its excitation text holds.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].stable == true)
                {
                    Text_Name.text = " Null ";
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == false)
                {
                    // Isomers are read from the entries directly after the ground state.
                    // isomers_number counts the ground state, so n runs from 1, and at most two
                    // isomers are used.
                    for (int n = 1; n < Creat_Nuclide_Map.AME_Data[AME_Location].isomers_number && n < 3; n++)
                    {
                        // Rows 2 and 3 are shown only for the isomers that exist: isomers_number 2
                        // shows row 2 alone, 3 or more shows both.
                        Ion_Detial.transform.GetChild(1 + n).gameObject.SetActive(true);
                        GameObject Need_To_Change_Test = Ion_Detial.transform.GetChild(1 + n).gameObject.transform.GetChild(0).gameObject;
                        Text_Name = Need_To_Change_Test.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        // The isomer row reads AME_Data[AME_Location + n]; that index must exist
                        // in AME_Data.
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location + n].isomers;

                        Need_To_Change_Test = Ion_Detial.transform.GetChild(1 + n).gameObject.transform.GetChild(1).gameObject;
                        Text_Name = Need_To_Change_Test.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location + n].Mass_dMass;
                        // For each isomer, missing mass, half-life or excitation shows as two
                        // spaces rather than " Null ", and a stable isomer shows "stable" in place
                        // of its half-life.
                        if (Creat_Nuclide_Map.AME_Data[AME_Location + n].Has_Mass_Data == false)
                        {
                            Text_Name.text = "  ";
                        }
                        Need_To_Change_Test = Ion_Detial.transform.GetChild(1 + n).gameObject.transform.GetChild(2).gameObject;
                        Text_Name = Need_To_Change_Test.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location + n].HalfT_dT;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location + n].Has_HalfT_Data == false)
                        {
                            Text_Name.text = "  ";
                        }
                        if (Creat_Nuclide_Map.AME_Data[AME_Location + n].stable == true)
                        {
                            Text_Name.text = "stable";
                        }

                        Need_To_Change_Test = Ion_Detial.transform.GetChild(1 + n).gameObject.transform.GetChild(3).gameObject;
                        Text_Name = Need_To_Change_Test.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location + n].Ex_dEx;

                        char[] sss = Creat_Nuclide_Map.AME_Data[AME_Location + n].Ex_dEx.ToCharArray();
                        bool test = true;
                        for (int i = 0; i < sss.Length; i++)
                        {
                            if ((sss[i] == '0' || sss[i] == '1' || sss[i] == '2' || sss[i] == '3'
                            || sss[i] == '4' || sss[i] == '5' || sss[i] == '6' || sss[i] == '7' || sss[i] == '8' || sss[i] == '9' || sss[i] == '.' || sss[i] == '#'
                            || sss[i] == 's' || sss[i] == 't' || sss[i] == 'b' || sss[i] == 'l' || sss[i] == 'p' || sss[i] == 'u' || sss[i] == 'n' || sss[i] == 't'
                         || sss[i] == '>' || sss[i] == '<' || sss[i] == '+' || sss[i] == '-'))
                            {
                                test = false;
                            }
                        }
                        if (test == true)
                        {
                            Text_Name.text = "  ";
                        }
                        if (Creat_Nuclide_Map.AME_Data[AME_Location + n].stable == true)
                        {
                            Text_Name.text = "  ";
                        }


                    }
                }
                // An isomer entry shows only row 1, so rows 2 and 3 are kept off.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == true)
                {
                    Ion_Detial.transform.GetChild(2).gameObject.SetActive(false);
                    Ion_Detial.transform.GetChild(3).gameObject.SetActive(false);
                }


                // input and input2 stay -1 when no neighbour is found; then only the "unknown"
                // text is written, so neither is used as an index.
                int input = -1;
                int input2 = -1;
                bool is_have_Beta = false;
                bool is_have_Beta2 = false;
                // Searches ground-state entries with the same A. The one with Z-1 (which must have
                // Q(β-) data) feeds Q(β+), and the one with Z-2 feeds Q(2β+). The loop stops once
                // both are found; if neither is found, both stay -1 and their slots stay absent.
                for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                {
                    // When more than one entry fits, a later one replaces the earlier until both
                    // are found and the loop stops.
                    if (Creat_Nuclide_Map.AME_Data[i].is_isomers == false)
                    {
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].A == Creat_Nuclide_Map.AME_Data[i].A)
                        {
                            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z - 1 == Creat_Nuclide_Map.AME_Data[i].Z && Creat_Nuclide_Map.AME_Data[i].Has_Q_BetaData == true)
                            {
                                input = i;
                                is_have_Beta = true;
                            }
                            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z - 2 == Creat_Nuclide_Map.AME_Data[i].Z && Creat_Nuclide_Map.AME_Data[i].Has_Q_2BetaData == true)
                            {
                                input2 = i;
                                is_have_Beta2 = true;
                            }
                        }
                        // The break sits inside the ground-state test, so it is checked only on
                        // ground-state entries.
                        if (is_have_Beta == true && is_have_Beta2 == true)
                        {
                            break;
                        }
                    }

                }

                // All energy texts are turned on here because an earlier isomer view may have
                // hidden them.
                Sn.SetActive(true);
                Sp.SetActive(true);
                Q_alpha.SetActive(true);
                Q_beta.SetActive(true);
                Q_beta_plus.SetActive(true);
                Q_Ep.SetActive(true);
                Q_beta_n.SetActive(true);
                S2n.SetActive(true);
                S2p.SetActive(true);
                Q_2beta.SetActive(true);
                Q_2beta_plus.SetActive(true);
                // Each row of Data_double_souce is one energy. Column 0 is a presence flag (-1
                // absent, 1 present) and column 1 is the value. The slots are: 0 S(n), 1 S(p), 2
                // Q(α), 3 Q(β-), 4 Q(β+), 5 Q(ep), 6 Q(β-n), 7 S(2n), 8 S(2p), 9 Q(2β-), 10
                // Q(2β+), 11 the zero line. Slots 12 to 19 are never filled.
                double[,] Data_double_souce = new double[20, 2];
                // All twenty slots start absent with value 0; only present slots take part in the
                // sort.
                for (int i = 0; i < 20; i++)
                {
                    Data_double_souce[i, 0] = -1;
                    Data_double_souce[i, 1] = 0;


                }
                Need_To_Change_Text = Sn.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SnData == true)
                {
                    // The label shows the text as stored, uncertainty included; only the number
                    // before '(' or '#' is parsed for sorting.
                    Text_Name.text = "S(n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sn;
                    // Cloud flag true is shown in dark green (0, 100/255, 0), false in dark red
                    // (125/255, 0, 0).
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sn == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sn == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    // Parser state: Zint is the magnitude built so far, Zint_Is_Zero turns true at
                    // the '.', Zint_Sin holds the sign, and x_number is the power of ten for the
                    // next decimal digit.
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Sn.ToCharArray();
                    // Hand parser for the leading number. Digits before '.' build the integer
                    // part, digits after it add tenths, hundredths and so on, a '-' anywhere sets
                    // the sign, and '#' or '(' stops the scan. Example: "-123.45(6)" gives 123,
                    // then 0.4 and 0.05, so the result is -123.45.
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            // x_number is set to 1 at the '.', so the first decimal digit is
                            // divided by 10 whatever count the integer part reached.
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                // Integer digits shift Zint left by one decimal place; x_number
                                // also grows here, but the '.' resets it before any decimal digit
                                // uses it.
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[0, 0] = 1;
                    Data_double_souce[0, 1] = Zint_Sin * Zint;
                    // Separation energies are stored negated, so a positive S sorts below the zero
                    // line together with negative Q-values. Example: Sn "8000.5" is stored as
                    // -8000.5.
                    Data_double_souce[0, 1] = -Data_double_souce[0, 1];
                }
                // An unknown S(n) leaves slot 0 absent, so it is not placed in the sorted list.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SnData == false)
                {
                    Text_Name.text = "S(n)= unknown";
                    Text_Name.color = Color.black;
                }

                Need_To_Change_Text = Sp.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SpData == true)
                {
                    Text_Name.text = "S(p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sp;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sp == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sp == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    // Same hand parser as for S(n). An estimate such as "1234#" stops at '#' and
                    // gives 1234, so estimated values are sorted like measured ones.
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Sp.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[1, 0] = 1;
                    Data_double_souce[1, 1] = Zint_Sin * Zint;
                    Data_double_souce[1, 1] = -Data_double_souce[1, 1];
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SpData == false)
                {
                    Text_Name.text = "S(p)= unknown";
                    Text_Name.color = Color.black;
                }



                Need_To_Change_Text = Q_alpha.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_alphaData == true)
                {
                    // Q-values keep their sign, so a positive Q(α) sorts above the zero line and a
                    // negative one below it.
                    Text_Name.text = "Q(α)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_alpha;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud__Q_alpha == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud__Q_alpha == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Q_alpha.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    // Q(α) is stored with the sign the parser found, not negated.
                    Data_double_souce[2, 0] = 1;
                    Data_double_souce[2, 1] = Zint_Sin * Zint;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_alphaData == false)
                {
                    Text_Name.text = "Q(α)= unknown";
                    Text_Name.color = Color.black;
                }

                Need_To_Change_Text = Q_beta.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_BetaData == true)
                {
                    Text_Name.text = "Q(β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[3, 0] = 1;
                    Data_double_souce[3, 1] = Zint_Sin * Zint;

                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_BetaData == false)
                {
                    Text_Name.text = "Q(β-)= unknown";
                    Text_Name.color = Color.black;
                }

                Need_To_Change_Text = Q_beta_plus.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (is_have_Beta == true)
                {
                    // Q(β+) is shown as Q(β-) of the Z-1 ground state with its sign flipped. A '-'
                    // is removed if present, otherwise one is prepended. Example: "1234.5(6)" is
                    // shown as "Q(β+)=-1234.5(6)" in dark red.
                    string s2 = Creat_Nuclide_Map.AME_Data[input].Q_Beta;
                    string s3 = s2.Replace("-", "");
                    // Removing every '-' and comparing lengths shows whether the text had a sign:
                    // s3 is shorter when at least one '-' was present.
                    if (s3.Length < Creat_Nuclide_Map.AME_Data[input].Q_Beta.Length)
                    {
                        Text_Name.text = "Q(β+)=" + s3;
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (s3.Length == Creat_Nuclide_Map.AME_Data[input].Q_Beta.Length)
                    {
                        // With no '-' in the source text a '-' is put in front for display and the
                        // colour is dark red; with a '-' present it is removed and the colour is
                        // dark green.
                        Text_Name.text = "Q(β+)=-" + s3;
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    // The sign starts at -1 and a '-' flips it to +1, so the stored value is the
                    // negation of Q(β-) of the Z-1 ground state.
                    double Zint_Sin = -1;
                    int x_number = 0;
                    // The stored value is parsed from the Z-1 entry's Q(β-), not from the viewed
                    // entry.
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[input].Q_Beta.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = 1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[4, 0] = 1;
                    Data_double_souce[4, 1] = Zint_Sin * Zint;

                }
                if (is_have_Beta == false)
                {
                    Text_Name.text = "Q(β+)= unknown";
                    Text_Name.color = Color.black;
                }
                Need_To_Change_Text = Q_Ep.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_EpData == true)
                {
                    Text_Name.text = "Q(ep)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Ep;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Ep == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Ep == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Q_Ep.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[5, 0] = 1;
                    Data_double_souce[5, 1] = Zint_Sin * Zint;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_EpData == false)
                {
                    Text_Name.text = "Q(ep)= unknown";
                    Text_Name.color = Color.black;
                }

                Need_To_Change_Text = Q_beta_n.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();

                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_Beta_nData == true)
                {
                    Text_Name.text = "Q(β-n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta_n;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta_n == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta_n == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta_n.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[6, 0] = 1;
                    Data_double_souce[6, 1] = Zint_Sin * Zint;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_Beta_nData == false)
                {
                    Text_Name.text = "Q(β-n)= unknown";
                    Text_Name.color = Color.black;
                }
                Need_To_Change_Text = S2n.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2nData == true)
                {
                    Text_Name.text = "S(2n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2n;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2n == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2n == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].S2n.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[7, 0] = 1.0f;
                    Data_double_souce[7, 1] = Zint_Sin * Zint;
                    Data_double_souce[7, 1] = -Data_double_souce[7, 1];
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2nData == false)
                {
                    Text_Name.text = "Q(2n)= unknown";
                    Text_Name.color = Color.black;
                }

                Need_To_Change_Text = S2p.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2pData == true)
                {
                    Text_Name.text = "S(2p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2p;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2p == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2p == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].S2p.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[8, 0] = 1.0f;
                    Data_double_souce[8, 1] = Zint_Sin * Zint;
                    Data_double_souce[8, 1] = -Data_double_souce[8, 1];
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2pData == false)
                {
                    Text_Name.text = "Q(2p)= unknown";
                    Text_Name.color = Color.black;
                }



                Need_To_Change_Text = Q_2beta.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_2BetaData == true)
                {
                    Text_Name.text = "Q(2β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_2Beta;
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_2Beta == true)
                    {
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_2Beta == false)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = 1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[AME_Location].Q_2Beta.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = -1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[9, 0] = 1.0f;
                    Data_double_souce[9, 1] = Zint_Sin * Zint;

                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_2BetaData == false)
                {
                    Text_Name.text = "Q(2β-)= unknown";
                    Text_Name.color = Color.black;
                }

                Need_To_Change_Text = Q_2beta_plus.gameObject;
                Text_Name = Need_To_Change_Text.transform.GetComponent<TMPro.TextMeshProUGUI>();
                if (is_have_Beta2 == true)
                {
                    // Q(2β+) uses Q(2β-) of the Z-2 ground state with the same sign flip as Q(β+),
                    // both for the text and for the stored value.
                    string s2 = Creat_Nuclide_Map.AME_Data[input2].Q_2Beta;
                    string s3 = s2.Replace("-", "");
                    if (s3.Length < Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.Length)
                    {
                        Text_Name.text = "Q(2β+)=" + s3;
                        Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                    }
                    if (s3.Length == Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.Length)
                    {
                        Text_Name.text = "Q(2β+)=-" + s3;
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    double Zint = 0;
                    bool Zint_Is_Zero = false;
                    double Zint_Sin = -1;
                    int x_number = 0;
                    char[] ss2 = Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.ToCharArray();
                    for (int i = 0; i < ss2.Length; i++)
                    {
                        if (ss2[i] == '#' || ss2[i] == '(')
                        {
                            break;
                        }
                        if (ss2[i] == '.')
                        {
                            x_number = 1;
                            Zint_Is_Zero = true;
                        }
                        if (ss2[i] == '-')
                        {
                            Zint_Sin = 1;
                        }
                        if (ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9')
                        {
                            if (Zint_Is_Zero == false)
                            {
                                Zint = char.GetNumericValue(ss2[i]) + Zint * 10;
                                x_number++;
                            }
                        }
                        if ((ss2[i] == '0' || ss2[i] == '1' || ss2[i] == '2' || ss2[i] == '3'
                            || ss2[i] == '4' || ss2[i] == '5' || ss2[i] == '6' || ss2[i] == '7' || ss2[i] == '8' || ss2[i] == '9'
                            || ss2[i] == '+' || ss2[i] == '-') && Zint_Is_Zero == true)
                        {
                            Zint = char.GetNumericValue(ss2[i]) / Mathf.Pow(10, x_number) + Zint;
                            x_number++;
                        }
                    }
                    Data_double_souce[10, 0] = 1.0f;
                    Data_double_souce[10, 1] = Zint_Sin * Zint;

                }
                if (is_have_Beta2 == false)
                {
                    Text_Name.text = "Q(2β+)= unknown";
                    Text_Name.color = Color.black;
                }
                // Slot 11 is the zero line at value 0, so positive and negative energies fall on
                // either side of it.
                Data_double_souce[11, 0] = 1.0f;
                Data_double_souce[11, 1] = 0;
                // Int_Save_Sort[i] is the slot placed at row i, -1 until the sort fills it.
                int[] Int_Save_Sort = new int[20];
                // Save_not_Sort_Or_Sort marks slots still waiting to be sorted; absent slots are
                // false from the start.
                bool[] Save_not_Sort_Or_Sort = new bool[20];
                // How_Mark_can_Sort counts the slots whose presence flag is not negative. It is
                // always at least 1, because slot 11, the zero line, is always present.
                int How_Mark_can_Sort = 0;
                for (int i = 0; i < 20; i++)
                {
                    Int_Save_Sort[i] = -1;
                    Save_not_Sort_Or_Sort[i] = true;
                    How_Mark_can_Sort += 1;
                    if (Data_double_souce[i, 0] < 0)
                    {
                        How_Mark_can_Sort -= 1;
                        Save_not_Sort_Or_Sort[i] = false;
                    }
                }


                // Selection sort, ascending: each pass takes the smallest value not yet used, and
                // ties go to the lower index because the test is strict. Every value must be below
                // 10000000, or cook_mkrk stays -1 and the array write that follows throws.
                for (int i = 0; i < How_Mark_can_Sort; i++)
                {
                    int cook_mkrk = -1;
                    double cook_How_MAX = 10000000;
                    for (int j = 0; j < 20; j++)
                    {
                        if (cook_How_MAX > Data_double_souce[j, 1] && Save_not_Sort_Or_Sort[j] == true)
                        {
                            cook_How_MAX = Data_double_souce[j, 1];
                            cook_mkrk = j;
                        }
                    }
                    Save_not_Sort_Or_Sort[cook_mkrk] = false;
                    Int_Save_Sort[i] = cook_mkrk;
                }

                // Find_0_line is the row of the zero line. Rows before it hold negative values and
                // are tinted dark red, rows after it are green, and the zero row is black.
                int Find_0_line = -1;
                // Example: S(n) "8000" (stored -8000), Q(α) "-500", Q(β-) "1200" and the zero line
                // sort as S(n), Q(α), zero, Q(β-), so Find_0_line is 2: rows 0 and 1 dark red, row
                // 2 black, row 3 green.
                for (int i = 0; i < How_Mark_can_Sort; i++)
                {
                    if (Int_Save_Sort[i] == 11)
                    {
                        Find_0_line = i;
                    }
                }
                // Sort_Father is switched on for every entry and switched off again at the end
                // only for an isomer.
                Sort_Father.SetActive(true);
                // Sort_Father has twelve rows, one per possible slot. All are hidden first, then
                // only the first How_Mark_can_Sort rows are shown in sorted order.
                Sort_Father.transform.GetChild(0).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(1).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(2).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(3).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(4).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(5).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(6).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(7).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(8).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(9).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(10).gameObject.SetActive(false);
                Sort_Father.transform.GetChild(11).gameObject.SetActive(false);


                for (int i = 0; i < How_Mark_can_Sort; i++)
                {
                    // The last two children of each row (Jpi and half-life) are hidden; only the
                    // zero row shows them again.
                    Sort_Father.transform.GetChild(i).gameObject.transform.GetChild(Sort_Father.transform.GetChild(i).gameObject.transform.childCount - 1).gameObject.SetActive(false);
                    Sort_Father.transform.GetChild(i).gameObject.transform.GetChild(Sort_Father.transform.GetChild(i).gameObject.transform.childCount - 2).gameObject.SetActive(false);

                }
                for (int i = 0; i < How_Mark_can_Sort; i++)
                {
                    Sort_Father.transform.GetChild(i).gameObject.SetActive(true);

                    // Each shown row is set back to 150 wide because the zero row is widened to
                    // 300 and may sit at another index on the next call.
                    Sort_Father.transform.GetChild(i).gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(150, 15f);
                    Text_Name = Sort_Father.transform.GetChild(i).gameObject.transform.GetComponent<TMPro.TextMeshProUGUI>();

                    // The colours set inside the slot 4 and slot 10 cases are overwritten below by
                    // the row's side of the zero line.
                    if (Int_Save_Sort[i] == 0)
                    {
                        Text_Name.text = "S(n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sn;
                    }
                    if (Int_Save_Sort[i] == 1)
                    {
                        Text_Name.text = "S(p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sp;
                    }
                    if (Int_Save_Sort[i] == 2)
                    {
                        Text_Name.text = "Q(α)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_alpha;
                    }
                    if (Int_Save_Sort[i] == 3)
                    {
                        Text_Name.text = "Q(β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta;
                    }
                    if (Int_Save_Sort[i] == 4)
                    {
                        // input is valid here because slot 4 is present only when is_have_Beta was
                        // set.
                        char[] sss = Creat_Nuclide_Map.AME_Data[input].Q_Beta.ToCharArray();
                        string s2 = Creat_Nuclide_Map.AME_Data[input].Q_Beta.Replace("-", "");
                        if (s2.Length < Creat_Nuclide_Map.AME_Data[input].Q_Beta.Length)
                        {
                            Text_Name.text = "Q(β+)=" + s2;
                            Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                        }
                        if (s2.Length == Creat_Nuclide_Map.AME_Data[input].Q_Beta.Length)
                        {
                            Text_Name.text = "Q(β+)=-" + s2;
                            Text_Name.color = new Color(0.49019608f, 0, 0);
                        }

                    }
                    if (Int_Save_Sort[i] == 5)
                    {
                        Text_Name.text = "Q(Ep)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Ep;
                    }
                    if (Int_Save_Sort[i] == 6)
                    {
                        Text_Name.text = "Q(β-,n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta_n;
                    }
                    if (Int_Save_Sort[i] == 7)
                    {
                        Text_Name.text = "S(2n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2n;
                    }
                    if (Int_Save_Sort[i] == 8)
                    {
                        Text_Name.text = "S(2p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2p;
                    }
                    if (Int_Save_Sort[i] == 9)
                    {
                        Text_Name.text = "Q(2β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_2Beta;
                    }
                    if (Int_Save_Sort[i] == 10)
                    {
                        // input2 is valid here because slot 10 is present only when is_have_Beta2
                        // was set.
                        char[] sss = Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.ToCharArray();
                        string s2 = Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.Replace("-", "");
                        if (s2.Length < Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.Length)
                        {
                            Text_Name.text = "Q(2β+)=" + s2;
                            Text_Name.color = new Color(0.0f, 0.39215687f, 0.0f);
                        }
                        if (s2.Length == Creat_Nuclide_Map.AME_Data[input2].Q_2Beta.Length)
                        {
                            Text_Name.text = "Q(2β+)=-" + s2;
                            Text_Name.color = new Color(0.49019608f, 0, 0);
                        }

                    }

                    // The zero row is widened and gets its last two children turned back on,
                    // showing Jpi and the half-life. Every other row keeps those children hidden
                    // by the loop above.
                    if (Int_Save_Sort[i] == 11)
                    {
                        Sort_Father.transform.GetChild(i).gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(300, 15f);
                        Text_Name.text = "0__________________________________";
                        Sort_Father.transform.GetChild(i).gameObject.transform.GetChild(Sort_Father.transform.GetChild(i).gameObject.transform.childCount - 1).
                            gameObject.SetActive(true);
                        Sort_Father.transform.GetChild(i).gameObject.transform.GetChild(Sort_Father.transform.GetChild(i).gameObject.transform.childCount - 2).
                            gameObject.SetActive(true);
                        Text_Name = Sort_Father.transform.GetChild(i).gameObject.transform.GetChild(Sort_Father.transform.GetChild(i).gameObject.transform.childCount - 2).gameObject.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        // The zero row carries the entry's Jpi and half-life text.
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].Jpi;
                        Text_Name = Sort_Father.transform.GetChild(i).gameObject.transform.GetChild(Sort_Father.transform.GetChild(i).gameObject.transform.childCount - 1).gameObject.transform.GetComponent<TMPro.TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[AME_Location].HalfT_dT;

                        // Text_Name is pointed back at the row's own text so the colour set below
                        // applies to the row rather than to the half-life child.
                        Text_Name = Sort_Father.transform.GetChild(i).gameObject.transform.GetComponent<TMPro.TextMeshProUGUI>();
                    }
                    if (i < Find_0_line)
                    {
                        Text_Name.color = new Color(0.49019608f, 0, 0);
                    }
                    if (i == Find_0_line)
                    {
                        Text_Name.color = Color.black;
                    }
                    if (i > Find_0_line)
                    {
                        // Rows above the zero line use (0, 125/255, 0), a lighter green than the
                        // (0, 100/255, 0) of the single energy labels.
                        Text_Name.color = new Color(0.0f, 0.49019608f, 0);
                    }
                }


                // For an isomer every energy line and the sorted list are hidden, even though they
                // were filled above.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers == true)
                {
                    Sn.SetActive(false);
                    Sp.SetActive(false);
                    Q_alpha.SetActive(false);
                    Q_beta.SetActive(false);
                    Q_beta_plus.SetActive(false);
                    Q_Ep.SetActive(false);
                    Q_beta_n.SetActive(false);
                    S2n.SetActive(false);
                    S2p.SetActive(false);
                    Q_2beta.SetActive(false);
                    Q_2beta_plus.SetActive(false);
                    Sort_Father.SetActive(false);
                }
            }
        }
    }
}
