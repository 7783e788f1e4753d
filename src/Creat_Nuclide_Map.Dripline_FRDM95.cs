/*
 * Builds four hidden line overlays on the nuclide chart from the FRDM95 text asset, tracing where
 * one-step and two-step neutron and proton separation values computed from that table change from
 * positive to negative. Dripline_FRDM95 first parses every text line into a [Z, N] grid of totals.
 * For each of the four cases it then fills a separation grid, searches cells with Z and N below 30
 * for a starting negative cell, and finds the matching chart child under NuclideMap_father to
 * anchor world coordinates. From there it walks cell edges with a small direction state machine,
 * appending one LineRenderer point per move. The proton walks are the neutron walk with the roles
 * of Z and N exchanged, and all four objects are deactivated when the method ends.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Relies on AME_Data, n_AMELocation, p_AMELocation, FRDM95, u_keV, X_step, Y_step and the four
    /// materials being set, and on the chart children already existing under NuclideMap_father.
    /// Each line's start is placed on one of those children, so a line whose start cell has no
    /// matching child keeps only the renderer's initial positions and is never walked. Every call
    /// adds four new GameObjects, so a second call leaves a second set of overlays.
    /// </summary>
    public void Dripline_FRDM95()
    {
        // Grid of parsed totals indexed [Z, N], 0 to 299 on both axes. Every cell with N of 1 or
        // more starts at 1, which stays below the later 0.1 * u_keV test as long as u_keV exceeds
        // 10, so such cells count as having no data. Column 0 keeps 0 unless the table has an N =
        // 0 line, which makes the later "neighbour > 0" tests fail at N − 1 = 0.
        double[,] Dripline = new double[300, 300];
        for (int i = 0; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                Dripline[i, j] = 1;
            }
        }

        //AME数据中的质量
        double n_Mass = (double.Parse(AME_Data[n_AMELocation].Mass)) + u_keV, p_Mass = (double.Parse(AME_Data[p_AMELocation].Mass)) + u_keV;


        // Splits on '\n' only, so a '\r' at the end of a line stays in the text. The value scan
        // below stops at it because it is not a digit, '-' or '.'. A usable line starts with Z and
        // N as bare digits, each followed by one separator, and then a signed decimal.
        string[] FRDM26TempStrings = FRDM95.text.Split(new char[] { '\n' });
        foreach (string FRDM26TempString in FRDM26TempStrings)
        {
            char[] FRDM26TempStringChar = FRDM26TempString.ToCharArray();
            char[] FRDM26Z = new char[5];
            int FRDM26TempStringCharNum = 0;
            // The read position is still 0 here, so this test only skips empty lines, such as the
            // one after a trailing '\n'.
            if (FRDM26TempStringCharNum < FRDM26TempStringChar.Length)
            {


                int FRDM26TempStringCharAdd = 0;
                FRDM26TempStringCharNum = 0;
                // Z goes into a 3-character buffer. Slots it does not fill stay '\0' and are part
                // of the string handed to int.Parse.
                FRDM26Z = new char[3];
                FRDM26TempStringCharAdd = 0;
                // Scans at most 4 characters. Digits are copied and counted, and the first
                // character that is not a digit, '-' or '.' is also counted and ends the scan. The
                // count therefore ends as the number of digits plus one separator. Example: for "8
                // 10 -1.234", '8' is stored, the space is counted, and the count stops at 2.
                for (int i = FRDM26TempStringCharNum; i < FRDM26TempStringCharNum + 4 && i < FRDM26TempStringChar.Length; i++)
                {
                    if (FRDM26TempStringChar[i] >= '0' && FRDM26TempStringChar[i] <= '9')
                    {
                        FRDM26Z[FRDM26TempStringCharAdd] = FRDM26TempStringChar[i];
                        FRDM26TempStringCharAdd++;
                    }
                    // A '-' or '.' passes both tests, so in these two integer fields it is neither
                    // stored nor counted. Any other non-digit, a leading space included, stops the
                    // scan.
                    if (FRDM26TempStringChar[i] != '0' && FRDM26TempStringChar[i] != '1' && FRDM26TempStringChar[i] != '2' && FRDM26TempStringChar[i] != '3' && FRDM26TempStringChar[i] != '4' && FRDM26TempStringChar[i] != '5' && FRDM26TempStringChar[i] != '6' && FRDM26TempStringChar[i] != '7' && FRDM26TempStringChar[i] != '8' && FRDM26TempStringChar[i] != '9' && FRDM26TempStringChar[i] != '-' && FRDM26TempStringChar[i] != '.')
                    {
                        FRDM26TempStringCharAdd++;
                        break;
                    }
                }
                int FRDM26ZInt = -1;
                // A line whose first character is a space or a letter stops at once with a count
                // of 1. FRDM26ZInt then stays -1 and the whole line is skipped, which is how
                // header and indented lines drop out.
                if (FRDM26TempStringCharAdd > 1)
                {
                    FRDM26ZInt = int.Parse(new string(FRDM26Z));
                }
                // Only lines with Z above 0 are stored, so row 0 of Dripline keeps its initial
                // values.
                if (FRDM26ZInt > 0)
                {
                    // Moves past the Z digits and their separator. In the example the read
                    // position goes from 0 to 2, the first digit of N.
                    FRDM26TempStringCharNum += FRDM26TempStringCharAdd;
                    FRDM26Z = new char[3];
                    FRDM26TempStringCharAdd = 0;
                    // N is read with the same rules as Z, from the new position. In the example
                    // "10 " gives N = 10 and a count of 3.
                    for (int i = FRDM26TempStringCharNum; i < FRDM26TempStringCharNum + 4 && i < FRDM26TempStringChar.Length; i++)
                    {
                        if (FRDM26TempStringChar[i] >= '0' && FRDM26TempStringChar[i] <= '9')
                        {
                            FRDM26Z[FRDM26TempStringCharAdd] = FRDM26TempStringChar[i];
                            FRDM26TempStringCharAdd++;
                        }
                        if (FRDM26TempStringChar[i] != '0' && FRDM26TempStringChar[i] != '1' && FRDM26TempStringChar[i] != '2' && FRDM26TempStringChar[i] != '3' && FRDM26TempStringChar[i] != '4' && FRDM26TempStringChar[i] != '5' && FRDM26TempStringChar[i] != '6' && FRDM26TempStringChar[i] != '7' && FRDM26TempStringChar[i] != '8' && FRDM26TempStringChar[i] != '9' && FRDM26TempStringChar[i] != '-' && FRDM26TempStringChar[i] != '.')
                        {
                            FRDM26TempStringCharAdd++;
                            break;
                        }
                    }
                    // N is parsed without the count check that guards Z.
                    int FRDM26NInt = int.Parse(new string(FRDM26Z));

                    // In the example the read position becomes 5, the '-' that starts the value
                    // field.
                    FRDM26TempStringCharNum += FRDM26TempStringCharAdd;
                    FRDM26Z = new char[8];
                    FRDM26TempStringCharAdd = 0;
                    // The value field uses an 8-character buffer over at most 7 characters. Here
                    // digits, '-' and '.' are all stored, and the first other character ends the
                    // scan without being counted, since nothing is read after this field. In the
                    // example "-1.234" fills six slots.
                    for (int i = FRDM26TempStringCharNum; i < FRDM26TempStringCharNum + 7 && i < FRDM26TempStringChar.Length; i++)
                    {
                        if (FRDM26TempStringChar[i] == '0' || FRDM26TempStringChar[i] == '1' || FRDM26TempStringChar[i] == '2' || FRDM26TempStringChar[i] == '3' || FRDM26TempStringChar[i] == '4' || FRDM26TempStringChar[i] == '5' || FRDM26TempStringChar[i] == '6' || FRDM26TempStringChar[i] == '7' || FRDM26TempStringChar[i] == '8' || FRDM26TempStringChar[i] == '9' || FRDM26TempStringChar[i] == '-' || FRDM26TempStringChar[i] == '.')
                        {
                            FRDM26Z[FRDM26TempStringCharAdd] = FRDM26TempStringChar[i];
                            FRDM26TempStringCharAdd++;
                        }
                        if (FRDM26TempStringChar[i] != '0' && FRDM26TempStringChar[i] != '1' && FRDM26TempStringChar[i] != '2' && FRDM26TempStringChar[i] != '3' && FRDM26TempStringChar[i] != '4' && FRDM26TempStringChar[i] != '5' && FRDM26TempStringChar[i] != '6' && FRDM26TempStringChar[i] != '7' && FRDM26TempStringChar[i] != '8' && FRDM26TempStringChar[i] != '9' && FRDM26TempStringChar[i] != '-' && FRDM26TempStringChar[i] != '.')
                        {
                            break;
                        }
                    }
                    string FRDM26_S_nFloat = new string(FRDM26Z);

                    // Stores the value times 1000 plus (Z + N) copies of u_keV. This is the same
                    // form as n_Mass and p_Mass, a table value plus one u_keV, so the u_keV terms
                    // cancel in the separation sums below. Example: Z 8, N 10 and value -1.234
                    // give Dripline[8, 10] = -1234 + 18 * u_keV. A later line with the same Z and
                    // N overwrites the earlier one.
                    Dripline[FRDM26ZInt, FRDM26NInt] = double.Parse(FRDM26_S_nFloat) * 1000 + u_keV * (FRDM26ZInt + FRDM26NInt);
                }

            }
        }

        // Separation grids, also indexed [Z, N]. Temp_n_S_N holds the one-step neutron sums,
        // Temp_p_S_N is later reused for the two-step neutron sums, and Temp_p_S_Z for both proton
        // sums. Each grid is reallocated before its own use.
        double[,] Temp_n_S_N = new double[300, 300];
        double[,] Temp_p_S_N = new double[300, 300];
        double[,] Temp_p_S_Z = new double[300, 300];


        // Each cell gets Dripline[Z, N−1] + n_Mass − Dripline[Z, N]; the u_keV parts cancel
        // because (Z+N−1) + 1 − (Z+N) = 0. Example: table values -1.0 at N−1 and 2.0 at N with
        // n_Mass of 8000 + u_keV give -1000 + 8000 − 2000 = 5000. That is positive, so the cell
        // lies on the side the line does not enclose.
        for (int i = 0; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                if (Dripline[i, j] > 0.1 * u_keV && Dripline[i, j - 1] > 0)
                {
                    Temp_n_S_N[i, j] = Dripline[i, j - 1] + n_Mass - Dripline[i, j];
                }
                // Cells without parsed data get -1, so the walk sees them exactly like cells with
                // a negative value. A cell with data whose N−1 neighbour is 0 or less keeps 0, and
                // 0 matches neither the > 0 nor the < 0 test used below.
                if (Dripline[i, j] < 0.1 * u_keV)
                {
                    Temp_n_S_N[i, j] = -1;
                }
            }

        }




        // SetParent with its default keeps the new object's world pose at the origin. With
        // useWorldSpace off, the line's local points then line up with the world positions read
        // from chart children.
        GameObject Dripline_S_N = new GameObject();
        Dripline_S_N.transform.SetParent(NuclideMap_father.transform);
        Dripline_S_N.name = "Sn Dripline (FRDM95)";
        // Flat line facing along the object's Z axis, 0.25 wide, with shadows and occlusion
        // culling off; its look comes from the Sn_Dripline material.
        LineRenderer Dripline_S_N_line = Dripline_S_N.AddComponent<LineRenderer>();
        Dripline_S_N_line.useWorldSpace = false;
        Dripline_S_N_line.startWidth = 0.25f;
        Dripline_S_N_line.endWidth = 0.25f;
        Dripline_S_N_line.alignment = LineAlignment.TransformZ;
        Dripline_S_N_line.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        Dripline_S_N_line.receiveShadows = false;
        Dripline_S_N_line.allowOcclusionWhenDynamic = false;
        Dripline_S_N_line.material = Sn_Dripline;
        int Dripline_S_N_line_num;
        int Dripline_First_Z_num, Dripline_First_N_num;
        int Dripline_Direction;
        int Dripline_LocationZ, Dripline_LocationN;
        Dripline_S_N_line_num = 0;
        Dripline_First_Z_num = 0;
        Dripline_First_N_num = 0;
        Dripline_Direction = 0;
        Dripline_LocationZ = 0;
        Dripline_LocationN = 0;
        Vector3 Dripline_Position_original = new Vector3(0, 0, 0);
        // Start search: for each Z below 30, takes the first N from 9 to 29 that has parsed data
        // and a negative value. Example: if row 8 is positive up to N 15 and negative at N 16, the
        // start cell is (8, 16).
        for (int Dripline_Temp_Z_num = 0; Dripline_Temp_Z_num < 30; Dripline_Temp_Z_num++)
        {
            bool Layered = false;
            for (int Dripline_Temp_N_num = 9; Dripline_Temp_N_num < 30; Dripline_Temp_N_num++)
            {
                if (Dripline[Dripline_Temp_Z_num, Dripline_Temp_N_num] > 0.1 * u_keV && Temp_n_S_N[Dripline_Temp_Z_num, Dripline_Temp_N_num] < 0)
                {
                    Dripline_First_Z_num = Dripline_Temp_Z_num;
                    Dripline_First_N_num = Dripline_Temp_N_num;
                    // Finds the chart child whose Show_Name gives Z equal to the row and A − Z
                    // equal to the column. Its world position becomes the anchor, and every later
                    // point is placed from it in whole steps of X_step per N and Y_step per Z.
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int Input_A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Input_Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (Input_A - Input_Z == Dripline_Temp_N_num && Input_Z == Dripline_Temp_Z_num)
                            {
                                Dripline_LocationZ = Dripline_Temp_Z_num;
                                Dripline_LocationN = Dripline_Temp_N_num;
                                Dripline_Position_original.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                Dripline_Position_original.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // Depth -0.3 is used for every point of this line.
                                Dripline_Position_original.z = -0.3f;
                                Vector3 Temp_Position;
                                // The first two points are the bottom-left and top-left corners of
                                // the start cell. The line therefore begins on the edge this cell
                                // shares with its N−1 neighbour.
                                Temp_Position.x = Dripline_Position_original.x - 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y - 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                // These writes use indices 0 and 1 without setting positionCount,
                                // because a newly added LineRenderer already has two positions.
                                // Each later point raises positionCount by one before it is
                                // written.
                                Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                                Dripline_S_N_line_num++;
                                Temp_Position.x = Dripline_Position_original.x - 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y + 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                                Dripline_S_N_line_num++;
                                Layered = true;
                                Dripline_Direction = 2;
                                break;
                            }
                        }

                    }
                    // Only the first negative cell of a row is tried. If no child matches it, the
                    // search moves to the next row, but the current cell stays set to this one and
                    // Dripline_Direction stays 0.
                    break;
                }


            }
            if (Layered)
            {
                break;
            }
        }

        // Edge walk: at most 2001 passes, ending early once the current Z passes 118. The
        // direction blocks are separate ifs, not else-ifs, so a turn made in one block is acted on
        // by the next block in the same pass. A pass where no test matches, such as one meeting a
        // neighbour that holds 0, adds nothing and leaves the state unchanged, so the walk idles
        // until the count runs out.
        for (int infiniteloop = 0; infiniteloop <= 2000 && Dripline_First_Z_num <= 118; infiniteloop++)
        {
            // The walk is at the top-left corner of the current cell, going up its left edge.
            if (Dripline_Direction == 2)
            {
                bool IsTrue = false;
                // If the cell above is negative, the walk moves up to it and adds its top-left
                // corner, extending the same edge by one Y_step.
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_n_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num;
                    int ZNum = Dripline_First_Z_num + 1;
                    Vector3 Temp_Position;
                    // Example: anchor at N 16, Z 8 with world position (x0, y0) and both steps 1.
                    // Moving to N 16, Z 9 gives the point (x0 − 0.5, y0 + 1.5).
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = -0.3f;

                    // SetPosition accepts only indices below positionCount, so the count is raised
                    // first.
                    Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                    Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                    Dripline_S_N_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                // If the cell above is positive, the walk stays in this cell and adds its
                // top-right corner, turning to run right along the top edge (direction 3).
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_n_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num;
                    int ZNum = Dripline_First_Z_num;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = -0.3f;
                    Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                    Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                    Dripline_S_N_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 3;
                }
            }
            // The walk is at the top-right corner of the current cell, going right along its top
            // edge.
            if (Dripline_Direction == 3)
            {
                bool IsTrue = false;
                // If the upper-right diagonal is negative, the edge turns up. The corner just
                // reached is that cell's bottom-left, so the walk moves to it, adds its top-left
                // corner one Y_step higher and switches to direction 2.
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_n_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num + 1;
                    int ZNum = Dripline_First_Z_num + 1;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = -0.3f;
                    Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                    Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                    Dripline_S_N_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                // If the diagonal is positive, the next move depends on the right-hand neighbour
                // in the same row.
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_n_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    // If the right neighbour is negative, the walk moves to it and adds its
                    // top-right corner, continuing along top edges.
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_n_S_N[Dripline_First_Z_num, Dripline_First_N_num + 1] < 0)
                    {
                        int XNum = Dripline_First_N_num + 1;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                        Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                        Dripline_S_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 3;
                    }
                    // This test reads the current cell after the branch above may already have
                    // moved it one step right, so it then checks the cell beyond. If that right
                    // neighbour is positive, the walk adds the current cell's bottom-right corner
                    // and turns down its right edge (direction 4).
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_n_S_N[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                        Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                        Dripline_S_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
            }
            // The walk is at the bottom-right corner of the current cell, going down its right
            // edge.
            if (Dripline_Direction == 4)
            {
                bool IsTrue = false;
                // If the lower-right diagonal is positive and the cell below is negative, the walk
                // steps down and adds that cell's bottom-right corner, staying in direction 4. If
                // the cell below is also positive, nothing is added and the state does not change.
                if (!IsTrue && Dripline[Dripline_First_Z_num - 1, Dripline_First_N_num + 1] > 0 && Temp_n_S_N[Dripline_First_Z_num - 1, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num - 1, Dripline_First_N_num] > 0 && Temp_n_S_N[Dripline_First_Z_num - 1, Dripline_First_N_num] < 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num - 1;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                        Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                        Dripline_S_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
                // Otherwise the walk scans right along the current row from N + 2 for the next
                // negative cell, since N + 1 is the positive cell the edge just ran down beside.
                // The line jumps straight to that cell's bottom-left corner, climbs to its
                // top-left corner and resumes direction 2.
                for (int i = 2; Dripline_First_N_num + i < 300 && IsTrue == false; i++)
                {
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num + i] > 0 && Temp_n_S_N[Dripline_First_Z_num, Dripline_First_N_num + i] < 0)
                    {
                        IsTrue = true;
                        int XNum = Dripline_First_N_num + i;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                        Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                        Dripline_S_N_line_num++;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_S_N_line.positionCount = Dripline_S_N_line_num + 1;
                        Dripline_S_N_line.SetPosition(Dripline_S_N_line_num, Temp_Position);
                        Dripline_S_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 2;
                        break;
                    }

                }
            }
        }



        // Two-step neutron case: Dripline[Z, N−2] + 2 * n_Mass − Dripline[Z, N], with the same -1
        // for cells without data. The u_keV parts cancel because (Z+N−2) + 2 − (Z+N) = 0. Example:
        // -1.0 at N−2 and 2.0 at N with n_Mass of 8000 + u_keV give -1000 + 16000 − 2000 = 13000.
        Temp_p_S_N = new double[300, 300];
        for (int i = 0; i < 300; i++)
        {
            for (int j = 2; j < 300; j++)
            {
                if (Dripline[i, j] > 0.1 * u_keV && Dripline[i, j - 2] > 0)
                {
                    Temp_p_S_N[i, j] = Dripline[i, j - 2] + 2 * n_Mass - Dripline[i, j];
                }
                if (Dripline[i, j] < 0.1 * u_keV)
                {
                    Temp_p_S_N[i, j] = -1;
                }
            }

        }
        // Second overlay, 0.3 wide with the S2n_Dripline material. It is drawn at depth -0.31 so
        // it does not share a plane with the -0.3 lines.
        GameObject Dripline_S2_N = new GameObject();
        Dripline_S2_N.transform.SetParent(NuclideMap_father.transform);
        Dripline_S2_N.name = "S2n Dripline (FRDM95)";
        LineRenderer Dripline_S2_N_line = Dripline_S2_N.AddComponent<LineRenderer>();
        Dripline_S2_N_line.useWorldSpace = false;
        Dripline_S2_N_line.startWidth = 0.3f;
        Dripline_S2_N_line.endWidth = 0.3f;
        Dripline_S2_N_line.alignment = LineAlignment.TransformZ;
        Dripline_S2_N_line.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        Dripline_S2_N_line.receiveShadows = false;
        Dripline_S2_N_line.allowOcclusionWhenDynamic = false;
        Dripline_S2_N_line.material = S2n_Dripline;
        int Dripline_S2_N_line_num = 0;
        Dripline_First_Z_num = 0;
        Dripline_First_N_num = 0;
        Dripline_Direction = 0;
        Dripline_LocationZ = 0;
        Dripline_LocationN = 0;
        Dripline_Position_original = new Vector3(0, 0, 0);
        // Same start search as the first line, except that the column scan begins at N 12.
        for (int Dripline_Temp_Z_num = 0; Dripline_Temp_Z_num < 30; Dripline_Temp_Z_num++)
        {
            bool Layered = false;
            for (int Dripline_Temp_N_num = 12; Dripline_Temp_N_num < 30; Dripline_Temp_N_num++)
            {
                if (Dripline[Dripline_Temp_Z_num, Dripline_Temp_N_num] > 0.1 * u_keV && Temp_p_S_N[Dripline_Temp_Z_num, Dripline_Temp_N_num] < 0)
                {
                    Dripline_First_Z_num = Dripline_Temp_Z_num;
                    Dripline_First_N_num = Dripline_Temp_N_num;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int Input_A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Input_Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (Input_A - Input_Z == Dripline_Temp_N_num && Input_Z == Dripline_Temp_Z_num)
                            {
                                Dripline_LocationZ = Dripline_Temp_Z_num;
                                Dripline_LocationN = Dripline_Temp_N_num;
                                Dripline_Position_original.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                Dripline_Position_original.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // The anchor's depth of -0.31 carries into every later point of
                                // this line through Dripline_Position_original.z.
                                Dripline_Position_original.z = -0.31f;
                                Vector3 Temp_Position;
                                Temp_Position.x = Dripline_Position_original.x - 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y - 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                                Dripline_S2_N_line_num++;
                                Temp_Position.x = Dripline_Position_original.x - 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y + 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                                Dripline_S2_N_line_num++;
                                Layered = true;
                                Dripline_Direction = 2;
                                break;
                            }
                        }

                    }
                    break;
                }


            }
            if (Layered)
            {
                break;
            }
        }
        // Same walk, transitions and pass limits as the first line, reading Temp_p_S_N in place of
        // Temp_n_S_N.
        for (int infiniteloop = 0; infiniteloop <= 2000 && Dripline_First_Z_num <= 118; infiniteloop++)
        {
            if (Dripline_Direction == 2)
            {
                bool IsTrue = false;
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_p_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num;
                    int ZNum = Dripline_First_Z_num + 1;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = Dripline_Position_original.z;

                    Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                    Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                    Dripline_S2_N_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_p_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num;
                    int ZNum = Dripline_First_Z_num;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = Dripline_Position_original.z;
                    Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                    Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                    Dripline_S2_N_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 3;
                }
            }
            if (Dripline_Direction == 3)
            {
                bool IsTrue = false;
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num + 1;
                    int ZNum = Dripline_First_Z_num + 1;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = Dripline_Position_original.z;
                    Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                    Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                    Dripline_S2_N_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_N[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_p_S_N[Dripline_First_Z_num, Dripline_First_N_num + 1] < 0)
                    {
                        int XNum = Dripline_First_N_num + 1;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                        Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                        Dripline_S2_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 3;
                    }
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_p_S_N[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                        Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                        Dripline_S2_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
            }
            if (Dripline_Direction == 4)
            {
                bool IsTrue = false;
                if (!IsTrue && Dripline[Dripline_First_Z_num - 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_N[Dripline_First_Z_num - 1, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num - 1, Dripline_First_N_num] > 0 && Temp_p_S_N[Dripline_First_Z_num - 1, Dripline_First_N_num] < 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num - 1;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                        Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                        Dripline_S2_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
                for (int i = 2; Dripline_First_N_num + i < 300 && IsTrue == false; i++)
                {
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num + i] > 0 && Temp_p_S_N[Dripline_First_Z_num, Dripline_First_N_num + i] < 0)
                    {
                        IsTrue = true;
                        int XNum = Dripline_First_N_num + i;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                        Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                        Dripline_S2_N_line_num++;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_S2_N_line.positionCount = Dripline_S2_N_line_num + 1;
                        Dripline_S2_N_line.SetPosition(Dripline_S2_N_line_num, Temp_Position);
                        Dripline_S2_N_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 2;
                        break;
                    }

                }
            }
        }


        // The proton grids swap the roles of Z and N: neighbours are taken one or two rows lower
        // in Z instead of one or two columns lower in N.
        Temp_p_S_Z = new double[300, 300];
        // Third overlay, 0.25 wide at depth -0.3 with the Sp_Dripline material.
        GameObject Dripline_Sp = new GameObject();
        Dripline_Sp.transform.SetParent(NuclideMap_father.transform);
        Dripline_Sp.name = "Sp Dripline (FRDM95)";
        LineRenderer Dripline_Sp_line = Dripline_Sp.AddComponent<LineRenderer>();
        Dripline_Sp_line.useWorldSpace = false;
        Dripline_Sp_line.startWidth = 0.25f;
        Dripline_Sp_line.endWidth = 0.25f;
        Dripline_Sp_line.alignment = LineAlignment.TransformZ;
        Dripline_Sp_line.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        Dripline_Sp_line.receiveShadows = false;
        Dripline_Sp_line.allowOcclusionWhenDynamic = false;
        Dripline_Sp_line.material = Sp_Dripline;
        int Dripline_Sp_line_num = 0;

        // Each cell gets Dripline[Z−1, N] + p_Mass − Dripline[Z, N]. Row 0 is never computed and
        // keeps 0. Example: 3.0 at Z−1 and 1.0 at Z with p_Mass of 7000 + u_keV give 3000 + 7000 −
        // 1000 = 9000.
        for (int i = 1; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                if (Dripline[i, j] > 0.1 * u_keV && Dripline[i - 1, j] > 0)
                {
                    Temp_p_S_Z[i, j] = Dripline[i - 1, j] + p_Mass - Dripline[i, j];
                }
                if (Dripline[i, j] < 0.1 * u_keV)
                {
                    Temp_p_S_Z[i, j] = -1;
                }
            }

        }
        // Start search over columns: for each N below 30, takes the first Z from 9 to 29 that has
        // parsed data and a negative value.
        for (int Dripline_Temp_N_num = 0; Dripline_Temp_N_num < 30; Dripline_Temp_N_num++)
        {
            bool Layered = false;
            for (int Dripline_Temp_Z_num = 9; Dripline_Temp_Z_num < 30; Dripline_Temp_Z_num++)
            {
                if (Dripline[Dripline_Temp_Z_num, Dripline_Temp_N_num] > 0.1 * u_keV && Temp_p_S_Z[Dripline_Temp_Z_num, Dripline_Temp_N_num] < 0)
                {
                    Dripline_First_Z_num = Dripline_Temp_Z_num;
                    Dripline_First_N_num = Dripline_Temp_N_num;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int Input_A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Input_Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (Input_A - Input_Z == Dripline_Temp_N_num && Input_Z == Dripline_Temp_Z_num)
                            {
                                Dripline_LocationZ = Dripline_Temp_Z_num;
                                Dripline_LocationN = Dripline_Temp_N_num;
                                Dripline_Position_original.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                Dripline_Position_original.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                Dripline_Position_original.z = -0.3f;
                                Vector3 Temp_Position;
                                // The first two points are the bottom-left and bottom-right
                                // corners of the start cell, the edge it shares with its Z−1
                                // neighbour. For this line direction 2 runs right along bottom
                                // edges, 3 runs up a right edge and 4 runs left along a top edge.
                                Temp_Position.x = Dripline_Position_original.x - 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y - 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                                Dripline_Sp_line_num++;
                                Temp_Position.x = Dripline_Position_original.x + 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y - 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                                Dripline_Sp_line_num++;
                                Layered = true;
                                Dripline_Direction = 2;
                                break;
                            }
                        }

                    }
                    break;
                }


            }
            if (Layered)
            {
                break;
            }
        }
        // At most 601 passes, ending once the current N passes 177. The transitions mirror the
        // neutron walk with Z and N exchanged, and the same in-pass chaining of blocks applies.
        for (int infiniteloop = 0; infiniteloop <= 600 && Dripline_First_N_num <= 177; infiniteloop++)
        {
            // The walk is at the bottom-right corner of the current cell, going right.
            if (Dripline_Direction == 2)
            {
                bool IsTrue = false;
                // If the right neighbour is negative, the walk moves to it and adds its
                // bottom-right corner.
                if (!IsTrue && Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num, Dripline_First_N_num + 1] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num + 1;
                    int ZNum = Dripline_First_Z_num;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                    Temp_Position.z = -0.3f;

                    Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                    Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                    Dripline_Sp_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                // If the right neighbour is positive, the walk adds the current cell's top-right
                // corner and turns up (direction 3).
                if (!IsTrue && Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num;
                    int ZNum = Dripline_First_Z_num;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = -0.3f;
                    Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                    Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                    Dripline_Sp_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 3;
                }
            }
            if (Dripline_Direction == 3)
            {
                bool IsTrue = false;
                // If the upper-right diagonal is negative, the walk moves to it and adds its
                // bottom-right corner, returning to direction 2. The corner reached so far is that
                // cell's bottom-left.
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num + 1;
                    int ZNum = Dripline_First_Z_num + 1;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                    Temp_Position.z = -0.3f;
                    Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                    Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                    Dripline_Sp_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                // If the diagonal is positive, the cell above decides. When it is negative, the
                // walk moves up and adds its top-right corner. When it is positive, the walk adds
                // the current cell's top-left corner and turns left along the top (direction 4).
                // The second test reads the cell the first may have just moved to.
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num] < 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num + 1;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                        Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                        Dripline_Sp_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 3;
                    }
                    if (Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                        Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                        Dripline_Sp_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
            }
            if (Dripline_Direction == 4)
            {
                bool IsTrue = false;
                // If the upper-left diagonal is positive and the left neighbour is negative, the
                // walk steps left and adds that cell's top-left corner, staying in direction 4.
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num - 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num - 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num - 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num, Dripline_First_N_num - 1] < 0)
                    {
                        int XNum = Dripline_First_N_num - 1;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                        Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                        Dripline_Sp_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
                // Otherwise the walk scans up the current column from Z + 2 for the next negative
                // cell. It jumps to that cell's bottom-left corner, adds its bottom-right corner
                // and resumes direction 2.
                for (int i = 2; Dripline_First_N_num + i < 300 && IsTrue == false; i++)
                {
                    if (Dripline[Dripline_First_Z_num + i, Dripline_First_N_num] > 0 && Temp_p_S_Z[Dripline_First_Z_num + i, Dripline_First_N_num] < 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num + i;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                        Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                        Dripline_Sp_line_num++;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_Sp_line.positionCount = Dripline_Sp_line_num + 1;
                        Dripline_Sp_line.SetPosition(Dripline_Sp_line_num, Temp_Position);
                        Dripline_Sp_line_num++;
                        Dripline_First_N_num = XNum;
                        Dripline_First_Z_num = ZNum;
                        Dripline_Direction = 2;
                        break;
                    }

                }
            }
        }

        // Fourth overlay, drawn by the same walk as the third on the two-step proton grid. It is
        // 0.3 wide with the S2p_Dripline material, and its depth of -0.31 comes from the anchor.
        GameObject Dripline_Sp2 = new GameObject();
        Dripline_Sp2.transform.SetParent(NuclideMap_father.transform);
        Dripline_Sp2.name = "S2p Dripline (FRDM95)";
        LineRenderer Dripline_Sp2_line = Dripline_Sp2.AddComponent<LineRenderer>();
        Dripline_Sp2_line.useWorldSpace = false;
        Dripline_Sp2_line.startWidth = 0.3f;
        Dripline_Sp2_line.endWidth = 0.3f;
        Dripline_Sp2_line.alignment = LineAlignment.TransformZ;
        Dripline_Sp2_line.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        Dripline_Sp2_line.receiveShadows = false;
        Dripline_Sp2_line.allowOcclusionWhenDynamic = false;
        Dripline_Sp2_line.material = S2p_Dripline;

        // Each cell gets Dripline[Z−2, N] + 2 * p_Mass − Dripline[Z, N] for Z of 2 or more. In row
        // 1 only cells without data are set, to -1, and row 0 stays 0. Example: 3.0 at Z−2 and 1.0
        // at Z with p_Mass of 7000 + u_keV give 3000 + 14000 − 1000 = 16000.
        Temp_p_S_Z = new double[300, 300];
        for (int i = 1; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                if (i >= 2 && Dripline[i, j] > 0.1 * u_keV && Dripline[i - 2, j] > 0)
                {
                    Temp_p_S_Z[i, j] = Dripline[i - 2, j] + 2 * p_Mass - Dripline[i, j];
                }
                if (Dripline[i, j] < 0.1 * u_keV)
                {
                    Temp_p_S_Z[i, j] = -1;
                }
            }

        }
        int Dripline_Sp2_line_num = 0;
        // Column-wise start search as for the third line, with Z starting at 12.
        for (int Dripline_Temp_N_num = 0; Dripline_Temp_N_num < 30; Dripline_Temp_N_num++)
        {
            bool Layered = false;
            for (int Dripline_Temp_Z_num = 12; Dripline_Temp_Z_num < 30; Dripline_Temp_Z_num++)
            {
                if (Dripline[Dripline_Temp_Z_num, Dripline_Temp_N_num] > 0.1 * u_keV && Temp_p_S_Z[Dripline_Temp_Z_num, Dripline_Temp_N_num] < 0)
                {
                    Dripline_First_Z_num = Dripline_Temp_Z_num;
                    Dripline_First_N_num = Dripline_Temp_N_num;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int Input_A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Input_Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (Input_A - Input_Z == Dripline_Temp_N_num && Input_Z == Dripline_Temp_Z_num)
                            {
                                Dripline_LocationZ = Dripline_Temp_Z_num;
                                Dripline_LocationN = Dripline_Temp_N_num;
                                Dripline_Position_original.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                Dripline_Position_original.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                Dripline_Position_original.z = -0.31f;
                                Vector3 Temp_Position;
                                Temp_Position.x = Dripline_Position_original.x - 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y - 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                                Dripline_Sp2_line_num++;
                                Temp_Position.x = Dripline_Position_original.x + 0.5f * X_step;
                                Temp_Position.y = Dripline_Position_original.y - 0.5f * Y_step;
                                Temp_Position.z = Dripline_Position_original.z;
                                Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                                Dripline_Sp2_line_num++;
                                Layered = true;
                                Dripline_Direction = 2;
                                break;
                            }
                        }

                    }
                    break;
                }


            }
            if (Layered)
            {
                break;
            }
        }
        // Same walk and limits as the third line, reading the two-step proton grid.
        for (int infiniteloop = 0; infiniteloop <= 600 && Dripline_First_N_num <= 177; infiniteloop++)
        {
            if (Dripline_Direction == 2)
            {
                bool IsTrue = false;
                if (!IsTrue && Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num, Dripline_First_N_num + 1] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num + 1;
                    int ZNum = Dripline_First_Z_num;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                    Temp_Position.z = Dripline_Position_original.z;

                    Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                    Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                    Dripline_Sp2_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                if (!IsTrue && Dripline[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num;
                    int ZNum = Dripline_First_Z_num;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                    Temp_Position.z = Dripline_Position_original.z;
                    Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                    Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                    Dripline_Sp2_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 3;
                }
            }
            if (Dripline_Direction == 3)
            {
                bool IsTrue = false;
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] < 0)
                {
                    IsTrue = true;
                    int XNum = Dripline_First_N_num + 1;
                    int ZNum = Dripline_First_Z_num + 1;
                    Vector3 Temp_Position;
                    Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                    Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                    Temp_Position.z = Dripline_Position_original.z;
                    Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                    Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                    Dripline_Sp2_line_num++;
                    Dripline_First_Z_num = ZNum;
                    Dripline_First_N_num = XNum;
                    Dripline_Direction = 2;
                }
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num + 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num] < 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num + 1;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                        Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                        Dripline_Sp2_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 3;
                    }
                    if (Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num] > 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                        Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                        Dripline_Sp2_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
            }
            if (Dripline_Direction == 4)
            {
                bool IsTrue = false;
                if (!IsTrue && Dripline[Dripline_First_Z_num + 1, Dripline_First_N_num - 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num + 1, Dripline_First_N_num - 1] > 0)
                {
                    IsTrue = true;
                    if (Dripline[Dripline_First_Z_num, Dripline_First_N_num - 1] > 0 && Temp_p_S_Z[Dripline_First_Z_num, Dripline_First_N_num - 1] < 0)
                    {
                        int XNum = Dripline_First_N_num - 1;
                        int ZNum = Dripline_First_Z_num;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step + 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                        Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                        Dripline_Sp2_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 4;
                    }
                }
                for (int i = 2; Dripline_First_N_num + i < 300 && IsTrue == false; i++)
                {
                    if (Dripline[Dripline_First_Z_num + i, Dripline_First_N_num] > 0 && Temp_p_S_Z[Dripline_First_Z_num + i, Dripline_First_N_num] < 0)
                    {
                        int XNum = Dripline_First_N_num;
                        int ZNum = Dripline_First_Z_num + i;
                        Vector3 Temp_Position;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step - 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = Dripline_Position_original.z;
                        Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                        Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                        Dripline_Sp2_line_num++;
                        Temp_Position.x = Dripline_Position_original.x + (XNum - Dripline_LocationN) * X_step + 0.5f * X_step;
                        Temp_Position.y = Dripline_Position_original.y + (ZNum - Dripline_LocationZ) * Y_step - 0.5f * Y_step;
                        Temp_Position.z = -0.3f;
                        Dripline_Sp2_line.positionCount = Dripline_Sp2_line_num + 1;
                        Dripline_Sp2_line.SetPosition(Dripline_Sp2_line_num, Temp_Position);
                        Dripline_Sp2_line_num++;
                        Dripline_First_Z_num = ZNum;
                        Dripline_First_N_num = XNum;
                        Dripline_Direction = 2;
                        break;
                    }

                }
            }
        }

        // All four overlays start hidden. They stay under NuclideMap_father with their points
        // already set and show once they are activated.
        Dripline_S_N.SetActive(false);
        Dripline_S2_N.SetActive(false);
        Dripline_Sp.SetActive(false);
        Dripline_Sp2.SetActive(false);
    }
}
