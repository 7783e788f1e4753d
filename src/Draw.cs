/*
 * Plots one chosen quantity for the nuclides selected on a nuclide map, as chains of points with
 * error bars inside a UI panel. Enter_Leave_SelectMode turns User.Select_Mode and the selection
 * shadow on or off. Open_DrawPanel reads each selected Show_Name cell under NucleusMap, groups the
 * cells into chains by A, Z or neutron count according to X_Dp, caches the derived δVpn and Δ3n
 * values on Creat_Nuclide_Map.AME_Data, and gathers x, value, error, colour codes and data bounds
 * into local arrays. If the panel is closed and select mode is on, it then writes the axis titles
 * and tick labels and creates points, bars and connecting lines under Panel-Draw. Close_DrawPanel
 * destroys those objects and resets the static Nucleus record, so it must run before a rebuild, as
 * ShowUserSetValue does.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System;

/// <summary>
/// A MonoBehaviour that finds its parts by name under its own transform. The child Draw-Tool is
/// shown or hidden as the tool opens and closes. The child Panel-Draw keeps its first two children,
/// and everything after them is drawn output. X_Value and Y_Value must hold children named X-0 to
/// X-4 and Y-0 to Y-4 as their first five children, because tick clones are appended after them and
/// cleared from index 5 on. If any of these names is changed in the scene, Find returns null and
/// the method that uses it throws.
/// </summary>
public class Draw : MonoBehaviour
{

    /// <summary>
    /// True while the Draw-Tool child is shown. Opeen_Close_DrawTool reads it to decide which way
    /// to toggle, and it is the only method here that writes it. If it is set from outside without
    /// also changing Draw-Tool's active state, the next toggle sets the state Draw-Tool already
    /// has, and a second call is needed to change what is on screen.
    /// </summary>
    public bool DrawTool_Open;
    public GameObject User_obj;
    /// <summary>
    /// Parent of the map cells. Every pass in Open_DrawPanel walks its children in order and uses
    /// only those that have a Show_Name component with Be_Selected true. AME_Location on that
    /// component is the index into Creat_Nuclide_Map.AME_Data. Child order therefore decides chain
    /// order, slot order inside a chain and which nuclides count toward the 200 cap.
    /// Open_Close_Shadow also reads this object's position and the z of its child 0, so the map
    /// needs at least one child before the shadow is shown.
    /// </summary>
    public GameObject NucleusMap;
    /// <summary>
    /// Overlay shown while select mode is on. Opeen_Close_DrawTool hides it directly, and
    /// Open_Close_Shadow toggles it. Enter_Leave_SelectMode flips User.Select_Mode in the same call
    /// as the toggle. The two therefore stay in step as long as they start in the same state, and
    /// closing the tool sets both off together.
    /// </summary>
    public GameObject SelectShadow;
    /// <summary>
    /// Shared across instances. It holds the AME_Data indices of the nuclides counted for drawing,
    /// and its size matches the cap of 200 used in every pass. Unused entries are -1 after
    /// clear_Nucleus.
    /// </summary>
    public static int[] Nucleus = new int[200];  
    /// <summary>
    /// X axis choice, read by index. 0 plots against A in one chain. 1 groups by Z and plots
    /// against n. 2 groups by A − Z and plots against Z. Grouping, the measured and user placing
    /// passes and the x title each branch on this same value, so a new option needs a branch in
    /// each of them, or its nuclides are counted but never placed.
    /// </summary>
    public TMP_Dropdown X_Dp;
    /// <summary>
    /// Y quantity, read by index in the order the title code uses. Indices 0 to 3 are parsed from
    /// strings on the AME_Data record. Indices 4 and 5 come from values that Open_DrawPanel
    /// computes and caches on the record before placing. The value is read many times within one
    /// call, so a dropdown change takes effect only at the next Open_DrawPanel.
    /// </summary>
    public TMP_Dropdown Y_Dp;
    /// <summary>
    /// Set to A, N or Z each time the panel is built, naming the value written into A_XYZ for the
    /// chosen X mode rather than the key that forms the chains.
    /// </summary>
    public TextMeshProUGUI X_title;
    /// <summary>
    /// Set to the quantity name with MeV each time the panel is built. The rescale step may switch
    /// it to keV when the y spread is under 2. Its final text therefore names the unit of the
    /// plotted values, the tick labels and the user value labels.
    /// </summary>
    public TextMeshProUGUI Y_title;
    /// <summary>
    /// The four frame lines define the plot area. Their x and y positions give the frame's width,
    /// height and centre, and points are mapped into 98% of that size around the centre. Only their
    /// world positions are read, so moving the lines in the scene moves and resizes the plot
    /// without any code change. The tick anchors under X_Value and Y_Value are positioned
    /// separately.
    /// </summary>
    public GameObject Up_Line;
    public GameObject Down_Line;
    public GameObject Left_Line;
    public GameObject Right_Line;
    /// <summary>
    /// Point templates cloned for each drawn slot: A_Point_0 for colour code 1 and A_Point_1 for
    /// colour code 2. Each template needs an Image component and a first child with a
    /// TextMeshProUGUI. The user chain pass recolours that Image and may show that child as the
    /// value label.
    /// </summary>
    public GameObject A_Point_0, A_Point_1, A_Point_2;
    /// <summary>
    /// Template for every thin bar: error bars, their caps and the segments joining points. It
    /// needs an Image whose rectTransform sizeDelta sets the bar's length and thickness. It also
    /// needs a first child with a TextMeshProUGUI, which carries the chain label on the segment
    /// that ends at slot 1.
    /// </summary>
    public GameObject linePrefab;
    /// <summary>
    /// Holds the y tick labels. Y-0 marks the bottom position and Y-4 the top, and Y-1 is the
    /// template whose style the clones copy. Clones are added as further children and cleared from
    /// index 5 on at each build.
    /// </summary>
    public GameObject Y_Value; 
    /// <summary>
    /// Holds the x tick labels. X-0 marks the left end and X-4 the right end. The ticks are clones
    /// of X-0 added after the five anchors.
    /// </summary>
    public GameObject X_Value;
    /// <summary>
    /// Number of counted entries for the current opening: one per selected nuclide, plus one more
    /// per selected nuclide that has user values, up to the &lt; 200 tests. Open_DrawPanel resets
    /// and rebuilds it. It serves as the write index into Nucleus, as the cap every pass checks,
    /// and, through the &gt; 1 test, as the gate for placing any point.
    /// </summary>
    public int Draw_NucleusNumber;
    /// <summary>
    /// When true, points in user chains show their value and error as a label. Measured points
    /// never show one. ShowUserSetValue flips the flag and rebuilds the panel, so the change is
    /// visible at once whenever a panel can be built.
    /// </summary>
    public bool Show_PointValue; 
    /// <summary>
    /// Toggles the draw tool. Closing it also leaves select mode and hides both the shadow and the
    /// panel.
    /// </summary>
    public void Opeen_Close_DrawTool()
    {
        bool e = false;

        // e stops the second test from reopening, within the same call, what the first one just
        // closed, or the reverse.
        if (e == false && DrawTool_Open == false)
        {
            // The child is looked up by name on each call, and the state change and the flag
            // change are made together so they cannot drift apart within this method.
            transform.Find("Draw-Tool").gameObject.SetActive(true);
            DrawTool_Open = true;
            e = true;
        }
        if (e == false && DrawTool_Open == true)
        {
            // Closing the tool also turns select mode off, so Open_DrawPanel will not build a
            // panel until select mode is entered again.
            transform.Find("Draw-Tool").gameObject.SetActive(false);
            User.Select_Mode = false;
            SelectShadow.SetActive(false);
            // Only the Panel-Draw object is hidden. Its drawn children stay under it, and
            // DrawPanel_Open keeps its value. While that flag is still true, a later
            // Open_DrawPanel builds nothing until Close_DrawPanel or Enter_Leave_SelectMode clears
            // it.
            transform.Find("Panel-Draw").gameObject.SetActive(false);
            DrawTool_Open = false;
            e = true;
        }
    }

    /// <summary>
    /// Unity calls Start once for this object, before its first frame update. Anything that shows
    /// the tool earlier in the same frame is undone here.
    /// </summary>
    void Start()
    {
        // The tool starts hidden, which matches the default DrawTool_Open of false.
        transform.Find("Draw-Tool").gameObject.SetActive(false);
    }
    /// <summary>
    /// Guard for the build step of Open_DrawPanel. It is set at the end of a successful build and
    /// cleared by Close_DrawPanel and Enter_Leave_SelectMode. Repeated Open_DrawPanel calls
    /// therefore do not stack a second set of points on the first.
    /// </summary>
    public bool DrawPanel_Open;
    /// <summary>
    /// Tears down what Open_DrawPanel built. ShowUserSetValue and Enter_Leave_SelectMode call it
    /// before a rebuild or a mode change. The tick label clones under X_Value and Y_Value are not
    /// removed here, because the next build clears them itself before adding new ones.
    /// </summary>
    public void Close_DrawPanel()
    {
        // Hides the panel only if it was marked open. Old points are destroyed and the counters
        // reset either way.
        if (DrawPanel_Open) 
        {
            transform.Find("Panel-Draw").gameObject.SetActive(false);
            DrawPanel_Open = false;
        }
        // Children 0 and 1 of Panel-Draw are kept. Everything from index 2 on is a point or line
        // made by Open_DrawPanel. Destroy is deferred until the end of the frame, so the indices
        // stay valid while looping.
        if (transform.Find("Panel-Draw").childCount > 1) 
        {
            for (int i = 2; i < transform.Find("Panel-Draw").childCount; i++)
            {
                Destroy(transform.Find("Panel-Draw").GetChild(i).gameObject);
            }
        }
        // Resets the drawn list and the counter, so the next opening starts from an empty
        // selection record.
        clear_Nucleus();
        Draw_NucleusNumber = 0;
    }
    /// <summary>
    /// Rebuilds the plot data from scratch on every call. The local arrays carry nothing over
    /// between calls, while the derived δVpn and Δ3n values persist on the AME_Data records. Chain
    /// rows 0 to p − 1 hold measured values and rows p to p + Nuclide_Number − 1 hold user values,
    /// and each chain keeps its own slot counter in column 0 of NumbersPer_value. Points, bars and
    /// tick labels are created only in the final block, which needs the panel closed and select
    /// mode on.
    /// </summary>
    public void Open_DrawPanel()
    {
        // Must run before any HasUser_Value or *_User field is read in the passes below.
        Creat_Nuclide_Map.Get_UserInputValue();
        // Layout is [chain, slot, component], with up to 30 chains of 200 slots. A_XYZ holds x in
        // component 0. B_XY holds the value in component 0 and its error in component 1.
        float [,,]A_XYZ = new float[30,200,2];  
        float [,,]B_XY = new float[30,200,2];
        // Colour code per slot: 0 means no data and the slot is not drawn, 1 means a plain point
        // (A_Point_0), and 2 means an extrapolated point (A_Point_1).
        int [,]ShowPointColor = new int[30,200];
        for (int i = 0; i < 30; i++)
        {
            for (int j = 0; j < 200; j++)
            {
                ShowPointColor[i,j] = 0;
            }
        }
        // Despite the names, max_x and max_y collect the smallest x and y (y taken as value minus
        // error), while max_X and max_Y collect the largest. Seeding them at ±1e5 lets the first
        // point replace both bounds.
        float max_x = 1e5f;
        float max_X = -1e5f;
        // Data centres used when placing points. mid_x is derived from the x bounds once the panel
        // is being built. mid_y is set only after the y bottom has been snapped.
        float mid_x = 0;
        float max_y = 1e5f;
        float max_Y = -1e5f;
        float mid_y = 0;
        // Column 0 is the number of slots used in a chain, and column 1 is the Z or N that keys
        // it. Keys start at -1 so that they cannot match a real Z or N.
        int[,] NumbersPer_value = new int[30, 2]; 
        for (int i = 0; i < 20; i++) 
        {
            NumbersPer_value[i, 0] = 0;
            NumbersPer_value[i, 1] = -1;
        }
        // Number of measured chains. In A mode it becomes 1 at the first selected nuclide. In Z
        // and N modes it grows by one for each new key. Example: selected cells with Z 20, 20 and
        // 22 in map order give keys 20 and 22, so p = 2 while the counter reaches 3. With nothing
        // selected, p stays 0 and no measured chain is drawn.
        int p = 0;
       
        // Chain labels for Z chains, indexed like NumbersPer_value.
        string[] Name = new string[30];

        // The counter is rebuilt on each opening. Every selected nuclide adds 1, and a nuclide
        // with user values adds 1 more in the second pass.
        Draw_NucleusNumber = 0;
        //group
        for (int t = 0; t < NucleusMap.transform.childCount; t++)
        {
            // Grouping pass. It decides the chains and counts the selected nuclides in map child
            // order. Once Draw_NucleusNumber reaches 200, all later passes skip every nuclide,
            // because each of them tests the same counter without changing it.
            if (NucleusMap.transform.GetChild(t).GetComponent<Show_Name>() != null && NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Be_Selected == true && Draw_NucleusNumber < 200)
            {
                // The map cell's index into AME_Data. Every later pass reads the record through
                // this index, so a cell carrying another record's AME_Location plots that record's
                // values under this cell's grouping.
                int AME_i = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().AME_Location;
                // The write happens before the increment at the end of this block, so Nucleus
                // fills from index 0 upward in map order. The < 200 test keeps the index inside
                // the array.
                Nucleus[Draw_NucleusNumber] = AME_i;
                // Reset for each nuclide. True means its key already has a chain, so no new chain
                // is appended.
                bool GroupHasPoints = false;
                // A mode needs no key search. Every nuclide shares chain 0, and setting p to 1 on
                // each nuclide keeps it at 1.
                if (X_Dp.value == 0) //A
                {
                    // A mode puts every nuclide in one chain.
                    p = 1;
                }
                if (X_Dp.value == 1)       //Z
                {
                    // A linear search over the existing keys, so a Z seen before joins its
                    // existing chain instead of opening a new one.
                    for (int i = 0; i < p; i++)
                    {
                        // The key compared here is Show_Name.Z from the map cell, not AME_Data.Z.
                        // The placing pass matches on AME_Data.Z, so the two must agree for the
                        // nuclide to find its chain later.
                        if (NumbersPer_value[i, 1] == NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Z)
                        {
                            GroupHasPoints = true;
                            break;
                        }
                    }
                    if (GroupHasPoints == false)
                    {
                        // A new chain is appended at index p. Name keeps the name of the first
                        // nuclide met for that Z and is later used as the chain label.
                        NumbersPer_value[p, 1] = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Z;
                        Name[p] = Creat_Nuclide_Map.AME_Data[AME_i].Name;
                        p++;
                    }
                }
                // N mode groups by the neutron count taken from the map cell's A and Z. The search
                // and append mirror the Z branch, but no chain label is stored, because the label
                // is later built from the key itself.
                if (X_Dp.value == 2)        //N
                {
                    // The key is A − Z, the neutron count, despite the variable name. Chains in
                    // this mode are drawn against Z.
                    int Z = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().A - NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Z;
                    for (int i = 0; i < p; i++)
                    {
                        if (NumbersPer_value[i, 1] == Z)
                        {
                            GroupHasPoints = true;
                            break;
                        }
                    }
                    if (GroupHasPoints == false)
                    {
                        NumbersPer_value[p, 1] = Z;
                        p++;
                    }
                }
            
                // Counted in every mode, so the counter and p can differ. In Z mode, three
                // nuclides in two chains give a counter of 3 and p = 2.
                Draw_NucleusNumber++;
            }
        }
        //handle user input
        int Nuclide_Number = 0;
        // A second pass over the same selection. Chains holding user-entered values are appended
        // after the p measured chains, so they never share an index with them.
        for (int t = 0; t < NucleusMap.transform.childCount; t++)
        {
            // The cap now includes the first pass. Example: with 199 selected nuclides the counter
            // enters this pass at 199. The first nuclide with user values raises it to 200, and
            // every later one fails the test.
            if (NucleusMap.transform.GetChild(t).GetComponent<Show_Name>() != null && NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Be_Selected == true && Draw_NucleusNumber < 200)
            {
                int AME_i = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().AME_Location;
                // A nuclide with user values is recorded in Nucleus a second time, after all the
                // measured entries.
                Nucleus[Draw_NucleusNumber] = AME_i;
                // Only nuclides that pass this test advance the counter. The entry just written
                // for a nuclide without user values is therefore overwritten by the next selected
                // one, or stays as a trailing entry just past the counted range.
                if (Creat_Nuclide_Map.AME_Data[AME_i].HasUser_Value)
                {
                    if (X_Dp.value == 0)
                    {
                        // In A mode all user values share one chain, so Nuclide_Number is 1.
                        Nuclide_Number = 1;
                    }
                    bool GroupHasPoints = false;
                    if (X_Dp.value == 1)
                    {
                        // The search starts at p, so a Z that already has a measured chain still
                        // gets its own user chain.
                        for (int i = p; i < p + Nuclide_Number; i++)
                        {
                            // As in the first pass the key is the cell's Z, but only the user
                            // chains from p onward are searched.
                            if (NumbersPer_value[i, 1] == NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Z)
                            {
                                GroupHasPoints = true;
                                break;
                            }
                        }
                        // Example: with p = 2 measured chains, the first new Z with user values
                        // becomes chain 2 and the next new one becomes chain 3. Nuclide_Number
                        // then holds 2, the number of user chains.
                        if (GroupHasPoints == false)
                        {
                            NumbersPer_value[p + Nuclide_Number, 1] = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Z;
                            Name[p + Nuclide_Number] = Creat_Nuclide_Map.AME_Data[AME_i].Name;
                            Nuclide_Number++;
                        }
                    }
                    // Same steps as the Z branch, with the key A − Z. User chains in N mode are
                    // labelled from their key, so Name is not written.
                    if (X_Dp.value == 2)
                    {
                        int Z = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().A - NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Z;
                        for (int i = p; i < p + Nuclide_Number; i++)
                        {
                            if (NumbersPer_value[i, 1] == Z)
                            {
                                GroupHasPoints = true;
                                break;
                            }
                        }
                        if (GroupHasPoints == false)
                        {
                            NumbersPer_value[p + Nuclide_Number, 1] = Z;
                            Nuclide_Number++;
                        }
                    }  
                    // The counter advances only for nuclides with user values. It ends as the
                    // number of selected nuclides plus the number with user values, up to the cap.
                    Draw_NucleusNumber++;
                }  
           }
       }
        // δVpn pass. It fills Vnp_Value and VnpError for every selected nuclide before any point
        // is placed, because the placing passes below only read the cached fields.
        if (Y_Dp.value == 4)
        {
            // Runs before the placing passes whatever X_Dp is, because every mode reads the cached
            // Vnp fields. It uses the same selection and cap test, so a selection that has already
            // reached 200 computes nothing here.
            for (int t = 0; t < NucleusMap.transform.childCount; t++)
            {
                if (NucleusMap.transform.GetChild(t).GetComponent<Show_Name>() != null && NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Be_Selected == true && Draw_NucleusNumber < 200)
                {
                    // n and Z come from the record, not the map cell. Neighbours are matched on
                    // the same two fields of other records, so the whole computation depends only
                    // on AME_Data.
                    int AME_i = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().AME_Location;
                    int N = Creat_Nuclide_Map.AME_Data[AME_i].n;
                    int Z = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                    // The result is cached on the AME_Data record, so each nuclide is computed
                    // once and later openings reuse the value. When a neighbour is missing,
                    // nothing is cached and the search is repeated on the next opening.
                    if (!Creat_Nuclide_Map.AME_Data[AME_i].Has_VnpData)
                    {
                        // Spaces and '#' markers are trimmed so that marked masses still parse. NA
                        // is 0 if parsing fails.
                        bool H = float.TryParse(Creat_Nuclide_Map.AME_Data[AME_i].Mass.Trim(' ', '#'), out float NA);
                        // V and VError stay 0 unless a branch finds all three neighbours. has
                        // records whether one did, and it alone decides whether the record is
                        // updated below.
                        float V = 0.0f;
                        float VError = 0.0f;
                        bool has = false;
                        // Parity comes from Z and A − Z, while neighbours are matched on n and Z.
                        // The three branches cover even-even, odd-odd and odd A, and never more
                        // than one of them applies.
                        if (Creat_Nuclide_Map.AME_Data[AME_i].Z % 2 == 0 && (Creat_Nuclide_Map.AME_Data[AME_i].A - Creat_Nuclide_Map.AME_Data[AME_i].Z) % 2 == 0)
                        {
                            // 1e7 marks a neighbour that has not been found yet. float.TryParse
                            // writes 0 when it fails, so a neighbour whose Mass cannot be parsed
                            // counts as found with mass 0.
                            float n1 = 1.0e7f;
                            float n2 = 1.0e7f;
                            float n3 = 1.0e7f;
                            float n1_error = 0.0f;
                            float n2_error = 0.0f;
                            float n3_error = 0.0f;
                            // Each uncached nuclide scans the records up to Data_Number, so the
                            // cost grows with the number of selected nuclides times the table
                            // size. A later record matching a neighbour already found overwrites
                            // the earlier values, but the scan stops as soon as all three are set.
                            for (int m = 0; m < Creat_Nuclide_Map.Data_Number; m++)
                            {
                                // Records flagged is_isomers are skipped, so neighbours are taken
                                // only from records without that flag.
                                if (!Creat_Nuclide_Map.AME_Data[m].is_isomers)
                                {
                                    // Neighbour one has two fewer neutrons and the same Z. Its
                                    // Mass goes to n1 and its dMass to n1_error.
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 2 && Creat_Nuclide_Map.AME_Data[m].Z == Z)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n1);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n1_error);
                                    }
                                    // Neighbour two has the same n and two fewer protons. Its Mass
                                    // goes to n2 and its dMass to n2_error.
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N && Creat_Nuclide_Map.AME_Data[m].Z == Z - 2)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n2);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n2_error);
                                    }
                                    // Neighbour three has two fewer of each, the corner of the
                                    // square opposite the centre nuclide. It enters the formula
                                    // with a plus sign.
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 2 && Creat_Nuclide_Map.AME_Data[m].Z == Z - 2)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n3);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n3_error);
                                    }
                                }
                                // The test runs after every record, including isomer records, so
                                // the scan stops as soon as all three neighbours are known. If any
                                // neighbour is missing, has stays false and V stays 0.
                                if (n1 < 1.0e7f && n2 < 1.0e7f && n3 < 1.0e7f)
                                {
                                    has = true;
                                    break;
                                }
                            }
                            if (has)
                            {
                                // Even-even case. The neighbours are (Z, N−2), (Z−2, N) and (Z−2,
                                // N−2), with weights +1, −1, −1, +1. The weights sum to zero, so
                                // any part of Mass that is linear in Z and N cancels. Example: NA
                                // = -100, n1 = -90, n2 = -80, n3 = -75 gives 0.25 × (-100 + 90 +
                                // 80 - 75) = -1.25, which is stored as +1.25.
                                V = 0.25f * (NA - n1 - n2 + n3);
                                // The error is the quadrature sum of the three neighbours' dMass.
                                // The centre nuclide's own dMass is not part of it.
                                VError = Mathf.Sqrt(n1_error * n1_error + n2_error * n2_error + n3_error * n3_error);
                                // Writes the error and its three parts to the Unity console each
                                // time an even-even value is computed.
                                Debug.Log(VError.ToString() + " " + n1_error.ToString() + " " + n2_error.ToString() + " " + n3_error.ToString());
                            }
                        }
                        // Odd-odd branch, for Z and A − Z both odd. It looks for three neighbours
                        // one step away in place of two steps.
                        if (Creat_Nuclide_Map.AME_Data[AME_i].Z % 2 == 1 && (Creat_Nuclide_Map.AME_Data[AME_i].A - Creat_Nuclide_Map.AME_Data[AME_i].Z) % 2 == 1)
                        {
                            float n1 = 1.0e7f;
                            float n2 = 1.0e7f;
                            float n3 = 1.0e7f;
                            float n1_error = 0.0f;
                            float n2_error = 0.0f;
                            float n3_error = 0.0f;
                            // Same scan and stop rule as the even-even branch, with offsets of 1.
                            for (int m = 0; m < Creat_Nuclide_Map.Data_Number; m++)
                            {
                                if (!Creat_Nuclide_Map.AME_Data[m].is_isomers)
                                {
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 1 && Creat_Nuclide_Map.AME_Data[m].Z == Z)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n1);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n1_error);
                                    }
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N && Creat_Nuclide_Map.AME_Data[m].Z == Z - 1)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n2);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n2_error);
                                    }
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 1 && Creat_Nuclide_Map.AME_Data[m].Z == Z - 1)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n3);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n3_error);
                                    }
                                }
                                if (n1 < 1.0e7f && n2 < 1.0e7f && n3 < 1.0e7f)
                                {
                                    has = true;
                                    break;
                                }
                            }
                            // Example: NA = -100, n1 = -92, n2 = -95 and n3 = -90 give -100 + 92 +
                            // 95 - 90 = -3, which the sign flip below stores as +3.
                            if (has)
                            {
                                // Odd-odd case. It uses the same double difference one step away:
                                // (Z, N−1), (Z−1, N) and (Z−1, N−1), with no scaling factor.
                                V = NA - n1 - n2 + n3;
                                // Same quadrature sum of the three neighbours' dMass as in the
                                // even-even case, again without the centre nuclide's own error.
                                VError = Mathf.Sqrt(n1_error * n1_error + n2_error * n2_error + n3_error * n3_error);
                            }
                        }
                        // The neighbour offsets are two neutrons and one proton whichever of Z and
                        // n is the odd one, so both kinds of odd-A nuclide use the same three
                        // neighbours.
                        if (Creat_Nuclide_Map.AME_Data[AME_i].A % 2 == 1)
                        {
                            float n1 = 1.0e7f;
                            float n2 = 1.0e7f;
                            float n3 = 1.0e7f;
                            float n1_error = 0.0f;
                            float n2_error = 0.0f;
                            float n3_error = 0.0f;
                            for (int m = 0; m < Creat_Nuclide_Map.Data_Number; m++)
                            {
                                if (!Creat_Nuclide_Map.AME_Data[m].is_isomers)
                                {
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 2 && Creat_Nuclide_Map.AME_Data[m].Z == Z)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n1);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n1_error);
                                    }
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N && Creat_Nuclide_Map.AME_Data[m].Z == Z - 1)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n2);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n2_error);
                                    }
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 2 && Creat_Nuclide_Map.AME_Data[m].Z == Z - 1)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n3);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n3_error);
                                    }
                                }
                                if (n1 < 1.0e7f && n2 < 1.0e7f && n3 < 1.0e7f)
                                {
                                    has = true;
                                    break;
                                }
                            }
                            if (has)
                            {
                                // Odd-A case, for either parity of Z. It takes two neutrons but
                                // one proton, (Z, N−2), (Z−1, N) and (Z−1, N−2), halved. With the
                                // numbers from the even-even example this gives 0.5 × (-5) = -2.5,
                                // stored as +2.5.
                                V = 0.5f * (NA - n1 - n2 + n3);
                                VError = Mathf.Sqrt(n1_error * n1_error + n2_error * n2_error + n3_error * n3_error);
                            }
                        }
                        // When no branch found all its neighbours, Has_VnpData stays false. The
                        // placing passes then treat the nuclide as having no δVpn value, and its
                        // slot keeps colour 0.
                        if (has)
                        {
                            Creat_Nuclide_Map.AME_Data[AME_i].Has_VnpData = true;
                            // The sign is flipped here, so what is plotted is the negative of the
                            // double difference of Mass.
                            Creat_Nuclide_Map.AME_Data[AME_i].Vnp_Value = -V;
                            Creat_Nuclide_Map.AME_Data[AME_i].VnpError = VError;
                            // Logs A, the name and the stored value divided by 1000 for each newly
                            // computed value.
                            Debug.Log( Creat_Nuclide_Map.AME_Data[AME_i].A.ToString() + Creat_Nuclide_Map.AME_Data[AME_i].Name + "  "+(Creat_Nuclide_Map.AME_Data[AME_i].Vnp_Value/1000f).ToString());
                        }
                    }
                }
            }
        }

        // Δ3n pass. Like the δVpn pass, it only fills the cached Delta3n fields that the placing
        // passes read.
        if (Y_Dp.value == 5)
        {
            // Runs for every X mode, like the δVpn pass, with the same selection and cap test.
            // Only X modes that have a Δ3n branch in the placing passes plot these values.
            for (int t = 0; t < NucleusMap.transform.childCount; t++)
            {
                if (NucleusMap.transform.GetChild(t).GetComponent<Show_Name>() != null && NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Be_Selected == true && Draw_NucleusNumber < 200)
                {
                    int AME_i = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().AME_Location;
                    int N = Creat_Nuclide_Map.AME_Data[AME_i].n;
                    int Z = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                    if (!Creat_Nuclide_Map.AME_Data[AME_i].Has_Delta3nData)
                    {
                        // NA enters the formula as −2 × NA, so a failed parse, which leaves it 0,
                        // still yields a value as long as both neighbours are found.
                        bool H = float.TryParse(Creat_Nuclide_Map.AME_Data[AME_i].Mass.Trim(' ', '#'), out float NA);
                        // Parsed the same way as the masses. A failed parse leaves it 0, and the
                        // error then rests on the two neighbours alone.
                        float.TryParse(Creat_Nuclide_Map.AME_Data[AME_i].dMass.Trim(' ', '#'), out float A);
                        float V = 0.0f;
                        float VError = 0.0f;
                        bool has = false;
                        // Guards against NA still holding a sentinel-sized number. A failed parse
                        // gives 0, which passes this test.
                        if (-1.0e7f < NA && NA < 1.0e7f) {
                            float n1 = 1.0e7f;
                            float n2 = 1.0e7f;
                            float n1_error = 0.0f;
                            float n2_error = 0.0f;
                            for (int m = 0; m < Creat_Nuclide_Map.Data_Number; m++)
                            {
                                if (!Creat_Nuclide_Map.AME_Data[m].is_isomers)
                                {
                                    // Neighbour with one more neutron and the same Z, read into
                                    // n1.
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N + 1 && Creat_Nuclide_Map.AME_Data[m].Z == Z)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n1);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n1_error);
                                    }
                                    // Neighbour with one fewer neutron and the same Z, read into
                                    // n2. Both must be found for has to become true. At either end
                                    // of the known isotopes one is missing, and nothing is cached.
                                    if (Creat_Nuclide_Map.AME_Data[m].n == N - 1 && Creat_Nuclide_Map.AME_Data[m].Z == Z)
                                    {
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].Mass.Trim(' ', '#'), out n2);
                                        float.TryParse(Creat_Nuclide_Map.AME_Data[m].dMass.Trim(' ', '#'), out n2_error);
                                    }
                                }
                                if (n1 < 1.0e7f && n2 < 1.0e7f)
                                {
                                    has = true;
                                    break;
                                }
                            }
                            if (has)
                            {
                                // Three-point odd-even staggering along the isotope chain: half
                                // the second difference of Mass over N+1, N and N−1, with sign
                                // (−1)^N. Example: n1 = -10, NA = -20, n2 = -25 gives 0.5 × (-10 +
                                // 40 - 25) = 2.5. That value is kept for even N and becomes -2.5
                                // for odd N.
                                V = (float)Math.Pow(-1, N) * 0.5f * (n1 - 2f * NA + n2);
                                // Unlike the δVpn error, this one includes the centre nuclide's
                                // own dMass (held in A) in quadrature with both neighbours'
                                // errors.
                                VError = Mathf.Sqrt(n1_error * n1_error + A * A + n2_error * n2_error);
                                // Error example: n1_error 3, centre dMass 4 and n2_error 0 give
                                // sqrt(9 + 16 + 0) = 5. The flag is set together with the values,
                                // so later openings skip both the scan and this computation.
                                Creat_Nuclide_Map.AME_Data[AME_i].Has_Delta3nData = true;
                                Creat_Nuclide_Map.AME_Data[AME_i].Delta3n_Value = V;
                                Creat_Nuclide_Map.AME_Data[AME_i].Delta3n_Error = VError;
                            }
                        }
                    }
                }
            }
        }
        // Logs the final counter, which includes both the selection pass and the user pass.
        Debug.Log("Draw Number" + Draw_NucleusNumber.ToString());
        // Nothing is placed unless at least two nuclides were counted. A single selected nuclide
        // without user values leaves the panel empty.
        if (Draw_NucleusNumber > 1)
        {  
            for (int t = 0; t < NucleusMap.transform.childCount; t++)
            {
                // Example: 150 selected nuclides, 50 of them with user values, bring the counter
                // to 200. This test then skips every nuclide and nothing is placed, although the
                // count passed the > 1 test above.
                if (NucleusMap.transform.GetChild(t).GetComponent<Show_Name>() != null && NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Be_Selected == true && Draw_NucleusNumber < 200)
                {
                    int AME_i = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().AME_Location;
                    if (X_Dp.value == 0)
                    {
                        // In A mode p is 1, so every point lands in group 0 and
                        // NumbersPer_value[0, 0] is its running slot.
                        A_XYZ[p - 1, NumbersPer_value[0, 0], 0] = Creat_Nuclide_Map.AME_Data[AME_i].A;
                        // The x bounds widen for every nuclide, whether or not it has a value for
                        // the chosen quantity.
                        if (max_x > A_XYZ[p - 1, NumbersPer_value[0, 0], 0])
                        {
                            max_x = A_XYZ[p - 1, NumbersPer_value[0, 0], 0];
                        }
                        if (max_X < A_XYZ[p - 1, NumbersPer_value[0, 0], 0])
                        {
                            max_X = A_XYZ[p - 1, NumbersPer_value[0, 0], 0];
                        }
                        // Sn is stored as text. Each branch below turns its own string into a
                        // value and an error with the same two loops.
                        if (Y_Dp.value == 0 && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData)
                        {
                            // Reads the value part of the string. Digits before '.' build the
                            // integer part, and each digit after it adds digit / 10^Erroridx.
                            // Reading stops at '#' or '('. Only digits and '.' are read here, and
                            // a '-' sign is applied once the error has been read.
                            char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].Sn.ToCharArray();
                            bool dot = false;
                            double midValue = 0.0;
                            int Erroridx = 0;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData; i++)
                            {
                                if (CharS[i] == '#' || CharS[i] == '(')
                                {
                                    break;
                                }
                                if (CharS[i] == '.')
                                {
                                    Erroridx = 1;
                                    dot = true;
                                }
                                if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                {
                                    if (!dot)
                                    {
                                        // Integer digits shift the total left: "123" builds 1,
                                        // then 12, then 123.
                                        midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                    }
                                    if (dot)
                                    {
                                        // Fraction digits are weighted by their position. For
                                        // "0.25", '2' adds 2/10 with Erroridx 1 and '5' adds 5/100
                                        // with Erroridx 2, leaving Erroridx at 3.
                                        midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                        Erroridx++;
                                    }
                                }
                            }
                            // Reads the uncertainty. Every digit after '(' is appended as one
                            // integer, and a '.' inside the parentheses is skipped.
                            double MidEValue = 0.0;
                            bool Error = false;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData; i++)
                            {
                                // Once '(' is seen, Error stays true for the rest of the string,
                                // so every later digit is appended to the error.
                                if (CharS[i] == '(')
                                {
                                    Error = true;
                                }
                                if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                {
                                    MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                }
                            }
                            // After k fractional digits in the value, Erroridx is k + 1 (it is set
                            // to 1 at the dot and then rises once per digit), so the error is
                            // divided by 10^k. Example: "12.34(5)" gives midValue 12.34, Erroridx 3
                            // and an error of 5 / 100 = 0.05.
                            // With no '.', Erroridx stays 0 and the error is taken as a whole
                            // number.
                            MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                            // The sign is searched for anywhere in the string, after both loops
                            // have read only unsigned digits. Example: "-1234.5(12)" reads 1234.5
                            // and an error of 12 / 10 = 1.2, and the value then becomes -1234.5.
                            if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                            if (Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData)
                            {
                                // Colour is written only for nuclides with Sn data. Others keep 0
                                // and are skipped by the draw loop.
                                ShowPointColor[0, NumbersPer_value[0, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[0, NumbersPer_value[0, 0]] = 2;
                                }
                                // Both value and error are divided by 1000 before plotting. The
                                // axis titles label the result MeV, or keV after the rescale
                                // further down.
                                B_XY[0, NumbersPer_value[0, 0], 0] = (float)(midValue / 1000);
                                B_XY[0, NumbersPer_value[0, 0], 1] = (float)(MidEValue / 1000);
                            }
                        }

                        // S2n goes through the same two loops and the same scaling as Sn, applied
                        // to its own string. Only the source field and the flag differ.
                        if (Y_Dp.value == 1 && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData)
                        {
                            char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].S2n.ToCharArray();
                            bool dot = false;
                            double midValue = 0.0;
                            int Erroridx = 0;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData; i++)
                            {
                                if (CharS[i] == '#' || CharS[i] == '(')
                                {
                                    break;
                                }
                                if (CharS[i] == '.')
                                {
                                    Erroridx = 1;
                                    dot = true;
                                }
                                if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                {
                                    if (!dot)
                                    {
                                        midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                    }
                                    if (dot)
                                    {
                                        midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                        Erroridx++;
                                    }
                                }
                            }
                            double MidEValue = 0.0;
                            bool Error = false;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData; i++)
                            {
                                if (CharS[i] == '(')
                                {
                                    Error = true;
                                }
                                if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                {
                                    MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                }
                            }
                            MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                            if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                            if (Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData)
                            {
                                ShowPointColor[0, NumbersPer_value[0, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[0, NumbersPer_value[0, 0]] = 2;
                                }
                                B_XY[0, NumbersPer_value[0, 0], 0] = (float)(midValue / 1000);
                                B_XY[0, NumbersPer_value[0, 0], 1] = (float)(MidEValue / 1000);
                            }
                        }

                        // Sp follows the same parse, with the same '#' and '(' stops and the same
                        // sign rule.
                        if (Y_Dp.value == 2 && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData)
                        {
                            char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].Sp.ToCharArray();
                            bool dot = false;
                            double midValue = 0.0;
                            int Erroridx = 0;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData; i++)
                            {
                                if (CharS[i] == '#' || CharS[i] == '(')
                                {
                                    break;
                                }
                                if (CharS[i] == '.')
                                {
                                    Erroridx = 1;
                                    dot = true;
                                }
                                if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                {
                                    if (!dot)
                                    {
                                        midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                    }
                                    if (dot)
                                    {
                                        midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                        Erroridx++;
                                    }
                                }
                            }
                            double MidEValue = 0.0;
                            bool Error = false;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData; i++)
                            {
                                if (CharS[i] == '(')
                                {
                                    Error = true;
                                }
                                if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                {
                                    MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                }
                            }
                            MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                            if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                            if (Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData)
                            {
                                ShowPointColor[0, NumbersPer_value[0, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[0, NumbersPer_value[0, 0]] = 2;
                                }
                                B_XY[0, NumbersPer_value[0, 0], 0] = (float)(midValue / 1000);
                                B_XY[0, NumbersPer_value[0, 0], 1] = (float)(MidEValue / 1000);
                            }
                        }

                        // S2p follows the same parse again. The value and error are both divided
                        // by 1000 before being stored.
                        if (Y_Dp.value == 3 && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData)
                        {
                            char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].S2p.ToCharArray();
                            bool dot = false;
                            double midValue = 0.0;
                            int Erroridx = 0;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData; i++)
                            {
                                if (CharS[i] == '#' || CharS[i] == '(')
                                {
                                    break;
                                }
                                if (CharS[i] == '.')
                                {
                                    Erroridx = 1;
                                    dot = true;
                                }
                                if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                {
                                    if (!dot)
                                    {
                                        midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                    }
                                    if (dot)
                                    {
                                        midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                        Erroridx++;
                                    }
                                }
                            }
                            double MidEValue = 0.0;
                            bool Error = false;
                            for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData; i++)
                            {
                                if (CharS[i] == '(')
                                {
                                    Error = true;
                                }
                                if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                {
                                    MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                }
                            }
                            MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                            if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                            if (Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData)
                            {
                                ShowPointColor[0, NumbersPer_value[0, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[0, NumbersPer_value[0, 0]] = 2;
                                }
                                B_XY[0, NumbersPer_value[0, 0], 0] = (float)(midValue / 1000);
                                B_XY[0, NumbersPer_value[0, 0], 1] = (float)(MidEValue / 1000);
                            }
                        }
                        // δVpn needs no parsing. The δVpn pass cached plain numbers in the same
                        // unit as Mass, so they take the same division by 1000.
                        if (Y_Dp.value == 4 && Creat_Nuclide_Map.AME_Data[AME_i].Has_VnpData)
                        {
                            ShowPointColor[0, NumbersPer_value[0, 0]] = 1;
                            if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                            {
                                ShowPointColor[0, NumbersPer_value[0, 0]] = 2;
                            }
                            B_XY[0, NumbersPer_value[0, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Vnp_Value / 1000);
                            B_XY[0, NumbersPer_value[0, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].VnpError / 1000);
                        }

                        // An error is never negative here: the parsed errors and VError are sums
                        // of digits or a square root. This test therefore always passes, and every
                        // selected nuclide takes a slot. A nuclide lacking the chosen quantity
                        // keeps colour 0 and is not drawn, but its zero value and zero error still
                        // widen the y range to include 0.
                        if (B_XY[p - 1, NumbersPer_value[0, 0], 1] >= 0)
                        {
                            // Row 0 here is the same chain as row p − 1 in the test above, because
                            // p is 1 in A mode. The bounds take value − error and value + error,
                            // so each error bar fits inside the y range.
                            if (max_y > B_XY[0,NumbersPer_value[0,0],0] - B_XY[0, NumbersPer_value[0, 0], 1])
                            {
                                max_y = B_XY[0, NumbersPer_value[0, 0], 0] - B_XY[0, NumbersPer_value[0, 0], 1];
                            }
                            if (max_Y < B_XY[0, NumbersPer_value[0, 0], 0] + B_XY[0, NumbersPer_value[0, 0], 1])
                            {
                                max_Y = B_XY[0, NumbersPer_value[0, 0], 0] + B_XY[0, NumbersPer_value[0, 0], 1];
                            }
                            // The slot advances only after the colour, value and range have been
                            // written for it.
                            NumbersPer_value[0, 0]++;
                        }
                        
                    }

                    // Z mode: x is n, and the chain is found by looking up the record's Z among
                    // the measured keys.
                    if (X_Dp.value == 1)
                    {
                        // −1 means no chain was found. The whole placement is then skipped and no
                        // slot is used.
                        int GroupOrder = -1;
                        for (int i = 0; i < p; i++)
                        {
                            if (NumbersPer_value[i, 1] == Creat_Nuclide_Map.AME_Data[AME_i].Z)
                            {
                                GroupOrder = i;
                                break;
                            }
                        }
                        if (GroupOrder >= 0)
                        {
                            // In this mode x is the neutron number n and the chain is keyed by Z.
                            // Every selected nuclide finds a group here, because the groups were
                            // built from the same selection.
                            A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = Creat_Nuclide_Map.AME_Data[AME_i].n;
                            // The x bounds use n of every nuclide that found a chain, with or
                            // without a value.
                            if (max_x > Creat_Nuclide_Map.AME_Data[AME_i].n)
                            {
                                max_x = Creat_Nuclide_Map.AME_Data[AME_i].n;
                            }
                            if (max_X < Creat_Nuclide_Map.AME_Data[AME_i].n)
                            {
                                max_X = Creat_Nuclide_Map.AME_Data[AME_i].n;
                            }

                            // Unlike A mode, each branch here widens the y bounds itself, and only
                            // when it sets a value. A slot without a value adds nothing to the y
                            // range.
                            if (Y_Dp.value == 0 && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].Sn.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;

                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                                    // Uses value − error and value + error, so the whole bar fits
                                    // inside the y range. Example: 8.1 ± 0.2 pushes the bounds out
                                    // to at least 7.9 and 8.3.
                                    if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    { 
                                        max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder,NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                       
                                        max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }

                                }
                            }
                            if (Y_Dp.value == 1 && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].S2n.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                                    if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                }
                            }
                            // For Sp the colour and value are written without an inner Has test,
                            // since the outer condition already requires the data.
                            if (Y_Dp.value == 2 && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].Sp.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                               
                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder,  NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                            }
                            if (Y_Dp.value == 3 && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].S2p.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;

                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                               
                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder,0], 1];
                                }
                            }
                            // δVpn reads the cached value as in A mode, and widens the bounds
                            // within its own branch.
                            if (Y_Dp.value == 4 && Creat_Nuclide_Map.AME_Data[AME_i].Has_VnpData)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Vnp_Value / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].VnpError / 1000);

                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                            }
                            // Δ3n reads the values cached by the Δ3n pass. A nuclide lacking a
                            // neighbour on either side has no cached value and keeps colour 0.
                            if (Y_Dp.value == 5 && Creat_Nuclide_Map.AME_Data[AME_i].Has_Delta3nData)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Delta3n_Value / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Delta3n_Error / 1000);

                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                            }
                            // The slot advances even when the chosen quantity is missing. That
                            // slot keeps colour 0 and stays out of the y range. When drawing, it
                            // is skipped, and the chain line joins the drawn points on either side
                            // of it.
                            NumbersPer_value[GroupOrder, 0]++;
                        }
                       
                    }
                    //make the point at the same line
                    if (X_Dp.value == 2)
                    {
                        // Same lookup as in Z mode, over the measured keys stored by the first
                        // pass.
                        int GroupOrder = -1;
                        for (int i = 0; i < p; i++)
                        {
                            // The record's n is compared with the key A − Z taken from the map
                            // cell. A nuclide finds its chain only when the two agree.
                            if (NumbersPer_value[i, 1] == Creat_Nuclide_Map.AME_Data[AME_i].n)
                            {
                                GroupOrder = i;
                                break;
                            }
                        }
                        if (GroupOrder >= 0)
                        {
                            // In this mode x is Z and the chain is keyed by the neutron count
                            // stored during grouping.
                            A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                            // The x bounds use Z here, for every nuclide that found a chain.
                            if (max_x > Creat_Nuclide_Map.AME_Data[AME_i].Z)
                            {
                                max_x = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                            }
                            if (max_X < Creat_Nuclide_Map.AME_Data[AME_i].Z)
                            {
                                max_X = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                            }
                            if (Y_Dp.value == 0 && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].Sn.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Has_SnData)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                                    
                                    if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                }
                            }
                            if (Y_Dp.value == 1 && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].S2n.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Has_S2nData)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                                    if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                }
                            }
                            if (Y_Dp.value == 2 && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].Sp.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_SpData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                             
                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                            }
                            if (Y_Dp.value == 3 && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData)
                            {
                                char[] CharS = Creat_Nuclide_Map.AME_Data[AME_i].S2p.ToCharArray();
                                bool dot = false;
                                double midValue = 0.0;
                                int Erroridx = 0;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData; i++)
                                {
                                    if (CharS[i] == '#' || CharS[i] == '(')
                                    {
                                        break;
                                    }
                                    if (CharS[i] == '.')
                                    {
                                        Erroridx = 1;
                                        dot = true;
                                    }
                                    if (CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9')
                                    {
                                        if (!dot)
                                        {
                                            midValue = char.GetNumericValue(CharS[i]) + midValue * 10f;
                                        }
                                        if (dot)
                                        {
                                            midValue = midValue + char.GetNumericValue(CharS[i]) / Mathf.Pow(10, Erroridx);
                                            Erroridx++;
                                        }
                                    }
                                }
                                double MidEValue = 0.0;
                                bool Error = false;
                                for (int i = 0; i < CharS.Length && Creat_Nuclide_Map.AME_Data[AME_i].Has_S2pData; i++)
                                {
                                    if (CharS[i] == '(')
                                    {
                                        Error = true;
                                    }
                                    if ((CharS[i] == '0' || CharS[i] == '1' || CharS[i] == '2' || CharS[i] == '3' || CharS[i] == '4' || CharS[i] == '5' || CharS[i] == '6' || CharS[i] == '7' || CharS[i] == '8' || CharS[i] == '9') && Error)
                                    {
                                        MidEValue = char.GetNumericValue(CharS[i]) + MidEValue * 10f;
                                    }
                                }
                                MidEValue = MidEValue / Mathf.Pow(10, dot ? Erroridx - 1 : 0);
                                if (Array.IndexOf(CharS, '-') >= 0) midValue = -midValue;
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;

                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(midValue / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(MidEValue / 1000);
                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder,0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder,0], 1];
                                }
                            }
                            if (Y_Dp.value == 4 && Creat_Nuclide_Map.AME_Data[AME_i].Has_VnpData)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Vnp_Value / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].VnpError / 1000);

                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                            }
                            NumbersPer_value[GroupOrder, 0]++;
                        }
                    }
                }
            }
            // User chains are filled only inside the Draw_NucleusNumber > 1 block, after the
            // measured chains, in groups p to p + Nuclide_Number − 1.
            if (Nuclide_Number > 0)
            {
                // Walks the selection once more to fill the user chains. Each accepted user value
                // widens the shared bounds, so user and measured points share one pair of axes.
                for (int t = 0; t < NucleusMap.transform.childCount; t++)
                {
                    if (NucleusMap.transform.GetChild(t).GetComponent<Show_Name>() != null && NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().Be_Selected == true && Draw_NucleusNumber < 200)
                    {
                        int AME_i = NucleusMap.transform.GetChild(t).GetComponent<Show_Name>().AME_Location;
                        if (X_Dp.value == 0)
                        {
                            // In A mode Nuclide_Number is 1, so all user points go into the single
                            // user chain at index p + Nuclide_Number − 1.
                            int GroupOrder = p + Nuclide_Number - 1;
                            // x is A. The user chain's slot counter is separate from the measured
                            // chain's, so user slots are numbered from 0.
                            A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = Creat_Nuclide_Map.AME_Data[AME_i].A;
                            if (max_x > A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0])
                            {
                                max_x = A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0];
                            }
                            if (max_X < A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0])
                            {
                                max_X = A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0];
                            }

                            // A user value counts as present only when its error is strictly
                            // positive. A user value entered with zero error is never plotted.
                            if (Y_Dp.value == 0 && Creat_Nuclide_Map.AME_Data[AME_i].SnError_User > 0)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                // User values are already numbers, so they are divided by 1000
                                // directly, with no parsing.
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Sn_User / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].SnError_User / 1000);
                               
                            }
                            if (Y_Dp.value == 1 && Creat_Nuclide_Map.AME_Data[AME_i].S2nError_User > 0)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2n_User / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2nError_User / 1000);
                               
                            }


                            if (Y_Dp.value == 2 && Creat_Nuclide_Map.AME_Data[AME_i].SpError_User > 0)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Sp_User / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].SpError_User / 1000);
                                
                            }
                            if (Y_Dp.value == 3 && Creat_Nuclide_Map.AME_Data[AME_i].S2pError_User > 0)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2p_User / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2pError_User / 1000);
                                
                            }
                            // For δVpn the user chain takes the cached computed value, as the
                            // measured chains do.
                            if (Y_Dp.value == 4 && Creat_Nuclide_Map.AME_Data[AME_i].Has_VnpData)
                            {
                                ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                }
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Vnp_Value / 1000);
                                B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].VnpError / 1000);
                                
                            }
                             // Unlike the measured pass, the slot advances only when a user error
                             // is positive. Nuclides without a user value therefore leave no gap
                             // in the user chain.
                             if (B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] > 0)
                             {
                                if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                {
                                    max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                }
                                // Because the slot advances only here, the next nuclide reuses
                                // this slot and overwrites the x written for it. A skipped nuclide
                                // leaves no slot behind, though it has already widened the x
                                // bounds above.
                                NumbersPer_value[GroupOrder, 0]++;
                            }
                        }


                        if (X_Dp.value == 1)
                        {
                            int GroupOrder = -1;
                            // The lookup covers only the user groups. A Z with no user chain is
                            // skipped, and a Z can have both a measured and a user chain.
                            for (int i = p; i < p + Nuclide_Number; i++)
                            {
                                if (NumbersPer_value[i, 1] == Creat_Nuclide_Map.AME_Data[AME_i].Z)
                                {
                                    GroupOrder = i;
                                    break;
                                }
                            }
                            if (GroupOrder >= 0)
                            {
                                // x is n, the same as in the measured Z chains, so both kinds of
                                // chain share the meaning of the x axis.
                                A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = Creat_Nuclide_Map.AME_Data[AME_i].n;
                                if (max_x > Creat_Nuclide_Map.AME_Data[AME_i].n)
                                {
                                    max_x = Creat_Nuclide_Map.AME_Data[AME_i].n;
                                }
                                if (max_X < Creat_Nuclide_Map.AME_Data[AME_i].n)
                                {
                                    max_X = Creat_Nuclide_Map.AME_Data[AME_i].n;
                                }
                                // Logs A, the name and the user Sn error for each nuclide that
                                // found a user chain, whatever Y_Dp is.
                                Debug.Log(Creat_Nuclide_Map.AME_Data[AME_i].A.ToString() + Creat_Nuclide_Map.AME_Data[AME_i].Name + " " + Creat_Nuclide_Map.AME_Data[AME_i].SnError_User.ToString());
                                if (Y_Dp.value == 0 && Creat_Nuclide_Map.AME_Data[AME_i].SnError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Sn_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].SnError_User / 1000);
                              
                                }
                                if (Y_Dp.value == 1 && Creat_Nuclide_Map.AME_Data[AME_i].S2nError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2n_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2nError_User / 1000);
                                    
                                }
                                if (Y_Dp.value == 2 && Creat_Nuclide_Map.AME_Data[AME_i].SpError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Sp_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].SpError_User / 1000);
                                   
                                }
                                if (Y_Dp.value == 3 && Creat_Nuclide_Map.AME_Data[AME_i].S2pError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2p_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2pError_User / 1000);
                                  
                                }
                          
                                // Δ3n user values come from the Delta3n_User fields, under the
                                // same rule that the error must be positive.
                                if (Y_Dp.value == 5 && Creat_Nuclide_Map.AME_Data[AME_i].Delta3nError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Delta3n_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Delta3nError_User / 1000);

                                }
                                // A slot without a positive user error is not advanced and is
                                // reused by the next nuclide, as in A mode.
                                if (B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] > 0)
                                {
                                    if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    // Logs the chain, slot, x, value and error of each accepted
                                    // user point.
                                    Debug.Log("User " + GroupOrder.ToString() + "  " + NumbersPer_value[GroupOrder, 0].ToString() + "  " + A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0].ToString() + "  " + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0].ToString() + " (" + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1].ToString());
                                    NumbersPer_value[GroupOrder, 0]++;
                                }
                            }
                        }
                        //z
                        if (X_Dp.value == 2)
                        {
                            int GroupOrder = -1;
                            for (int i = p; i < p + Nuclide_Number; i++)
                            {
                                // As in the measured N-mode lookup, the record's n must equal the
                                // key A − Z from the map cell. Only the user chains are searched.
                                if (NumbersPer_value[i, 1] == Creat_Nuclide_Map.AME_Data[AME_i].n)
                                {
                                    GroupOrder = i;
                                    break;
                                }
                            }
                            if (GroupOrder >= 0)
                            {
                                A_XYZ[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                                if (max_x > Creat_Nuclide_Map.AME_Data[AME_i].Z)
                                {
                                    max_x = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                                }
                                if (max_X < Creat_Nuclide_Map.AME_Data[AME_i].Z)
                                {
                                    max_X = Creat_Nuclide_Map.AME_Data[AME_i].Z;
                                }
                                if (Y_Dp.value == 0 && Creat_Nuclide_Map.AME_Data[AME_i].SnError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Sn_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].SnError_User / 1000);
                                    
                                }
                                if (Y_Dp.value == 1 && Creat_Nuclide_Map.AME_Data[AME_i].S2nError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2n_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2nError_User / 1000);
                                   
                                }
                                if (Y_Dp.value == 2 && Creat_Nuclide_Map.AME_Data[AME_i].SpError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Sp_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].SpError_User / 1000);
                                    
                                }
                                if (Y_Dp.value == 3 && Creat_Nuclide_Map.AME_Data[AME_i].S2pError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2p_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].S2pError_User / 1000);
                                   
                                }
                                if (Y_Dp.value == 5 && Creat_Nuclide_Map.AME_Data[AME_i].Delta3nError_User > 0)
                                {
                                    ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 1;
                                    if (Creat_Nuclide_Map.AME_Data[AME_i].Extrapolated)
                                    {
                                        ShowPointColor[GroupOrder, NumbersPer_value[GroupOrder, 0]] = 2;
                                    }
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Delta3n_User / 1000);
                                    B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] = (float)(Creat_Nuclide_Map.AME_Data[AME_i].Delta3nError_User / 1000);

                                }
                                if (B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1] > 0)
                                {
                                    if (max_y > B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] - B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    if (max_Y < B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1])
                                    {
                                        max_Y = B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 0] + B_XY[GroupOrder, NumbersPer_value[GroupOrder, 0], 1];
                                    }
                                    NumbersPer_value[GroupOrder, 0]++;
                                }
                            }
                        }
                    }
                }
            }
        }
        // The panel is built only when it is closed, not yet active, and select mode is on. The
        // data passes above run on every call regardless.
        if (!DrawPanel_Open && !transform.Find("Panel-Draw").gameObject.activeSelf && User.Select_Mode == true)
        {   
            // The panel is shown before the titles and ticks are written, and the drawn objects
            // are then parented under it.
            transform.Find("Panel-Draw").gameObject.SetActive(true);
            if (transform.Find("Panel-Draw").gameObject.activeSelf)
            {
                // The x title names the axis, not the grouping. Chains keyed by Z are drawn
                // against N, and chains keyed by N are drawn against Z.
                if (X_Dp.value == 0)
                {
                    X_title.text = "A";
                }
                if (X_Dp.value == 1)
                {
                    X_title.text = "N";
                }
                if (X_Dp.value == 2)
                {
                    X_title.text = "Z";
                }

                // Titles follow the Y dropdown order: 0 Sn, 1 S2n, 2 Sp, 3 S2p, 4 δVpn, 5 Δ3n.
                if (Y_Dp.value == 0)
                {
                    Y_title.text = "S<sub><size=120%>n</size></sub> (MeV)";
                }
                if (Y_Dp.value == 1)
                {
                    Y_title.text = "S<sub><size=120%>2n</size></sub> (MeV)";
                }
                if (Y_Dp.value == 2)
                {
                    Y_title.text = "S<sub><size=120%>p</size></sub> (MeV)";
                }
                if (Y_Dp.value == 3)
                {
                    Y_title.text = "S<sub><size=120%>2p</size></sub> (MeV)";
                }
                if (Y_Dp.value == 4)
                {
                    Y_title.text = "δV<sub><size=120%>pn</size></sub> (MeV)";
                }
                if (Y_Dp.value == 5)
                {
                    Y_title.text = "Δ<sub><size=120%>3n</size></sub> (MeV)";
                }

                // mid_x is the data centre. Points are placed relative to it, so the x range maps
                // onto the middle of the frame.
                mid_x = 0.5f * (max_x + max_X);
                Vector3 pos1;
                Vector3 pos3;

                ///X
                X_Value.transform.Find("X-" + 0).gameObject.SetActive(true);
                // X-0 shows the smallest x, and X-1 to X-4 are hidden. X-0 and X-4 remain only as
                // position anchors for the ticks.
                X_Value.transform.Find("X-" + 0).gameObject.GetComponent<TextMeshProUGUI>().text = max_x.ToString("F0");
                X_Value.transform.Find("X-" + 1).gameObject.SetActive(false);
                X_Value.transform.Find("X-" + 2).gameObject.SetActive(false);
                X_Value.transform.Find("X-" + 3).gameObject.SetActive(false);
                X_Value.transform.Find("X-" + 4).gameObject.SetActive(false);
                // Assumes X-0 to X-4 are the first five children, so anything after them is a tick
                // left from an earlier draw. Destroy is deferred until the end of the frame, so
                // childCount does not shrink during the loop and the indices stay valid.
                if (X_Value.transform.childCount > 5)
                {
                    for (int i = 5; i < X_Value.transform.childCount; i++)
                    {
                        Destroy(X_Value.transform.GetChild(i).gameObject);
                    }
                }
              
                if (max_X - max_x > 0)
                {
                    // xsth is the tick step and xs the label format. The x values are whole
                    // numbers, so the labels have no decimals.
                    float xsth = 1f;
                    string xs = "F0";
                    // The tick step grows with the x range: 1 up to 9, 2 up to 19, 5 up to 49, and
                    // 10 above that. Example: a range of 30 gives ticks at min+5, min+10 and so on
                    // up to min+30. An empty range (max_X == max_x) adds no ticks.
                    if (max_X - max_x > 9)
                    {
                        xsth = 2f;
                    }
                    if (max_X - max_x > 19)
                    {
                        xsth = 5f;
                    }
                    if (max_X - max_x > 49)
                    {
                        xsth = 10f;
                    }
                    // The float loop counts from one step above the left end up to and including
                    // the range. Example: a range of 7 with step 1 gives seven ticks, min+1 to
                    // min+7, and the last one lands on X-4.
                    for (float i = xsth; i <= max_X - max_x; i += xsth)
                    {
                        // Linear interpolation between the X-0 and X-4 anchors, so i = range lands
                        // on X-4.
                        pos1.x = (X_Value.transform.Find("X-" + 4).gameObject.transform.position.x - X_Value.transform.Find("X-" + 0).gameObject.transform.position.x) * i / (max_X - max_x) + X_Value.transform.Find("X-" + 0).gameObject.transform.position.x;
                        pos1.y = X_Value.transform.Find("X-" + 0).gameObject.transform.position.y;
                        pos1.z = X_Value.transform.Find("X-" + 0).gameObject.transform.position.z;
                        // Clones X-0 at the computed world position, so the ticks share its font
                        // and style. The clone's text is replaced below.
                        GameObject x = GameObject.Instantiate(X_Value.transform.Find("X-" + 0).gameObject, pos1, Quaternion.identity);
                        // Assigning Transform.parent keeps the world position, so the tick stays
                        // where it was placed. Its scale is then copied from X-0 so that the
                        // clones match the anchor label.
                        x.transform.parent = X_Value.transform;
                        x.transform.localScale = X_Value.transform.Find("X-" + 0).gameObject.transform.localScale;
                        x.SetActive(true);
                        // The label is the left-end value plus the offset. Example: max_x 40 and i
                        // 5 give 45.
                        x.GetComponent<TextMeshProUGUI>().text = (max_x + i).ToString(xs);
                    }
                }
                ///Y
                Y_Value.transform.Find("Y-" + 0).gameObject.SetActive(true);
                Y_Value.transform.Find("Y-" + 1).gameObject.SetActive(false);
                Y_Value.transform.Find("Y-" + 2).gameObject.SetActive(false);
                Y_Value.transform.Find("Y-" + 3).gameObject.SetActive(false);
                Y_Value.transform.Find("Y-" + 4).gameObject.SetActive(false);
                // Old y tick clones are removed here, with the same deferred destroy as the x
                // ticks.
                if (Y_Value.transform.childCount > 5)
                {
                    for (int i = 5; i < Y_Value.transform.childCount; i++)
                    {
                        Destroy(Y_Value.transform.GetChild(i).gameObject);
                    }
                }
                // With a spread of 0 this block is skipped, so mid_y keeps its initial 0, the
                // snapping and rescale do not run and no y ticks are added.
                if (max_Y - max_y > 0)
                {   
                    // Offset above the bottom of the first tick to add.
                    int a = 0;
                    ///<2MeV
                    float sth = 1f;
                    string s = "F2";   
                    // Below 2 MeV of spread, the bounds and all drawn values and errors are
                    // multiplied by 1000, so the step table below then works on keV numbers.
                    // Example: a 0.8 MeV spread becomes 800 and takes a step of 100.
                    if (max_Y - max_y < 2)
                    {
                        // Only the bounds and the drawn slots are scaled, and the rest of the axis
                        // work then runs in keV. Example: bounds of 8.2 and 9.7 MeV become 8200
                        // and 9700, a spread of 1500, which gives a step of 200 and labels without
                        // decimals.
                        max_Y *= 1000;
                        max_y *= 1000;
                        // Each of the six titles set above contains (MeV), so this replacement
                        // changes whichever one is current.
                        Y_title.text = Y_title.text.Replace("(MeV)", "(keV)");
                        if (Y_Dp.value == 4)
                        {
                            Y_title.text = "δV<sub><size=120%>pn</size></sub> (keV)";
                        }
                        // Covers measured and user chains alike, so both stay on the same scale.
                        for (int i = 0; i < p + Nuclide_Number; i++)
                        {
                            // Only chains with more than one slot and slots with colour above 0
                            // are rescaled. This is exactly the set drawn below.
                            if (NumbersPer_value[i, 0] > 1)
                            {
                                for (int j = 0; j < NumbersPer_value[i, 0]; j++)
                                {
                                    if (ShowPointColor[i, j] > 0)
                                    {
                                        B_XY[i, j, 0] *= 1000;
                                        B_XY[i, j, 1] *= 1000;
                                    }
                                }
                            }
                        }
                    }
                    // The step table uses thresholds at 7, 15, 40, 200, 500 and 1000, with steps
                    // of 2, 5, 10, 50, 100 and 200. Format F2 applies up to 40, and F0 above that.
                    // Example: a spread of 12 gives a step of 2 and labels with two decimals.
                    if (max_Y - max_y > 7)
                    { 
                        sth = 2f;
                    }
                    if (max_Y - max_y > 15)
                    {
                        sth = 5f;
                        s = "F2";
                    }
                    if (max_Y - max_y > 40)
                    {
                        sth = 10f;
                        s = "F0";
                    }
                    if (max_Y - max_y > 200)
                    {
                        sth = 50f;
                        s = "F0";
                    }
                    if (max_Y - max_y > 500)
                    {
                        sth = 100f;
                        s = "F0";
                    }
                    if (max_Y - max_y > 1000)
                    {
                        sth = 200f;
                        s = "F0";
                    }
                    // The bottom is snapped down to a multiple of the step, while the top is left
                    // as it is. Example: with a step of 2, 7.6 becomes 7 − 7 % 2 = 6.
                    if (max_y >= 0)
                    {
                        // Truncation also drops the fraction when the integer part is already a
                        // multiple. With a step of 1, 3.7 becomes 3.
                        max_y = (int)max_y - (int)max_y % (int)sth;
                    }
                    // For negative bounds, C# truncates toward zero, so one extra step is taken
                    // downward. Example: with a step of 5, -13.7 gives (−13 / 5 − 1) × 5 = (−2 −
                    // 1) × 5 = −15.
                    if (max_y < 0 && (int)max_y % (int)sth != 0)
                    {
                        max_y = ((int)max_y / (int)sth - 1) * (sth);
                    }
                    // Taken after snapping, so point placement and tick labels use the same y
                    // range.
                    mid_y = 0.5f * (max_y + max_Y);
                    // Y-0 shows the snapped bottom, in the format chosen by the step table.
                    Y_Value.transform.Find("Y-" + 0).gameObject.GetComponent<TextMeshProUGUI>().text = max_y.ToString(s);
                    // The first added tick sits one step above the bottom.
                    a = (int)sth;
                    if ((int)max_y % (int)sth != 0)
                    {
                        Y_Value.transform.Find("Y-" + 0).gameObject.SetActive(false);
                        a = (int)sth - (int)max_y % (int)sth;
                    }
                    // Integer steps from the snapped bottom up to the spread. Example: bottom 6,
                    // top 13.4 and step 2 give labels 8, 10 and 12.
                    for (int i = a; i <= max_Y - max_y; i += (int)sth)
                    {
                        // Interpolates between the Y-0 and Y-4 anchor heights: i = 0 sits at Y-0,
                        // and i equal to the spread sits at Y-4.
                        pos3.y = Y_Value.transform.Find("Y-" + 4).gameObject.transform.position.y - (max_Y - max_y - i) * (Y_Value.transform.Find("Y-" + 4).gameObject.transform.position.y - Y_Value.transform.Find("Y-" + 0).gameObject.transform.position.y) / (max_Y - max_y);
                        pos3.x = Y_Value.transform.Find("Y-" + 0).gameObject.transform.position.x;
                        pos3.z = Y_Value.transform.Find("Y-" + 0).gameObject.transform.position.z;
                        // Ticks are cloned from Y-1 for its style, but take their scale and x from
                        // Y-0.
                        GameObject y = GameObject.Instantiate(Y_Value.transform.Find("Y-" + 1).gameObject, pos3, Quaternion.identity);
                        y.transform.parent = Y_Value.transform;
                        y.transform.localScale = Y_Value.transform.Find("Y-" + 0).gameObject.transform.localScale;
                        y.SetActive(true);
                        // Each label reads bottom plus offset, in the unit named by the axis
                        // title.
                        y.GetComponent<TextMeshProUGUI>().text = (max_y + i).ToString(s);
                    }
                }
            }
           
            // Runs right after the titles and ticks in the same call, so it uses the bounds that
            // were just snapped and possibly rescaled.
            if (transform.Find("Panel-Draw").gameObject.activeSelf && Draw_NucleusNumber>0)
            {
                // Using 98% of the frame keeps the extreme points just inside the frame lines.
                float xleng = Right_Line.transform.position.x - Left_Line.transform.position.x;
                xleng = xleng * 0.98f;
                float yleng = Up_Line.transform.position.y - Down_Line.transform.position.y;
                float mid_xpos = 0.5f * (Right_Line.transform.position.x + Left_Line.transform.position.x);
                yleng = yleng * 0.98f;
                float mid_ypos = 0.5f * (Up_Line.transform.position.y + Down_Line.transform.position.y);
                // Rows below p are the measured chains. The user chains are drawn after them with
                // the same geometry.
                for (int j = 0; j < p; j++)
                {
                    // A chain is drawn only if it has more than one slot, counting empty slots. A
                    // single-slot chain is never drawn.
                    if (NumbersPer_value[j, 0] > 1)
                    {
                        // Holds the previous drawn point of this chain. It is reset for each
                        // chain, so no segment ever joins two chains.
                        Transform last_order = null;
                        for (int k = 0; k < NumbersPer_value[j, 0]; k++)
                        {   
                            if (ShowPointColor[j, k] > 0)
                            {
                                Vector3 pos;
                                // Maps data to frame coordinates around the centres. Example: a
                                // frame from 0 to 100 (xleng 98, mid 50) and x from 40 to 60 put x
                                // = 60 at 50 + 10 × 98 / 20 = 99 and x = 40 at 1.
                                pos.x = mid_xpos + (A_XYZ[j, k, 0] - mid_x) * xleng / (max_X - max_x);
                                // y is placed against the snapped bottom and the top. Example:
                                // bottom 6, top 14, mid_y 10, yleng 98 and mid_ypos 50 put a value
                                // of 12 at 50 + 2 × 98 / 8 = 74.5.
                                pos.y = mid_ypos + (B_XY[j, k, 0] - mid_y) * yleng / (max_Y - max_y);
                                pos.z = 0f;
                                GameObject obj = null;
                                // Colour 1 clones A_Point_0 and colour 2 clones A_Point_1. Both
                                // are parented to the panel, so Close_DrawPanel finds and destroys
                                // them.
                                if (ShowPointColor[j, k] == 1)
                                {   
                                    obj = GameObject.Instantiate(A_Point_0, pos, Quaternion.identity);
                                    obj.SetActive(true);
                                    obj.transform.parent = GameObject.Find("Panel-Draw").transform;
                                }
                                if (ShowPointColor[j, k] == 2)
                                {   
                                    obj = GameObject.Instantiate(A_Point_1, pos, Quaternion.identity);
                                    obj.SetActive(true);
                                    obj.transform.parent = GameObject.Find("Panel-Draw").transform;
                                }
                                Vector3 scal;
                                // Point, bar and line sizes are authored for a screen width of
                                // 1600 and scale with Screen.width from there.
                                scal.x = obj.transform.localScale.x * Screen.width / 1600;
                                scal.y = obj.transform.localScale.y * Screen.width / 1600;
                                scal.z = obj.transform.localScale.z;
                                obj.transform.localScale = scal;
                                // The vertical error bar: a linePrefab clone whose length is the
                                // full bar height, value − error to value + error.
                                GameObject line = Instantiate(linePrefab);
                                line.SetActive(true);
                                Image im = line.GetComponent<Image>();
                                // The full bar spans value ± error on the axis scale. Example: an
                                // error of 0.1 with a spread of 4 and yleng 392 gives 2 × 0.1 / 4
                                // × 392 = 19.6 units.
                                float per = 2 * B_XY[j, k, 1] / (max_Y - max_y) * yleng;
                                im.rectTransform.sizeDelta = new Vector2(per, 2f * Screen.width / 1600f);
                                // Rotating by 90 degrees turns the bar's width into height, so the
                                // length per runs along y, centred on the point.
                                line.transform.rotation = Quaternion.Euler(0, 0, 90);
                                line.transform.position = obj.transform.position;
                                // The bar and caps are children of the point, so destroying the
                                // point in Close_DrawPanel removes them too.
                                line.transform.parent = obj.transform;
                                GameObject line1 = Instantiate(linePrefab);
                                line1.SetActive(true);
                                Image im1 = line1.GetComponent<Image>();
                                // The caps are 1.6% of the frame width and sit at ± half the bar
                                // height.
                                float xpe = 0.016f * xleng;
                                im1.rectTransform.sizeDelta = new Vector2(xpe, 2f * Screen.width / 1600f);
                                line1.transform.rotation = Quaternion.Euler(0, 0, 0);
                                Vector3 pp;
                                pp.x = obj.transform.position.x;
                                // The top cap sits at the point plus half the bar, one error above
                                // the value. The bottom cap below mirrors it.
                                pp.y = obj.transform.position.y + 0.5f * per;
                                pp.z = obj.transform.position.z;
                                line1.transform.position = pp;
                                line1.transform.parent = obj.transform;
                                GameObject line2 = Instantiate(linePrefab);
                                line2.SetActive(true);
                                Image im2 = line2.GetComponent<Image>();
                                im2.rectTransform.sizeDelta = new Vector2(xpe, 2f * Screen.width / 1600f);
                                line2.transform.rotation = Quaternion.Euler(0, 0, 0);
                                pp.x = obj.transform.position.x;
                                pp.y = obj.transform.position.y - 0.5f * per;
                                pp.z = obj.transform.position.z;
                                line2.transform.position = pp;
                                line2.transform.parent = obj.transform;
                                // Connects this point to the previous drawn point of the same
                                // chain. The first drawn point has no previous point, so it gets
                                // no segment.
                                if (k > 0 && obj != null && last_order != null)
                                {
                                    GameObject liness = Instantiate(linePrefab);
                                    liness.SetActive(true);
                                    Image imll = liness.GetComponent<Image>();
                                    // The segment length is the distance between the two point
                                    // centres, so its ends meet both points.
                                    float tdis = Vector3.Distance(obj.transform.position, last_order.position);
                                    imll.rectTransform.sizeDelta = new Vector2(tdis, 3);
                                    imll.rectTransform.sizeDelta = new Vector2(tdis, 3f * Screen.width / 1600f);
                                    Vector3 direction = last_order.position - obj.transform.position;
                                    // The angle of the vector back to the previous point. A line
                                    // rotated by this angle and centred at the midpoint covers the
                                    // gap exactly.
                                    float rotation = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
                                    liness.transform.rotation = Quaternion.Euler(0, 0, rotation);
                                    liness.transform.position = obj.transform.position + direction / 2;
                                    // Segments are parented to the panel, not to a point, so they
                                    // are among the panel children that Close_DrawPanel destroys.
                                    liness.transform.parent = GameObject.Find("Panel-Draw").transform;
                                    // The chain label goes on the segment that ends at slot 1. If
                                    // slot 0 was empty, no such segment exists and the chain gets
                                    // no label.
                                    if (k == 1)
                                    {
                                        // Z chains take the stored element name as their label. In
                                        // A mode neither branch runs, and the label keeps the
                                        // template's text.
                                        if (X_Dp.value == 1)
                                        {
                                            liness.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = Name[j];
                                            Vector3 scalll;
                                            scalll.x = liness.transform.GetChild(0).transform.localScale.x * Screen.width / 1600;
                                            scalll.y = liness.transform.GetChild(0).transform.localScale.y * Screen.width / 1600;
                                            scalll.z = liness.transform.GetChild(0).transform.localScale.z;
                                            liness.transform.GetChild(0).transform.localScale = scalll;
                                        }
                                        if (X_Dp.value == 2)
                                        {
                                            // N chains are labelled with their key, the neutron
                                            // count.
                                            liness.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "N = " + NumbersPer_value[j, 1].ToString();
                                            Vector3 scalll;
                                            scalll.x = liness.transform.GetChild(0).transform.localScale.x * Screen.width / 1600;
                                            scalll.y = liness.transform.GetChild(0).transform.localScale.y * Screen.width / 1600;
                                            scalll.z = liness.transform.GetChild(0).transform.localScale.z;
                                            liness.transform.GetChild(0).transform.localScale = scalll;
                                        }
                                    }

                                }
                                // Updated only for drawn points, so empty slots are bridged rather
                                // than breaking the line.
                                last_order = obj.transform;
                            }
                        }
                    }
                }
                // User chains repeat the drawing above with a fixed purple colour, an optional
                // value label, and "(User)" added to the chain label.
                for (int j = p; j < p + Nuclide_Number; j++)
                {
                    if (NumbersPer_value[j, 0] > 1)
                    { 
                        Transform last_order = null;
                        for (int k = 0; k < NumbersPer_value[j, 0]; k++)
                        {
                            if (ShowPointColor[j, k] > 0)
                            {
                                Vector3 pos;
                                pos.x = mid_xpos + (A_XYZ[j, k, 0] - mid_x) * xleng / (max_X - max_x);
                                pos.y = mid_ypos + (B_XY[j, k, 0] - mid_y) * yleng / (max_Y - max_y);
                                pos.z = 0f;
                                GameObject obj = null;
                                if (ShowPointColor[j, k] == 1)
                                {   
                                    obj = GameObject.Instantiate(A_Point_0, pos, Quaternion.identity);
                                    // User points get one fixed colour on the point, bars, caps
                                    // and segments, which sets them apart from measured points.
                                    obj.GetComponent<Image>().color = new Color(0.8627f, 0.3529f, 1);
                                    if (Show_PointValue)
                                    {
                                        // The label is the point's first child, shown only when
                                        // Show_PointValue is on.
                                        obj.transform.GetChild(0).gameObject.SetActive(true);
                                        // The value is shown with three decimals, in the same unit
                                        // as the axis after any keV rescale.
                                        obj.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = B_XY[j, k, 0].ToString("F3") + "(" + B_XY[j, k, 1].ToString("F3") + ")";
                                        obj.transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = new Color(0.8627f, 0.3529f, 1);
                                    }
                                    obj.SetActive(true);
                                    obj.transform.parent = GameObject.Find("Panel-Draw").transform;
                                }
                                if (ShowPointColor[j, k] == 2)
                                {   
                                    obj = GameObject.Instantiate(A_Point_1, pos, Quaternion.identity);
                                    obj.GetComponent<Image>().color = new Color(0.8627f, 0.3529f, 1);
                                    if (Show_PointValue)
                                    {
                                        obj.transform.GetChild(0).gameObject.SetActive(true);
                                        obj.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = B_XY[j, k, 0].ToString("F3") + "(" + B_XY[j, k, 1].ToString("F3") + ")";
                                        obj.transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = new Color(0.8627f, 0.3529f, 1);
                                    }
                                    obj.SetActive(true);
                                    obj.transform.parent = GameObject.Find("Panel-Draw").transform;
                                }
                                Vector3 scal;
                                scal.x = obj.transform.localScale.x * Screen.width / 1600;
                                scal.y = obj.transform.localScale.y * Screen.width / 1600;
                                scal.z = obj.transform.localScale.z;
                                obj.transform.localScale = scal;
                                GameObject line = Instantiate(linePrefab);
                                line.SetActive(true);
                                Image im = line.GetComponent<Image>();
                                im.color = new Color(0.8627f, 0.3529f, 1);
                                float per = 2 * B_XY[j, k, 1] / (max_Y - max_y) * yleng;
                                im.rectTransform.sizeDelta = new Vector2(per, 2f * Screen.width / 1600f);
                                line.transform.rotation = Quaternion.Euler(0, 0, 90);
                                line.transform.position = obj.transform.position;
                                line.transform.parent = obj.transform;
                                // The value label is moved down by half the bar, so it sits at the
                                // lower cap rather than on the point.
                                if (obj.transform.GetChild(0).gameObject.activeSelf)
                                {
                                    float Mx = obj.transform.GetChild(0).position.x;
                                    float My = obj.transform.GetChild(0).position.y;
                                    float Mz = obj.transform.GetChild(0).position.z;
                                    obj.transform.GetChild(0).position = new Vector3(Mx, My - 0.5f * per, Mz);
                                }
                                GameObject line1 = Instantiate(linePrefab);
                                line1.SetActive(true);
                                Image im1 = line1.GetComponent<Image>();
                                im1.color = new Color(0.8627f, 0.3529f, 1);
                                float xpe = 0.016f * xleng;
                                im1.rectTransform.sizeDelta = new Vector2(xpe, 2f * Screen.width / 1600f);
                                line1.transform.rotation = Quaternion.Euler(0, 0, 0);
                                Vector3 pp;
                                pp.x = obj.transform.position.x;
                                pp.y = obj.transform.position.y + 0.5f * per;
                                pp.z = obj.transform.position.z;
                                line1.transform.position = pp;
                                line1.transform.parent = obj.transform;
                                GameObject line2 = Instantiate(linePrefab);
                                line2.SetActive(true);
                                Image im2 = line2.GetComponent<Image>();
                                im2.color = new Color(0.8627f, 0.3529f, 1);
                                im2.rectTransform.sizeDelta = new Vector2(xpe, 2f * Screen.width / 1600f);
                                line2.transform.rotation = Quaternion.Euler(0, 0, 0);
                                pp.x = obj.transform.position.x;
                                pp.y = obj.transform.position.y - 0.5f * per;
                                pp.z = obj.transform.position.z;
                                line2.transform.position = pp;
                                line2.transform.parent = obj.transform;
                                if (k > 0 && obj != null && last_order != null)
                                {
                                    GameObject liness = Instantiate(linePrefab);
                                    liness.SetActive(true);
                                    Image imll = liness.GetComponent<Image>();
                                    imll.color = new Color(0.8627f, 0.3529f, 1);
                                    float tdis = Vector3.Distance(obj.transform.position, last_order.position);
                                    imll.rectTransform.sizeDelta = new Vector2(tdis, 3);
                                    imll.rectTransform.sizeDelta = new Vector2(tdis, 3f * Screen.width / 1600f);
                                    Vector3 direction = last_order.position - obj.transform.position;
                                    float rotation = Mathf.Atan2(direction.y, direction.x) * Mathf.Rad2Deg;
                                    liness.transform.rotation = Quaternion.Euler(0, 0, rotation);
                                    liness.transform.position = obj.transform.position + direction / 2;
                                    liness.transform.parent = GameObject.Find("Panel-Draw").transform;
                                    if (k == 1)
                                    {
                                        if (X_Dp.value == 1)
                                        {
                                            // User chain labels use the same text as measured
                                            // ones, with (User) appended and the label recoloured.
                                            liness.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = Name[j] + "(User)";
                                            liness.transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = new Color(0.8627f, 0.3529f, 1);
                                            Vector3 scalll;
                                            scalll.x = liness.transform.GetChild(0).transform.localScale.x * Screen.width / 1600;
                                            scalll.y = liness.transform.GetChild(0).transform.localScale.y * Screen.width / 1600;
                                            scalll.z = liness.transform.GetChild(0).transform.localScale.z;
                                            liness.transform.GetChild(0).transform.localScale = scalll;
                                        }
                                        if (X_Dp.value == 2)
                                        {
                                            liness.transform.GetChild(0).GetComponent<TextMeshProUGUI>().text = "N = " + NumbersPer_value[j, 1].ToString() + "(User)";
                                            liness.transform.GetChild(0).GetComponent<TextMeshProUGUI>().color = new Color(0.8627f, 0.3529f, 1);
                                            Vector3 scalll;
                                            scalll.x = liness.transform.GetChild(0).transform.localScale.x * Screen.width / 1600;
                                            scalll.y = liness.transform.GetChild(0).transform.localScale.y * Screen.width / 1600;
                                            scalll.z = liness.transform.GetChild(0).transform.localScale.z;
                                            liness.transform.GetChild(0).transform.localScale = scalll;
                                        }
                                    }
                                }
                                last_order = obj.transform;
                            }
                        }
                    }
                }
            }
            
            // Set only when the panel was actually built. The next call then does nothing until
            // Close_DrawPanel or Enter_Leave_SelectMode clears this flag.
            DrawPanel_Open = true;
        }
    }

    /// <summary>
    /// Toggles the selection shadow over the map. w stops the second branch from undoing the first
    /// within one call.
    /// </summary>
    void Open_Close_Shadow()
    {
        // Local guard, created fresh on each call.
        bool w = false;

        if (SelectShadow.activeSelf == false && w == false)
        {  
            // Placed at the map's x and y, with z 2 below the first map child's z.
            SelectShadow.transform.position = new Vector3(NucleusMap.transform.position.x, NucleusMap.transform.position.y, NucleusMap.transform.GetChild(0).position.z - 2);
            SelectShadow.SetActive(true);
            w = true;
        }
        if (SelectShadow.activeSelf == true && w == false)
        {            
            SelectShadow.SetActive(false);
            w = true;
        }
    }

    /// <summary>
    /// Marks every entry as unused with -1.
    /// </summary>
    void clear_Nucleus()
    {
        // Runs over the fixed size of 200, matching the array.
        for (int i = 0; i < 200; i++)
        {
            Nucleus[i] = -1;
        }
    }
    
    /// <summary>
    /// Entering or leaving select mode always starts a fresh selection record and hides the panel
    /// if it was open.
    /// </summary>
    public void Enter_Leave_SelectMode()
    {
        // The counter and the record are cleared before the mode flips, so any opening that
        // follows starts empty.
        Draw_NucleusNumber = 0;
        clear_Nucleus();
        // The shadow is toggled in the same call as the mode, which keeps the two in step.
        Open_Close_Shadow();
        User.Select_Mode = ! User.Select_Mode;
        if (DrawPanel_Open)
        {
            // Close_DrawPanel destroys the drawn objects, so the next opening starts from an empty
            // panel.
            Close_DrawPanel();
            DrawPanel_Open = false;
            transform.Find("Panel-Draw").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Toggles the value labels and redraws. Close_DrawPanel must run first, because Open_DrawPanel
    /// builds nothing while DrawPanel_Open is set or the panel is active.
    /// </summary>
    public void ShowUserSetValue()
    {
        // Only user chain points show labels, so this has a visible effect only when a user chain
        // is drawn.
        Show_PointValue = !Show_PointValue;
        Close_DrawPanel();
        // The rebuild happens only when select mode is on. Otherwise the panel stays closed and
        // the new setting applies at the next build.
        Open_DrawPanel();
    }
}
