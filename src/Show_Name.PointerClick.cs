/*
 * Responds to a click on one nuclide tile. Right clicks are dropped. A left click while the map
 * hides text recentres the camera on the tile and zooms in. While text shows, the AME_Data records
 * sharing the tile's A and Z fill one of two detail panels: desktop and landscape mobile fill the
 * landscape panel, and portrait mobile fills the portrait panel, which also lists S and Q values,
 * two of them taken sign-flipped from the Z−1 and Z−2 neighbours. Opening a panel hides the other
 * and sets both NoDetail flags, which gate refilling. In Select_Mode no panel opens and the click
 * toggles the tile's depth.
 */
using UnityEngine;
using TMPro;
using UnityEngine.EventSystems;

public partial class Show_Name : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// Four stages run in a fixed order: the right-button exit, the panel fill, the zoom-in and the
    /// selection toggle. The panel fill needs the parent map's NoText to be false and the zoom-in
    /// needs it true. The zoom-in is tested only after the panel fill, so a click that zooms in
    /// does not also open a panel in the same call. The selection toggle comes last and does not
    /// look at NoText at all.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        // Returning here means a right click never opens a panel, zooms the map or toggles
        // selection; every other button, including the middle one, falls through to the stages
        // below.
        if (eventData.button == PointerEventData.InputButton.Right) return;
        // Both flags live for the whole method and every block reuses them. NoData is reset before
        // each excitation-energy scan. isWideScreen records whether a neighbour's Q string had no
        // '-' before its sign is flipped, and that choice also sets the label colour.
        bool isWideScreen, NoData;
        // cachedZoom is filled from the parent on first use and reused afterwards; Unity's
        // overloaded != treats a destroyed component as null, so it is fetched again in that case.
        // The panel stage also needs Select_Mode and UnPointer_Mode off. Both are read as statics
        // on the User type, unlike the per-object User component fetched from User_obj for the
        // other flags.
        if ((cachedZoom != null ? cachedZoom : (cachedZoom = transform.parent.GetComponent<Zoom>())).NoText == false && (!User.Select_Mode) && (!User.UnPointer_Mode))
        {
            // Desktop path: it needs a left click on a tile whose Renderer is enabled, so hidden
            // tiles ignore clicks. Mobile_Version is false inside this branch, so the inner
            // screen-shape test always passes and a desktop uses the landscape panel whatever the
            // window's shape.
            if (User_obj.GetComponent<User>().Mobile_Version == false && eventData.button == PointerEventData.InputButton.Left && transform.GetComponent<Renderer>().enabled == true) {if (Screen.width >= Screen.height || User_obj.GetComponent<User>().Mobile_Version == false)
                {
                    // The panel is filled only while Preventing_accidental_contact is off and the
                    // landscape panel reports NoDetail. NoDetail is set to false just below, so
                    // later clicks leave an open panel as it is until NoDetail becomes true again.
                    if (User_obj.GetComponent<User>().Preventing_accidental_contact == false && Show_Allotropic_state.GetComponent<Show_Detail>().NoDetail == true)
                    {
                        // The landscape panel is shown and the portrait panel hidden. Each
                        // Show_Detail's NoDetail is set to the opposite of its panel's active
                        // state, so the now-closed portrait panel stays free to be filled by a
                        // later portrait click.
                        Show_Allotropic_state.SetActive(true);
                        Show_Allotropic_state.GetComponent<Show_Detail>().NoDetail = false;
                        ShowAllotropic_Vertical.SetActive(false);
                        ShowAllotropic_Vertical.GetComponent<Show_Detail>().NoDetail = true;
                        // The shared User component is marked as having a secondary interface
                        // open; nothing in this method clears that flag again.
                        User_obj.GetComponent<User>().SecondaryInterface_Has_Open = true;
                        float PosX = 0;
                        float PosY = 800;
                        float Posz = 0;
                        Vector3 Posdetail = new Vector3(PosX, PosY, Posz);
                        // The panel's Show_Detail gets the tile's own A and Z, while the row
                        // components below get each record's values. The two pairs agree because
                        // only records with this A and Z are used.
                        Show_Allotropic_state.GetComponent<Show_Detail>().A = A;
                        Show_Allotropic_state.GetComponent<Show_Detail>().Z = Z;

                        // isomer_location collects, in table order, the index of every record with
                        // this A and Z. N counts them and j counts those flagged Stable_isomer.
                        // The array holds 20 indices, so no more than 20 records may share one (A,
                        // Z).
                        int[] isomer_location = new int[20];
                        int N = 0;
                        int j = 0;
                        // The scan starts at index 0 on every click and ends at Data_Number or at
                        // the first record whose A is larger than the tile's. It finds every match
                        // only when the table is ordered by ascending A. Example: for A=12 the
                        // scan ends at the first A=13 record, and no record after it is checked.
                        for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                        {
                            if (Creat_Nuclide_Map.AME_Data[i].A == A && Creat_Nuclide_Map.AME_Data[i].Z == Z)
                            {
                                isomer_location[N] = i;
                                N++;
                                // Stable_isomer feeds only j, which sets the count label. The rows
                                // below are driven by N, so records without Stable_isomer still
                                // get rows.
                                if (Creat_Nuclide_Map.AME_Data[i].Stable_isomer == true)
                                {
                                    j++;
                                }
                            }
                            // This test follows the match test, so a record with a larger A is
                            // never counted before the loop ends.
                            if (Creat_Nuclide_Map.AME_Data[i].A > A) break;
                        }
                        // The Stable_isomer count is written back into the shared table, on the
                        // first matching record. isomer_location[0] is read here and below without
                        // a check, so at least one record must match; with none, slot 0 still
                        // holds its default 0 and record 0 is the one used.
                        Creat_Nuclide_Map.AME_Data[isomer_location[0]].isomers_number = j;

                        // Text_Name is one reused label reference. Each label is fetched into it,
                        // written, and then replaced by the next, so after this method it points
                        // at whichever label was touched last.
                        Text_Name = Detial_Name.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].Name;
                        // The count label shows j − 1 with a floor of 0: j=0 and j=1 both show 0.
                        if (j <= 1)
                        {
                            int isomers_number = 0;

                            Text_Name = Isomer_Number.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = isomers_number.ToString();
                        }

                        // Example: j=2 shows 1 and j=3 shows 2.
                        if (j > 1)
                        {
                            Text_Name = Isomer_Number.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = (j - 1).ToString();
                        }

                        // Z, n and A are read from the first matching record, isomer_location[0],
                        // rather than from the tile's own fields.
                        Text_Name = Z_obj.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].Z.ToString();

                        // n is taken from the record's n field as stored; it is not worked out
                        // here from A and Z.
                        Text_Name = n_obj.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].n.ToString();

                        // The A label is found by the name "A" among the Z label's siblings, and
                        // it is written only when the object found has a TextMeshProUGUI.
                        Text_Name = Z_obj.transform.parent.Find("A").gameObject.GetComponent<TextMeshProUGUI>(); ;

                        if (Text_Name != null)
                        {
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].A.ToString();
                        }

                        // All seven row objects are hidden first. Rows left over from an earlier
                        // nuclide with more records therefore disappear, and the loop below
                        // re-shows one row per match.
                        Isomer_Title.SetActive(true);
                        Isomer_Detial.SetActive(false);
                        Isomer_Detial1.SetActive(false);
                        Isomer_Detial2.SetActive(false);
                        Isomer_Detial3.SetActive(false);
                        Isomer_Detial4.SetActive(false);
                        Isomer_Detial5.SetActive(false);
                        Isomer_Detial6.SetActive(false);
                        // One pass per matching record. complete is reset on each pass and every
                        // block tests a different i, so a pass fills at most one row: record i
                        // goes into row i. Only rows 0 to 6 exist, so an eighth or later match is
                        // counted in N but gets no row.
                        for (int i = 0; i < N; i++)
                        {
                            bool complete = false;

                            // Row 0 shows the first matching record. Its six children are written
                            // in a fixed order (label, mass, half-life, excitation energy, decay
                            // mode, Jpi) by stepping j2 from 0 to 5. The row object must therefore
                            // have at least six children in that order, or GetChild throws partway
                            // through.
                            if (i == 0 && complete == false)
                            {
                                // Each row's Show_MoreInformation receives the record's table
                                // index together with its A and Z, so the row itself holds which
                                // record it displays.
                                Isomer_Detial.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                int j2 = 0;

                                NoData = true; complete = true;
                                Isomer_Detial.SetActive(true);

                                // Child 0 is the label cell. j2 holds the next child index and
                                // rises by one after each cell, reaching 5 for Jpi.
                                GameObject ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;

                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                                // A record whose is_isomers is false is labelled gs; an isomer
                                // keeps its isomers text. Only row 0 makes this substitution.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                {
                                    Text_Name.text = "gs";
                                }
                                j2 = j2 + 1;


                                // Child 1, the mass cell, shows Mass_dMass, or two spaces when
                                // Has_Mass_Data is false. Every blanked cell in these rows uses
                                // that same two-space string.
                                ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                // Half-life cell: a record with Has_HalfT_Data false is blanked,
                                // and then any stable record is set to show stable. The stable
                                // test runs last, so it wins over both a value and a blank.
                                // Example: stable with no half-life data shows stable; unstable
                                // with no data shows the blank.
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                // The excitation text is written first and then blanked if the
                                // scan below finds none of the accepted characters in it.
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // NoData ends false as soon as any character is a digit, '.', '#',
                                // '>', '<', '+', '-' or one of the letters s, t, b, l, p, u, n.
                                // Example: "1234.5" clears NoData and the text stays. "   " keeps
                                // NoData true and the cell is blanked. "x" alone also counts as no
                                // data.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                // The blank replaces text already written, so a string with none
                                // of the accepted characters never stays in the cell.
                                if (NoData) Text_Name.text = "  ";

                                // A stable record that is not an isomer has its excitation cell
                                // blanked whatever the string holds. This runs after the character
                                // check, so it overrides a string the check would have kept.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                // Decay mode (child 4) and Jpi (child 5) are copied as stored,
                                // with no missing-data check.
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                                // Row 0 passes the fixed text "gs" and 1 to Get_UserInputValue,
                                // whatever the record's own isomers text is. In this path, rows 1
                                // and 2 pass their isomers text with 2 and 3, and rows 3 to 6 make
                                // no call.
                                Get_UserInputValue("gs", 1);
                            }

                            // Row 1 shows the second matching record. Unlike row 0, every one of
                            // its cells is coloured: black for a record flagged Stable_isomer and
                            // dark red (125/255, 0, 0) otherwise.
                            if (i == 1 && complete == false)
                            {
                                Isomer_Detial1.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial1.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial1.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                int j2 = 0;

                                NoData = true; complete = true;
                                Isomer_Detial1.SetActive(true);

                                GameObject ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Row 0 sets no colour, so its cells keep whatever colour their text
                            // objects already had. Each child is its own text object, so the
                            // colour has to be set cell by cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);

                                // Row 1 shows the isomers text unchanged, even for a record whose
                                // is_isomers is false; only row 0 substitutes gs.
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;

                                j2 = j2 + 1;


                                // Mass cell: the same two-space blank as row 0, now in the
                                // Stable_isomer colour.
                                ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                // Half-life cell: missing data blanks it, then stable replaces
                                // whatever is there; only the stable test can override the blank.
                                ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                // Child 3 shows Ex_dEx, and it is kept only if the scan below
                                // finds an accepted character.
                                ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // Same accepted-character scan as row 0. Example: "#" alone counts
                                // as data and stays, while "?" alone does not and the cell is
                                // blanked.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                if (NoData) Text_Name.text = "  ";

                                // As in row 0, this blank applies only to a stable record that is
                                // not an isomer, and it wins over the scan result.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;



                                // Decay mode, child 4, in the row's colour.
                                ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                // Jpi, child 5, is the last cell written for this row.
                                ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                                // Row 1 passes its own isomers text and 2.
                                Get_UserInputValue(Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers, 2);
                            }

                            // Row 2 shows the third matching record. It repeats row 1's cells and
                            // colouring, but its excitation cell follows a broader blanking rule,
                            // noted below.
                            if (i == 2 && complete == false)
                            {
                                int j2 = 0;

                                // Its Show_MoreInformation is tied to isomer_location[2] and that
                                // record's A and Z.
                                Isomer_Detial2.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial2.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial2.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                NoData = true; complete = true;
                                Isomer_Detial2.SetActive(true);

                                // Label cell: the isomers text in the Stable_isomer colour, with
                                // no gs substitution.
                                GameObject ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                                j2 = j2 + 1;


                                // Mass cell, child 1, blanked to two spaces when there is no mass
                                // data.
                                ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                // Stable replaces both a value and a blank. Example: a stable
                                // record with Has_HalfT_Data true still shows stable.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                // Excitation cell, child 3: the text is written first, then
                                // checked.
                                ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // One accepted character anywhere keeps the whole text. Example: "
                                // 1 " stays exactly as written, spaces included.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                if (NoData) Text_Name.text = "  ";

                                // From row 2 on, any stable record blanks the excitation cell,
                                // isomer or not; rows 0 and 1 blank it only for a stable
                                // non-isomer.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;



                                // Decay mode cell, child 4, in the row colour.
                                ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                // Jpi cell, child 5.
                                ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                                // Last Get_UserInputValue call on this path: the row's isomers
                                // text is passed with 3. Rows 3 to 6 make no call.
                                Get_UserInputValue(Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers, 3);
                            }

                            // Row 3 shows the fourth matching record, with the same cells, colours
                            // and blanking rules as row 2 and no Get_UserInputValue call.
                            if (i == 3 && complete == false)
                            {
                                int j2 = 0;

                                // Its Show_MoreInformation gets isomer_location[3] with that
                                // record's A and Z.
                                Isomer_Detial3.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial3.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial3.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                NoData = true; complete = true;
                                Isomer_Detial3.SetActive(true);

                                // Label cell: black for a Stable_isomer record, dark red
                                // otherwise.
                                GameObject ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                // Half-life: missing data blanks the cell, then stable overrides
                                // it.
                                ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // Letters count as data only if they are s, t, b, l, p, u or n.
                                // Example: "abc" is kept because of its b, while "xyz" is blanked.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                if (NoData) Text_Name.text = "  ";

                                // Any stable record blanks this cell, as in row 2.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;



                                // Decay mode, copied unchecked.
                                ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                // Jpi, the last cell of row 3.
                                ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            }

                            // Row 4 shows the fifth matching record and follows row 3 exactly.
                            if (i == 4 && complete == false)
                            {
                                int j2 = 0;

                                // Bound to isomer_location[4].
                                Isomer_Detial4.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial4.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial4.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                NoData = true; complete = true;
                                Isomer_Detial4.SetActive(true);

                                // Label cell with the Stable_isomer colour.
                                GameObject ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                // Half-life with the same blank-then-stable order.
                                ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // Same accepted-character scan; "<1" is kept because of '<' and
                                // '1'.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                if (NoData) Text_Name.text = "  ";

                                // Stable records get a blank excitation cell here too.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;



                                // Decay mode, child 4.
                                ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                // Jpi, child 5.
                                ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            }

                            // Row 5 shows the sixth matching record, with the same rules as rows 2
                            // to 4.
                            if (i == 5 && complete == false)
                            {
                                int j2 = 0;

                                // Bound to isomer_location[5].
                                Isomer_Detial5.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial5.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial5.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                NoData = true; complete = true;
                                Isomer_Detial5.SetActive(true);

                                // Label cell coloured by Stable_isomer.
                                GameObject ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                // Half-life: stable overrides a blank.
                                ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // Same scan: "+" alone is accepted and kept.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                if (NoData) Text_Name.text = "  ";

                                // Stable records blank the excitation cell.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;



                                // Decay mode.
                                ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                // Jpi.
                                ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            }

                            // Row 6 is the last row; it shows the seventh matching record, and any
                            // record after that is not displayed.
                            if (i == 6 && complete == false)
                            {
                                int j2 = 0;

                                // Bound to isomer_location[6], the highest slot any row reads.
                                Isomer_Detial6.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                                Isomer_Detial6.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                                Isomer_Detial6.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                                NoData = true; complete = true;
                                Isomer_Detial6.SetActive(true);

                                // Label cell coloured by Stable_isomer.
                                GameObject ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                j2 = j2 + 1;


                                // Half-life: stable overrides a blank.
                                ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                                {
                                    Text_Name.text = "  ";
                                }
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                {
                                    Text_Name.text = "stable";

                                }
                                j2 = j2 + 1;


                                ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                                char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                                NoData = true;
                                // Same accepted-character scan as the other rows.
                                for (int k = 0; k < sprit.Length; k++)
                                {
                                    if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                                || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                                || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                                }

                                if (NoData) Text_Name.text = "  ";

                                // Stable records blank the excitation cell.
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                    Text_Name.text = "  ";
                                j2 = j2 + 1;



                                // Decay mode.
                                ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                                j2 = j2 + 1;


                                // Jpi, the final cell filled on this path.
                                ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                                Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                                if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                                else Text_Name.color = new Color(125f/255f, 0f, 0f);
                                Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            }
                        }
                        // The rows' shared parent is first reset to scale 1, so an enlargement
                        // from an earlier click does not carry over.
                        Isomer_Detial.transform.parent.transform.localScale = new Vector3(1, 1, 1);
                        // Five or fewer matches draw the rows at 1.3 in x and y. Example: N=3
                        // gives 1.3, while N=6 keeps 1.
                        if (N <= 5) Isomer_Detial.transform.parent.transform.localScale = new Vector3(1.3f, 1.3f, 1);
                    }
                }//横屏桌面端的角标
                ///手机端
                if (Screen.width < Screen.height && User_obj.GetComponent<User>().Mobile_Version == true &&
                    User_obj.GetComponent<User>().Preventing_accidental_contact == false && ShowAllotropic_Vertical.GetComponent<Show_Detail>().NoDetail == true)
                {
                    // Portrait counterpart of the landscape fill: ShowAllotropic_Vertical is
                    // shown, the landscape panel is hidden, and both NoDetail flags are set to
                    // match.
                    ShowAllotropic_Vertical.SetActive(true);
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().NoDetail = false;
                    Show_Allotropic_state.SetActive(false);
                    Show_Allotropic_state.GetComponent<Show_Detail>().NoDetail = true;
                    // SecondaryInterface_Has_Open is set just as in the landscape fill.
                    User_obj.GetComponent<User>().SecondaryInterface_Has_Open = true;
                    // The portrait panel's Show_Detail gets the tile's A and Z.
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().A = A;
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().Z = Z;

                    // Same ascending-A scan as before, except that Stable_isomer is not counted,
                    // so N alone is stored and shown.
                    int[] isomer_location = new int[20];
                    int N = 0;
                    // ThisNuclide is declared outside the row loop because the S and Q labels
                    // after the loop reuse it.
                    GameObject ThisNuclide;
                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                    {
                        if (Creat_Nuclide_Map.AME_Data[i].A == A && Creat_Nuclide_Map.AME_Data[i].Z == Z)
                        {
                            isomer_location[N] = i;
                            N++;//在AME_Data中找到与鼠标指向的坐标（nuclide_pointing）所对应的所有同位素
                        }
                        // The scan stops at the first larger A, as the landscape scan does.
                        if (Creat_Nuclide_Map.AME_Data[i].A > A) break;
                    }
                    // isomers_number on the first matching record becomes N, the total count. The
                    // landscape fill stores the Stable_isomer count in the same field, so its
                    // value depends on which panel was filled last.
                    Creat_Nuclide_Map.AME_Data[isomer_location[0]].isomers_number = N;


                    // The name label shows the first record's Name with no prefix.
                    Text_Name = Detial_Name_Vertical.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text =Creat_Nuclide_Map.AME_Data[isomer_location[0]].Name;

                    // Count label: N itself when above 1, otherwise 0. Example: N=1 shows 0, and
                    // N=3 shows 3 where the landscape label, counting Stable_isomer records, could
                    // show a different number.
                    if (N <= 1)
                    {
                        int isomers_number = 0;

                        Text_Name = Isomer_Number_Vertical.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = isomers_number.ToString();
                    }

                    if (N > 1)
                    {
                        Text_Name = Isomer_Number_Vertical.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = (N).ToString();
                    }

                    // The portrait Z and n labels carry z= and n= prefixes, e.g. "z= 6".
                    Text_Name = Z2_obj.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text ="z= "+ Creat_Nuclide_Map.AME_Data[isomer_location[0]].Z.ToString();

                    Text_Name = n2_obj.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text = "n= "+Creat_Nuclide_Map.AME_Data[isomer_location[0]].n.ToString();

                    // All seven portrait rows are hidden first and one is re-shown per match, so
                    // no row from a previous nuclide remains.
                    Isomer_Title_Vertical.SetActive(true);
                    Isomer_Detial_0_Vertical.SetActive(false);
                    Isomer_Detial_1_Vertical.SetActive(false);
                    Isomer_Detial_2_Vertical.SetActive(false);
                    Isomer_Detial_3_Vertical.SetActive(false);
                    Isomer_Detial_4_Vertical.SetActive(false);
                    Isomer_Detial_5_Vertical.SetActive(false);
                    Isomer_Detial_6_Vertical.SetActive(false);

                    // Same one-row-per-pass dispatch as the landscape loop: record i fills
                    // portrait row i, and records past the seventh get no row.
                    for (int i = 0; i < N; i++)
                    {
                        bool complete = false;

                        // Portrait row 0 is activated before its fields are set. Like landscape
                        // row 0, it substitutes gs for a ground state and sets no colour.
                        if (i == 0 && complete == false)
                        {
                            Isomer_Detial_0_Vertical.SetActive(true);
                            Isomer_Detial_0_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_0_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_0_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            int j2 = 0;

                            NoData = true; complete = true;

                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;

                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // is_isomers false turns the label into gs.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                            {
                                Text_Name.text = "gs";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            // Mass cell, blanked to two spaces without mass data.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            // Half-life: blank without data, then stable overrides.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            // Accepted-character scan: digits, '.', '#', '<', '>', '+', '-' or the
                            // letters s, t, b, l, p, u, n keep the text.
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }
                            if (NoData) Text_Name.text = "  ";
                            // As in landscape row 0, only a stable non-isomer has its excitation
                            // cell blanked.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // No portrait row sets a colour, so portrait cells keep their existing
                            // colour.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 1 keeps row 0's stable-and-not-isomer blanking rule, unlike
                        // portrait rows 2 to 6.
                        if (i == 1 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_1_Vertical.SetActive(true);
                            Isomer_Detial_1_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_1_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_1_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;

                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();

                            // No gs substitution from row 1 on; the isomers text is shown as
                            // stored.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            // Half-life: blank, then stable.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";
                            // The excitation blank needs both stable and not is_isomers here.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;

                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 2: any stable record blanks its excitation cell, and none
                        // of these rows sets a colour.
                        if (i == 2 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_2_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_2_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_2_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_2_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Label is the isomers text, unchanged.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank without data, then stable overrides.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Any stable record blanks the excitation cell, isomer or not.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 3 follows portrait row 2.
                        if (i == 3 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_3_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_3_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_3_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_3_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 4 follows portrait row 2.
                        if (i == 4 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_4_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_4_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_4_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_4_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 5 follows portrait row 2.
                        if (i == 5 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_5_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_5_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_5_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_5_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 6 is the last portrait row; later records are not shown.
                        if (i == 6 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_6_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_6_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_6_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_6_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }
                    }
                    ///手机端竖版

                    //相邻同位素及角标
                    int AME_Location2 = -1, AME_Location3 = -1;
                    bool Has_Q_Beta = false, Has_Q_2Beta = false;
                    // Neighbour search: walks the whole table from index 0, comparing with the
                    // record at AME_Location, to find same-A ground states one and two protons
                    // lower. AME_Location must index a valid record. Example: with A=14, Z=7 at
                    // AME_Location, it looks for the A=14, Z=6 and A=14, Z=5 records.
                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                    {
                        // Records flagged is_isomers are skipped, so only ground states can serve
                        // as neighbours.
                        if (Creat_Nuclide_Map.AME_Data[i].is_isomers == false)
                        {
                            // Unlike the (A, Z) scan, there is no stop at a larger A, so when a
                            // neighbour is missing the loop runs all the way to Data_Number.
                            if (Creat_Nuclide_Map.AME_Data[AME_Location].A == Creat_Nuclide_Map.AME_Data[i].A)
                            {
                                // The Z−1 match also needs Has_Q_BetaData; a Z−1 ground state
                                // without it is passed over, and Q(β+) then shows unknown.
                                if (Creat_Nuclide_Map.AME_Data[AME_Location].Z - 1 == Creat_Nuclide_Map.AME_Data[i].Z && Creat_Nuclide_Map.AME_Data[i].Has_Q_BetaData)

                                {
                                    AME_Location2 = i;
                                    Has_Q_Beta = true;//使用该变量进入Q_Beta角标代码块
                                }
                                // Likewise the Z−2 match needs Has_Q_2BetaData, or Q(2β+) shows
                                // unknown.
                                if (Creat_Nuclide_Map.AME_Data[AME_Location].Z - 2 == Creat_Nuclide_Map.AME_Data[i].Z && Creat_Nuclide_Map.AME_Data[i].Has_Q_2BetaData)
                                {
                                    AME_Location3 = i;
                                    Has_Q_2Beta = true;
                                }

                            }
                            // Exit only once both neighbours are found. Until then a later
                            // matching record would overwrite an earlier one's index.
                            if (Has_Q_Beta & Has_Q_2Beta) break;
                        }
                    }
                    /////////下面是角标锚点标注颜色，Cloudxxx是云计算的数据
                    ThisNuclide = SPE_n_Vertical;
                    // SPE_n shows S(n) from Sn. Every value label from here on follows one
                    // pattern: with the Has_ flag set, it shows name=value in green (0, 100/255,
                    // 0) when the paired Cloud_ flag is set and dark red otherwise; with it clear,
                    // it shows name= unknown in black. The two tests are complementary, so each
                    // label is always rewritten.
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SnData)
                    {
                        Text_Name.text = "S(n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sn;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sn) Text_Name.color = new Color(0f, 100f/255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sn == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SnData == false)
                    {
                        Text_Name.text = "S(n)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_p_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // S(p) from Sp, coloured by Cloud_Sp.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SpData)
                    {
                        Text_Name.text = "S(p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sp;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sp) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sp == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SpData == false)
                    {
                        Text_Name.text = "S(p)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_a_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(α) from Q_alpha; its colour flag is named Cloud__Q_alpha.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_alphaData)
                    {
                        Text_Name.text = "Q(α)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_alpha;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud__Q_alpha) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud__Q_alpha == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_alphaData == false)
                    {
                        Text_Name.text = "Q(α)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_e_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(β-) uses this record's own Q_Beta; the Q(β+) label after it uses the
                    // neighbour's.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_BetaData)
                    {
                        Text_Name.text = "Q(β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_BetaData == false)
                    {
                        Text_Name.text = "Q(β-)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_B_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(β+) is not read from this record. Its text comes from the Z−1 neighbour's
                    // Q_Beta with the sign flipped, and without such a neighbour it shows unknown.
                    if (Has_Q_Beta)
                    {
                        // The neighbour at AME_Location2 supplies the Q_Beta text, which becomes a
                        // char array whose sign is changed in place.
                        char[] spritQbeta = Creat_Nuclide_Map.AME_Data[AME_Location2].Q_Beta.ToCharArray();

                        isWideScreen = true;
                        // The first '-' found clears isWideScreen, and every later character moves
                        // one place left over it; the loop then stops, so only the first '-' is
                        // handled.
                        for (int k = 0; k < spritQbeta.Length; k++)
                        {
                            if (spritQbeta[k] == '-')
                            {
                                isWideScreen = false;
                                for (int l = k + 1; l < spritQbeta.Length; l++)
                                {
                                    spritQbeta[l - 1] = spritQbeta[l];
                                }
                                break;
                            }
                        }
                        // When no '-' was found, every character moves one place right and '-' is
                        // written at index 0; the array keeps its length throughout.
                        if (isWideScreen == true)
                        {
                            for (int l = spritQbeta.Length - 1; l > 0; l--)
                            {
                                spritQbeta[l] = spritQbeta[l - 1];
                            }
                            spritQbeta[0] = '-';
                        }

                        string String_Beta = new string(spritQbeta);

                        Text_Name.text = "Q(β+)=" + String_Beta; 

                        // The colour reflects the sign change rather than a Cloud_ flag: green
                        // when a '-' was removed, dark red when one was added.
                        if (isWideScreen == false) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (isWideScreen == true) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Has_Q_Beta == false)
                    {
                        Text_Name.text = "Q(β+)= unknown";
                        Text_Name.color = Color.black;
                    }



                    ThisNuclide = SPE_Ep_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(Ep) from Q_Ep with Cloud_Q_Ep.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_EpData)
                    {
                        Text_Name.text = "Q(Ep)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Ep;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Ep) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Ep == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_EpData == false)
                    {
                        Text_Name.text = "Q(Ep)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_en_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(β-,n) from Q_Beta_n with Cloud_Q_Beta_n.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_Beta_nData)
                    {
                        Text_Name.text = "Q(β-,n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta_n;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta_n) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta_n == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_Beta_nData == false)
                    {
                        Text_Name.text = "Q(β-,n)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2n_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // S(2n) from S2n with Cloud_S2n.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2nData)
                    {
                        Text_Name.text = "S(2n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2n;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2n) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2n == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2nData == false)
                    {
                        Text_Name.text = "Q(2n)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2p_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // S(2p) from S2p with Cloud_S2p.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2pData)
                    {
                        Text_Name.text = "S(2p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2p;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2p) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2p == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2pData == false)
                    {
                        Text_Name.text = "Q(2p)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2e_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(2β-) uses this record's own Q_2Beta; Q(2β+) below takes the Z−2
                    // neighbour's.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_2BetaData)
                    {
                        Text_Name.text = "Q(2β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_2Beta;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_2Beta) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_2Beta == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_2BetaData == false)
                    {
                        Text_Name.text = "Q(2β-)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2B_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(2β+) repeats the Q(β+) sign flip on the Q_2Beta text of the neighbour at
                    // AME_Location3.
                    if (Has_Q_2Beta)
                    {
                        char[] spritQ2beta = Creat_Nuclide_Map.AME_Data[AME_Location3].Q_2Beta.ToCharArray();

                        isWideScreen = true;
                        // Only the first '-' is removed, by shifting the rest left, and
                        // isWideScreen is cleared.
                        for (int k = 0; k < spritQ2beta.Length; k++)
                        {
                            if (spritQ2beta[k] == '-')
                            {
                                isWideScreen = false;
                                for (int l = k + 1; l < spritQ2beta.Length; l++)
                                {
                                    spritQ2beta[l - 1] = spritQ2beta[l];
                                }
                                break;
                            }
                        }
                        // With no '-', everything moves one place right and '-' goes in front.
                        if (isWideScreen == true)
                        {
                            for (int l = spritQ2beta.Length - 1; l > 0; l--)
                            {
                                spritQ2beta[l] = spritQ2beta[l - 1];
                            }
                            spritQ2beta[0] = '-';
                        }

                        string StringQ2Beta = new string(spritQ2beta);

                        Text_Name.text =(  "Q(2β+)=" + StringQ2Beta); 
                        // Green after a '-' was removed, dark red after one was added.
                        if (isWideScreen == false) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (isWideScreen == true) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Has_Q_2Beta == false)
                    {
                        Text_Name.text = "Q(2β+)= unknown";
                        Text_Name.color = Color.black;
                    }
                }
            }
            // Mobile path: there is no left-button test here, so any non-right button counts, as
            // long as the tile's Renderer is enabled. This test and the desktop one need opposite
            // Mobile_Version values, so at most one of the two paths runs per click.
            if (User_obj.GetComponent<User>().Mobile_Version == true && transform.GetComponent<Renderer>().enabled == true)//移动端，鼠标点击
            {
                // Landscape mobile (width >= height) repeats the desktop fill with the same
                // Preventing_accidental_contact and NoDetail gates. Its screen test and the
                // portrait one below are exclusive, so only one panel can open per click.
                if(Screen.width>= Screen.height && User_obj.GetComponent<User>().Preventing_accidental_contact == false && Show_Allotropic_state.GetComponent<Show_Detail>().NoDetail == true)
                {
                    // As on desktop, the landscape panel opens, the portrait panel closes, and
                    // both NoDetail flags are set to match.
                    Show_Allotropic_state.SetActive(true);
                    Show_Allotropic_state.GetComponent<Show_Detail>().NoDetail = false;
                    ShowAllotropic_Vertical.SetActive(false);
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().NoDetail = true;
                    // SecondaryInterface_Has_Open is set on the shared User component.
                    User_obj.GetComponent<User>().SecondaryInterface_Has_Open = true;
                    float PosX = 0;
                    float PosY = 800;
                    float Posz = 0;
                    Vector3 Posdetail = new Vector3(PosX, PosY, Posz);
                    // The landscape panel's Show_Detail gets the tile's A and Z.
                    Show_Allotropic_state.GetComponent<Show_Detail>().A = A;
                    Show_Allotropic_state.GetComponent<Show_Detail>().Z = Z;

                    // Same collection as the desktop scan: matching indices in table order, N for
                    // all matches and j for Stable_isomer ones, with room for 20.
                    int[] isomer_location = new int[20];
                    int N = 0;
                    int j = 0;
                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                    {
                        if (Creat_Nuclide_Map.AME_Data[i].A == A && Creat_Nuclide_Map.AME_Data[i].Z == Z)
                        {
                            isomer_location[N] = i;
                            N++;
                            if (Creat_Nuclide_Map.AME_Data[i].Stable_isomer == true)
                            {
                                j++;
                            }
                        }
                        // The scan stops at the first larger A, so the table must be ordered by
                        // ascending A.
                        if (Creat_Nuclide_Map.AME_Data[i].A > A) break;
                    }
                    // The Stable_isomer count is stored on the first matching record, which must
                    // exist because slot 0 is read without a check.
                    Creat_Nuclide_Map.AME_Data[isomer_location[0]].isomers_number = j;

                    Text_Name = Detial_Name.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].Name;

                    // The count label shows j − 1 with a floor of 0. Example: j=1 shows 0 and j=4
                    // shows 3.
                    if (j <= 1)
                    {
                        int isomers_number = 0;

                        Text_Name = Isomer_Number.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = isomers_number.ToString();
                    }

                    if (j > 1)
                    {
                        Text_Name = Isomer_Number.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = (j - 1).ToString();
                    }

                    // Z, n and A come from the first matching record.
                    Text_Name = Z_obj.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].Z.ToString();

                    Text_Name = n_obj.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].n.ToString();

                    // The A label is looked up by name next to the Z label and written only when
                    // the object found has a TextMeshProUGUI.
                    Text_Name = Z_obj.transform.parent.Find("A").gameObject.GetComponent<TextMeshProUGUI>();
                    if (Text_Name != null)
                    {
                        Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[0]].A.ToString();
                    }

                    // All rows are hidden before refilling, so none from an earlier nuclide stay
                    // visible.
                    Isomer_Title.SetActive(true);
                    Isomer_Detial.SetActive(false);
                    Isomer_Detial1.SetActive(false);
                    Isomer_Detial2.SetActive(false);
                    Isomer_Detial3.SetActive(false);
                    Isomer_Detial4.SetActive(false);
                    Isomer_Detial5.SetActive(false);
                    Isomer_Detial6.SetActive(false);
                    // One row per match, up to seven; record i goes into row i.
                    for (int i = 0; i < N; i++)
                    {
                        bool complete = false;

                        // Row 0: gs for a ground state and no colour, as on desktop.
                        if (i == 0 && complete == false)
                        {
                            Isomer_Detial.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;//传递给下一级菜单
                            int j2 = 0;

                            NoData = true; complete = true;
                            Isomer_Detial.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;

                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // The isomers text is replaced by gs when is_isomers is false.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                            {
                                Text_Name.text = "gs";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Mass: two spaces without mass data.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank without data, then stable overrides.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            // Accepted-character scan; a cell with none of those characters is
                            // blanked.
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Only a stable non-isomer blanks the excitation cell in row 0.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Decay mode and Jpi are copied as stored.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            // Row 0 passes "gs" and 1 to Get_UserInputValue.
                            Get_UserInputValue("gs", 1);
                        }

                        // Row 1 is the only row on this path whose cells get the Stable_isomer
                        // colour: black or dark red.
                        if (i == 1 && complete == false)
                        {
                            Isomer_Detial1.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial1.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial1.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            int j2 = 0;

                            NoData = true; complete = true;
                            Isomer_Detial1.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                            else Text_Name.color = new Color(125f / 255f, 0f, 0f);

                            // No gs substitution in row 1.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;

                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                            else Text_Name.color = new Color(125f / 255f, 0f, 0f);
                            // Mass: blank without data, in the row colour.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                            else Text_Name.color = new Color(125f / 255f, 0f, 0f);
                            // Half-life: stable overrides a blank.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                            else Text_Name.color = new Color(125f / 255f, 0f, 0f);
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            // Same accepted-character scan; "-" alone is kept.
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Only a stable non-isomer blanks this cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                            else Text_Name.color = new Color(125f / 255f, 0f, 0f);
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial1.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Stable_isomer) Text_Name.color = Color.black;
                            else Text_Name.color = new Color(125f / 255f, 0f, 0f);
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            // Row 1 passes its isomers text and 2.
                            Get_UserInputValue(Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers, 2);
                        }

                        // From row 2 on, this path sets no cell colours, so rows 2 to 6 keep
                        // whatever colour their cells already had.
                        if (i == 2 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial2.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial2.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial2.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial2.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Label is the isomers text as stored.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Any stable record blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial2.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            // Row 2 passes its isomers text and 3, the last such call on this
                            // path.
                            Get_UserInputValue(Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers, 3);
                        }

                        // Row 3: no colour and no Get_UserInputValue call; otherwise the same as
                        // row 2.
                        if (i == 3 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial3.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial3.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial3.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial3.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Label is the isomers text.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial3.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Row 4 follows row 3.
                        if (i == 4 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial4.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial4.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial4.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial4.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial4.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Row 5 follows row 3.
                        if (i == 5 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial5.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial5.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial5.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial5.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial5.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Row 6, the last row; matches beyond the seventh are not shown.
                        if (i == 6 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial6.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial6.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial6.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial6.SetActive(true);

                            GameObject ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial6.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }
                    }
                    // The row parent is reset to scale 1, then enlarged when the match count is
                    // small.
                    Isomer_Detial.transform.parent.transform.localScale = new Vector3(1, 1, 1);
                    // Example: N=5 gives 1.3 and N=6 keeps 1.
                    if (N <= 5) Isomer_Detial.transform.parent.transform.localScale = new Vector3(1.3f, 1.3f, 1);
                }
                ///移动端手机（竖版）
                if (Screen.width < Screen.height && User_obj.GetComponent<User>().Preventing_accidental_contact == false && ShowAllotropic_Vertical.GetComponent<Show_Detail>().NoDetail == true)
                {
                    // Portrait mobile (width < height) opens the portrait panel only while
                    // Preventing_accidental_contact is off and that panel reports NoDetail, and it
                    // closes the landscape panel.
                    ShowAllotropic_Vertical.SetActive(true);
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().NoDetail = false;
                    Show_Allotropic_state.SetActive(false);
                    Show_Allotropic_state.GetComponent<Show_Detail>().NoDetail = true;
                    // SecondaryInterface_Has_Open is set here as well.
                    User_obj.GetComponent<User>().SecondaryInterface_Has_Open = true;
                    // The portrait panel's Show_Detail gets the tile's A and Z.
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().A = A;
                    ShowAllotropic_Vertical.GetComponent<Show_Detail>().Z = Z;

                    int[] isomer_location = new int[20];
                    int N = 0;
                    // ThisNuclide is declared before the loop so the S and Q labels after the loop
                    // can reuse it.
                    GameObject ThisNuclide;
                    // Ascending-A scan without a Stable_isomer count; N is the only tally.
                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                    {
                        if (Creat_Nuclide_Map.AME_Data[i].A == A && Creat_Nuclide_Map.AME_Data[i].Z == Z)
                        {
                            isomer_location[N] = i;
                            N++;
                        }
                        // The scan stops at the first larger A.
                        if (Creat_Nuclide_Map.AME_Data[i].A > A) break;
                    }
                    // Here isomers_number on the first matching record is set to N, overwriting
                    // any Stable_isomer count a landscape fill stored there.
                    Creat_Nuclide_Map.AME_Data[isomer_location[0]].isomers_number = N;

                    Text_Name = Detial_Name_Vertical.transform.GetComponent<TextMeshProUGUI>();
                    // This name label puts A and a space in front of Name. Example: A=12 shows "12
                    // " followed by the record's Name.
                    Text_Name.text = A.ToString() + " "+Creat_Nuclide_Map.AME_Data[isomer_location[0]].Name;
                    
                    // Count label: 0 when N is 0 or 1, otherwise N. Example: N=2 shows 2.
                    if (N <= 1)
                    {
                        int isomers_number = 0;

                        Text_Name = Isomer_Number_Vertical.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = isomers_number.ToString();
                    }

                    if (N > 1)
                    {
                        Text_Name = Isomer_Number_Vertical.transform.GetComponent<TextMeshProUGUI>();
                        Text_Name.text = (N).ToString();
                    }

                    // Z label with its z= prefix, from the first matching record.
                    Text_Name = Z2_obj.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text = "z= " + Creat_Nuclide_Map.AME_Data[isomer_location[0]].Z.ToString();

                    // n label with its n= prefix.
                    Text_Name = n2_obj.transform.GetComponent<TextMeshProUGUI>();
                    Text_Name.text = "n= " + Creat_Nuclide_Map.AME_Data[isomer_location[0]].n.ToString();

                    // All portrait rows are hidden, then one is re-shown per match.
                    Isomer_Title_Vertical.SetActive(true);
                    Isomer_Detial_0_Vertical.SetActive(false);
                    Isomer_Detial_1_Vertical.SetActive(false);
                    Isomer_Detial_2_Vertical.SetActive(false);
                    Isomer_Detial_3_Vertical.SetActive(false);
                    Isomer_Detial_4_Vertical.SetActive(false);
                    Isomer_Detial_5_Vertical.SetActive(false);
                    Isomer_Detial_6_Vertical.SetActive(false);

                    // One pass per match; record i fills portrait row i, up to row 6.
                    for (int i = 0; i < N; i++)
                    {
                        bool complete = false;

                        if (i == 0 && complete == false)
                        {
                            // Row 0 is activated before its fields are set.
                            Isomer_Detial_0_Vertical.SetActive(true);
                            Isomer_Detial_0_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_0_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_0_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            int j2 = 0;

                            NoData = true; complete = true;

                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;

                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // gs replaces the label for a record whose is_isomers is false.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                            {
                                Text_Name.text = "gs";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Mass: two spaces without mass data.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank without data, then stable overrides.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            // Accepted-character scan; for example "~" alone is blanked.
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";
                            // Only a stable non-isomer blanks the excitation cell here.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Decay mode and Jpi are copied as stored, with no colour.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_0_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            // Portrait row 0 passes "gs" and 1 to Get_UserInputValue, matching
                            // landscape row 0.
                            Get_UserInputValue("gs", 1);
                        }

                        // Portrait row 1: activated first, no colour, no gs substitution.
                        if (i == 1 && complete == false)
                        {
                            Isomer_Detial_1_Vertical.SetActive(true);
                            Isomer_Detial_1_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_1_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_1_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            int j2 = 0;

                            NoData = true; complete = true;

                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();

                            // Label is the isomers text as stored.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";
                            // Row 1 keeps the stable-and-not-isomer rule for blanking the
                            // excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true && Creat_Nuclide_Map.AME_Data[isomer_location[i]].is_isomers == false)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;

                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_1_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            // Row 1 passes its isomers text and 2.
                            Get_UserInputValue(Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers, 2);
                        }

                        // Portrait row 2: any stable record blanks its excitation cell.
                        if (i == 2 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_2_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_2_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_2_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_2_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Label is the isomers text.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell, isomer or not.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_2_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                            // Row 2 passes its isomers text and 3; portrait rows 3 to 6 make no
                            // call.
                            Get_UserInputValue(Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers, 3);
                        }

                        // Portrait row 3 follows portrait row 2, without the Get_UserInputValue
                        // call.
                        if (i == 3 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_3_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_3_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_3_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_3_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Label is the isomers text.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_3_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 4 follows portrait row 3.
                        if (i == 4 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_4_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_4_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_4_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_4_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_4_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 5 follows portrait row 3.
                        if (i == 5 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_5_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_5_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_5_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_5_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_5_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }

                        // Portrait row 6 is the last; further matches get no row.
                        if (i == 6 && complete == false)
                        {
                            int j2 = 0;

                            Isomer_Detial_6_Vertical.GetComponent<Show_MoreInformation>().AME_Location = isomer_location[i];
                            Isomer_Detial_6_Vertical.GetComponent<Show_MoreInformation>().A = Creat_Nuclide_Map.AME_Data[isomer_location[i]].A;
                            Isomer_Detial_6_Vertical.GetComponent<Show_MoreInformation>().Z = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Z;
                            NoData = true; complete = true;
                            Isomer_Detial_6_Vertical.SetActive(true);

                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].isomers;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Mass_dMass;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_Mass_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            // Half-life: blank, then stable.
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].HalfT_dT;
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].Has_HalfT_Data == false)
                            {
                                Text_Name.text = "  ";
                            }
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true)
                            {
                                Text_Name.text = "stable";

                            }
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx;
                            char[] sprit = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Ex_dEx.ToCharArray();
                            NoData = true;
                            for (int k = 0; k < sprit.Length; k++)
                            {
                                if (sprit[k] == '0' || sprit[k] == '1' || sprit[k] == '2' || sprit[k] == '3' || sprit[k] == '4' || sprit[k] == '5' || sprit[k] == '6' || sprit[k] == '7' || sprit[k] == '8' || sprit[k] == '9'
                            || sprit[k] == '.' || sprit[k] == '#' || sprit[k] == 's' || sprit[k] == 't' || sprit[k] == 'b' || sprit[k] == 'l' || sprit[k] == 'p' || sprit[k] == 'u' || sprit[k] == 'n' || sprit[k] == 't'
                            || sprit[k] == '>' || sprit[k] == '<' || sprit[k] == '+' || sprit[k] == '-') NoData = false;
                            }

                            if (NoData) Text_Name.text = "  ";

                            // Stable blanks the excitation cell.
                            if (Creat_Nuclide_Map.AME_Data[isomer_location[i]].stable == true )
                                Text_Name.text = "  ";
                            j2 = j2 + 1;



                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].DecayMode;
                            j2 = j2 + 1;


                            ThisNuclide = Isomer_Detial_6_Vertical.transform.GetChild(j2).gameObject;
                            Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                            Text_Name.text = Creat_Nuclide_Map.AME_Data[isomer_location[i]].Jpi;
                        }
                    }
                    //相邻同位素及角标
                    int AME_Location2 = -1, AME_Location3 = -1;
                    bool Has_Q_Beta = false, Has_Q_2Beta = false;
                    // Neighbour search against the record at AME_Location: ground states with the
                    // same A, Z−1 with Q_Beta data and Z−2 with Q_2Beta data. Example: for A=22,
                    // Z=11 it looks for A=22, Z=10 and A=22, Z=9.
                    for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                    {
                        // Isomer records are skipped, so neighbours are always ground states.
                        if (Creat_Nuclide_Map.AME_Data[i].is_isomers == false)
                        {
                            if (Creat_Nuclide_Map.AME_Data[AME_Location].A == Creat_Nuclide_Map.AME_Data[i].A)
                            {
                                // Without Has_Q_BetaData the Z−1 record is not taken, and Q(β+)
                                // falls back to unknown.
                                if (Creat_Nuclide_Map.AME_Data[AME_Location].Z - 1 == Creat_Nuclide_Map.AME_Data[i].Z && Creat_Nuclide_Map.AME_Data[i].Has_Q_BetaData)

                                {
                                    AME_Location2 = i;
                                    Has_Q_Beta = true;//使用该变量进入Q_Beta角标代码块
                                }
                                // The Z−2 record needs Has_Q_2BetaData or Q(2β+) shows unknown.
                                if (Creat_Nuclide_Map.AME_Data[AME_Location].Z - 2 == Creat_Nuclide_Map.AME_Data[i].Z && Creat_Nuclide_Map.AME_Data[i].Has_Q_2BetaData)
                                {
                                    AME_Location3 = i;
                                    Has_Q_2Beta = true;
                                }

                            }
                            // Exit once both neighbours are found; with either one missing, the
                            // loop runs to Data_Number with no stop at a larger A.
                            if (Has_Q_Beta & Has_Q_2Beta) break;
                        }
                    }
                    // 下面是角标锚点注色，Cloudxxx是云计算的数据
                    ThisNuclide = SPE_n_Vertical;
                    // S(n) label: name=value in green when Cloud_Sn is set, dark red when it is
                    // not, and unknown in black without Sn data. Every label below follows this
                    // three-way pattern.
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SnData)
                    {
                        Text_Name.text = "S(n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sn;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sn) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sn == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SnData == false)
                    {
                        Text_Name.text = "S(n)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_p_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // S(p) from Sp with Cloud_Sp.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SpData)
                    {
                        Text_Name.text = "S(p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Sp;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sp) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Sp == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_SpData == false)
                    {
                        Text_Name.text = "S(p)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_a_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(α) from Q_alpha with Cloud__Q_alpha.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_alphaData)
                    {
                        Text_Name.text = "Q(α)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_alpha;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud__Q_alpha) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud__Q_alpha == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_alphaData == false)
                    {
                        Text_Name.text = "Q(α)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_e_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(β-) from this record's own Q_Beta.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_BetaData)
                    {
                        Text_Name.text = "Q(β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_BetaData == false)
                    {
                        Text_Name.text = "Q(β-)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_B_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Entered only when a Z−1 ground state with Q_Beta data was found;
                    // AME_Location2 then holds its index.
                    if (Has_Q_Beta)
                    {
                        // The Z - 1 neighbour's Q_Beta string is copied to a char array, and its
                        // sign is flipped in place, with one spare place at the end for an added '-'.
                        char[] spritQbeta = (Creat_Nuclide_Map.AME_Data[AME_Location2].Q_Beta + " ").ToCharArray();

                        // isWideScreen starts true, is cleared at the first '-', and then selects
                        // both the rewrite below and the colour. Example: "-1.5" padded to "-1.5 "
                        // loses its '-' in the left shift, giving "1.5  ".
                        isWideScreen = true;
                        for (int k = 0; k < spritQbeta.Length; k++)
                        {
                            if (spritQbeta[k] == '-')
                            {
                                isWideScreen = false;
                                // Each character after the '-' moves one place left; the spare end
                                // slot keeps its space, which TrimEnd later drops.
                                for (int l = k + 1; l < spritQbeta.Length; l++)
                                {
                                    spritQbeta[l - 1] = spritQbeta[l];
                                }
                                break;
                            }
                        }
                        // With no '-', the text gains one in front. Example: "2.3 " shifts right
                        // to "22.3" and the '-' at index 0 gives "-2.3"; the padding space is what
                        // is pushed out.
                        if (isWideScreen == true)
                        {
                            for (int l = spritQbeta.Length - 1; l > 0; l--)
                            {
                                spritQbeta[l] = spritQbeta[l - 1];
                            }
                            spritQbeta[0] = '-';
                        }

                        // TrimEnd drops the trailing spaces left by the padding and the left
                        // shift, along with any trailing white space in the source text.
                        string String_Beta = new string(spritQbeta).TrimEnd();

                        // Example results: a neighbour Q_Beta of "-1.5" shows Q(β+)=1.5, and "2.3"
                        // shows Q(β+)=-2.3.
                        Text_Name.text = "Q(β+)=" + String_Beta;

                        // Green when a '-' was removed, dark red when one was added; no Cloud_
                        // flag is read for this label.
                        if (isWideScreen == false) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (isWideScreen == true) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Has_Q_Beta == false)
                    {
                        Text_Name.text = "Q(β+)= unknown";
                        Text_Name.color = Color.black;
                    }



                    ThisNuclide = SPE_Ep_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(Ep) from Q_Ep with Cloud_Q_Ep.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_EpData)
                    {
                        Text_Name.text = "Q(Ep)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Ep;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Ep) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Ep == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_EpData == false)
                    {
                        Text_Name.text = "Q(Ep)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_en_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(β-,n) from Q_Beta_n with Cloud_Q_Beta_n.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_Beta_nData)
                    {
                        Text_Name.text = "Q(β-,n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_Beta_n;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta_n) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_Beta_n == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_Beta_nData == false)
                    {
                        Text_Name.text = "Q(β-,n)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2n_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // S(2n) from S2n with Cloud_S2n.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2nData)
                    {
                        Text_Name.text = "S(2n)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2n;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2n) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2n == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2nData == false)
                    {
                        Text_Name.text = "Q(2n)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2p_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // S(2p) from S2p with Cloud_S2p.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2pData)
                    {
                        Text_Name.text = "S(2p)=" + Creat_Nuclide_Map.AME_Data[AME_Location].S2p;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2p) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_S2p == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_S2pData == false)
                    {
                        Text_Name.text = "Q(2p)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2e_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Q(2β-) from this record's own Q_2Beta.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_2BetaData)
                    {
                        Text_Name.text = "Q(2β-)=" + Creat_Nuclide_Map.AME_Data[AME_Location].Q_2Beta;
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_2Beta) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (Creat_Nuclide_Map.AME_Data[AME_Location].Cloud_Q_2Beta == false) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Q_2BetaData == false)
                    {
                        Text_Name.text = "Q(2β-)= unknown";
                        Text_Name.color = Color.black;
                    }

                    ThisNuclide = SPE_2B_Vertical;
                    Text_Name = ThisNuclide.transform.GetComponent<TextMeshProUGUI>();
                    // Entered only when a Z−2 ground state with Q_2Beta data was found;
                    // AME_Location3 holds its index.
                    if (Has_Q_2Beta)
                    {
                        // The same padded sign flip, applied to the Z−2 neighbour's Q_2Beta text.
                        char[] spritQ2beta = (Creat_Nuclide_Map.AME_Data[AME_Location3].Q_2Beta + " ").ToCharArray();

                        // Example: "-0.8 " becomes "0.8" in green; "4.1 " becomes "-4.1" in dark
                        // red.
                        isWideScreen = true;
                        for (int k = 0; k < spritQ2beta.Length; k++)
                        {
                            if (spritQ2beta[k] == '-')
                            {
                                
                                isWideScreen = false;
                                for (int l = k + 1; l < spritQ2beta.Length; l++)
                                {
                                    spritQ2beta[l - 1] = spritQ2beta[l];
                                }
                                break;
                            }
                        }
                        if (isWideScreen == true)
                        {
                            for (int l = spritQ2beta.Length - 1; l > 0; l--)
                            {
                                spritQ2beta[l] = spritQ2beta[l - 1];
                            }
                            spritQ2beta[0] = '-';
                        }

                        // Trailing padding is removed before display.
                        string StringQ2Beta = new string(spritQ2beta).TrimEnd();

                        Text_Name.text = ("Q(2β+)=" + StringQ2Beta);
                        if (isWideScreen == false) Text_Name.color = new Color(0f, 100f / 255f, 0f);
                        if (isWideScreen == true) Text_Name.color = new Color(125f / 255f, 0f, 0f);
                    }
                    // Without a qualifying Z−2 neighbour, the label shows unknown in black.
                    if (Has_Q_2Beta == false)
                    {
                        Text_Name.text = "Q(2β+)= unknown";
                        Text_Name.color = Color.black;
                    }
                }
            }//end of 移动端鼠标点击
        }
        // Zoom-in stage: it runs for a left click while the parent's Zoom reports NoText and
        // UnPointer_Mode is off. It checks neither Select_Mode nor the Renderer, and it reads the
        // parent's Zoom directly rather than cachedZoom, while scale is read and written on
        // NucileMap's Zoom.
        if (transform.parent.GetComponent<Zoom>().NoText == true && User.UnPointer_Mode == false && eventData.button == PointerEventData.InputButton.Left)
        {
            // isotope_Distance is A − Z, which sets the tile's x offset; Z sets its y offset.
            int isotope_Distance = A - Z;
            // These start from the camera's world offset from the map in x and y.
            float Distance_Nu_x = MainCamera.transform.position.x - NucileMap.transform.position.x;
            float Distance_Nu_y = MainCamera.transform.position.y - NucileMap.transform.position.y;
            // After these two lines, the subtraction below leaves the camera at the map position
            // plus ((A − Z) − 20, Z − 10) × scale in x and y. Example: A=12, Z=6 at scale 0.5 puts
            // the camera at map + (−7, −2).
            Distance_Nu_x = Distance_Nu_x + (20 - isotope_Distance) * NucileMap.transform.GetComponent<Zoom>().scale;
            Distance_Nu_y = Distance_Nu_y + (10 - Z) * NucileMap.transform.GetComponent<Zoom>().scale;

            // z is kept, so only x and y move in this step.
            MainCamera.transform.position = new Vector3(MainCamera.transform.position.x - Distance_Nu_x, MainCamera.transform.position.y - Distance_Nu_y, MainCamera.transform.position.z);
            // The old scale is saved before it is overwritten, because the camera rescale below
            // needs the ratio new/old; it must not be zero.
            float time_adjustment = NucileMap.GetComponent<Zoom>().scale;
            float NU_new_scale = 1.5f;
            // The new scale, fixed at 1.5, is written to Zoom.scale here and to the map's
            // localScale on all three axes just below.
            NucileMap.GetComponent<Zoom>().scale = NU_new_scale;
            // With the scale fixed at 1.5 this test always passes, so zooming in always turns text
            // display back on.
            if (NU_new_scale > 0.95) NucileMap.GetComponent<Zoom>().NoText = false;
            NucileMap.transform.localScale = new Vector3(NU_new_scale, NU_new_scale, NU_new_scale);
            // The camera's local offset from the map, z included, is multiplied by new/old scale.
            // When camera and map share a parent and the map scales about its own position, the
            // camera stays over the same map point. Example: old scale 0.5 gives ratio 3, turning
            // an offset of (−7, −2, −10) into (−21, −6, −30).
            float Camera_new_local_x = (MainCamera.transform.localPosition.x - NucileMap.transform.localPosition.x) * (NU_new_scale / time_adjustment);
            float Camera_new_local_y = (MainCamera.transform.localPosition.y - NucileMap.transform.localPosition.y) * (NU_new_scale / time_adjustment);
            float Camera_new_local_z = (MainCamera.transform.localPosition.z - NucileMap.transform.localPosition.z) * (NU_new_scale / time_adjustment);
            Vector3 Camera_new_local = new Vector3(NucileMap.transform.localPosition.x + Camera_new_local_x, NucileMap.transform.localPosition.y + Camera_new_local_y, NucileMap.transform.localPosition.z + Camera_new_local_z);
            // Only the camera is moved; NucileMap's position is left unchanged.
            MainCamera.transform.localPosition = Camera_new_local;

        }

        // Has_MouseBusyDown lets only one selection branch run per click. Without it, the second
        // test would see the Be_Selected just set by the first and undo the selection at once.
        bool Has_MouseBusyDown = false;
        ///选择框
        if (User.Select_Mode == true && Be_Selected == false && !Has_MouseBusyDown)
        {
            // The tile's current z is saved in Location_SelectOld so that deselecting can restore
            // it.
            Location_SelectOld = transform.position.z;
            // x and y are kept and z becomes 0.1 less than SelectShadow's z. Example: SelectShadow
            // at z=5 puts the tile at z=4.9.
            Vector3 SelectALocation = new Vector3(transform.position.x, transform.position.y, SelectShadow.transform.position.z - 0.1f);
            transform.position = SelectALocation;
            // Be_Selected holds the toggle state on the tile itself, so each tile toggles
            // independently of the others.
            Be_Selected = true;
            Has_MouseBusyDown = true;
        }
        if (User.Select_Mode == true && Be_Selected == true && !Has_MouseBusyDown)
        {
            // Deselecting restores the saved z. Location_SelectOld is written only on selection,
            // so it holds the depth from this tile's most recent selection.
            Vector3 SelectALocation = new Vector3(transform.position.x, transform.position.y, Location_SelectOld);
            transform.position = SelectALocation;
            Be_Selected = false;
            Has_MouseBusyDown = true;
        }
    }
}
