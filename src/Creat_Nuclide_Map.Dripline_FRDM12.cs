/*
 * Reads the FRDM12 text table into a 300 by 300 grid of values and derives four difference grids
 * from it: Sn, S2n, Sp and S2p. Each grid adds a neighbour's value plus the n_keV or p_keV
 * constant and subtracts the cell's own value. For each grid it traces a staircase outline along
 * the edge where the difference turns negative. It draws that outline as a LineRenderer child of
 * NuclideMap_father, placed relative to the Show_Name tile that matches the starting cell. The
 * four passes run in a fixed order and share the local trace variables. Every line is created
 * inactive. AME_Data, FRDM12 and the Show_Name tiles under NuclideMap_father must already be set
 * up, or no start tile can be found.
 */
using UnityEngine;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Builds the four lines in one call; calling it again adds another set of four children rather
    /// than replacing the existing ones.
    /// </summary>
    public void Dripline_FRDM12()
    {
        //Read FRDM2012 Data
        double[,] S_data = new double[300, 300];
        for (int j = 0; j < 300; j++)
        {
            // The inner loop starts at 1, so column 0 stays 0.0. Because every difference grid
            // requires the neighbour cell to be above zero, Sn[j, 1] is never computed and stays
            // 0.
            for (int i = 1; i < 300; i++)
            {
                S_data[j, i] = 1.0;
            }
        }
        // Both constants are the AME mass field plus u_keV and are added in every difference
        // formula below; p_keV is used the same way for the proton grids.
        double n_keV = double.Parse(AME_Data[n_AMELocation].Mass) + u_keV;//neutron amu -> keV
        double p_keV = double.Parse(AME_Data[p_AMELocation].Mass) + u_keV;//proton amu -> keV
        // Each text line is expected to hold three fields, each followed by a single separator
        // character. Only the first separator is skipped between fields, so a run of spaces would
        // shift the later fields.
        foreach (string eachLine in FRDM12.text.Split('\n'))
        {
            char[] eachChar = eachLine.ToCharArray();
            char[] numC = new char[5];
            int counter = 0;
            // counter is always 0 at this point, so this test only skips empty lines such as the
            // one left after a trailing '\n'.
            if (counter < eachChar.Length)
            {
                int numI = 0;
                counter = 0;

                // Reads the first field from at most four characters. Digits are copied into a
                // three-slot buffer, and '-' or '.' are passed over without being stored.
                numC = new char[3];
                numI = 0;
                for (int i = counter; i < (counter + 4) && i < eachChar.Length; i++)
                {
                    if (eachChar[i] >= '0' && eachChar[i] <= '9')
                    {
                        numC[numI] = eachChar[i];
                        numI++;
                    }
                    // Any character other than a digit, '-' or '.' ends the field. numI is bumped
                    // once more so that counter later also steps over this separator.
                    if (eachChar[i] != '0' && eachChar[i] != '1' && eachChar[i] != '2' && eachChar[i] != '3' && eachChar[i] != '4' && eachChar[i] != '5' && eachChar[i] != '6' && eachChar[i] != '7' && eachChar[i] != '8' && eachChar[i] != '9' && eachChar[i] != '-' && eachChar[i] != '.')
                    {
                        numI++;
                        break;
                    }
                }
                int read_i1 = -1;
                // A line that starts with a separator gets numI of 1 and is left with read_i1 at
                // -1. So does a lone one-digit field with no separator after it, because numI also
                // stays at 1.
                if (numI > 1)
                {
                    read_i1 = int.Parse(new string(numC));
                }
                // Lines whose first field is missing or not positive are ignored, which also skips
                // any text header.
                if (read_i1 > 0)
                {
                    // numI now counts the digits plus the separator. For "12 14 3.5" it is 3, so
                    // the second field starts at index 3.
                    counter = counter + numI;

                    numC = new char[3];
                    numI = 0;
                    for (int i = counter; i < (counter + 4) && i < eachChar.Length; i++)
                    {
                        if (eachChar[i] >= '0' && eachChar[i] <= '9')
                        {
                            numC[numI] = eachChar[i];
                            numI++;
                        }
                        if (eachChar[i] != '0' && eachChar[i] != '1' && eachChar[i] != '2' && eachChar[i] != '3' && eachChar[i] != '4' && eachChar[i] != '5' && eachChar[i] != '6' && eachChar[i] != '7' && eachChar[i] != '8' && eachChar[i] != '9' && eachChar[i] != '-' && eachChar[i] != '.')
                        {
                            numI++;
                            break;
                        }
                    }
                    // The second field is parsed without the numI > 1 check, so a line whose first
                    // field is valid must also carry a second one.
                    int read_i2 = int.Parse(new string(numC));
                    counter = counter + numI;

                    // The third field may hold up to seven characters into an eight-slot buffer,
                    // and it keeps '-' and '.' so decimals and negative values are read. Here a
                    // separator stops the loop without advancing numI, since nothing is read after
                    // it.
                    numC = new char[8];
                    numI = 0;
                    for (int i = counter; i < (counter + 7) && i < eachChar.Length; i++)
                    {
                        if (eachChar[i] == '0' || eachChar[i] == '1' || eachChar[i] == '2' || eachChar[i] == '3' || eachChar[i] == '4' || eachChar[i] == '5' || eachChar[i] == '6' || eachChar[i] == '7' || eachChar[i] == '8' || eachChar[i] == '9' || eachChar[i] == '-' || eachChar[i] == '.')
                        {
                            numC[numI] = eachChar[i];
                            numI++;
                        }
                        if (eachChar[i] != '0' && eachChar[i] != '1' && eachChar[i] != '2' && eachChar[i] != '3' && eachChar[i] != '4' && eachChar[i] != '5' && eachChar[i] != '6' && eachChar[i] != '7' && eachChar[i] != '8' && eachChar[i] != '9' && eachChar[i] != '-' && eachChar[i] != '.')
                        {
                            break;
                        }
                    }

                    // Stores the value times 1000 plus u_keV times the sum of both indices. For
                    // "12 14 3.5" that gives S_data[12, 14] = 3500 + 26 * u_keV. A later line with
                    // the same pair overwrites the earlier one.
                    S_data[read_i1, read_i2] = double.Parse(new string(numC)) * 1000 + u_keV * (read_i1 + read_i2);

                }
            }
        }
        //--------Sn---------
        double[,] Sn = new double[300, 300];
        // Sn compares each cell with its left neighbour in the same row: the neighbour's value
        // plus n_keV minus the cell's own value.
        for (int j = 0; j < 300; j++)
        {
            for (int i = 1; i < 300; i++)
            {
                // A value is computed only when the cell is above 0.1 * u_keV and the left
                // neighbour is above zero. A neighbour still at 1.0 passes the second test.
                if (S_data[j, i] > 0.1 * u_keV && S_data[j, i - 1] > 0.0)
                {
                    Sn[j, i] = S_data[j, i - 1] + n_keV - S_data[j, i];
                }
                // Cells below 0.1 * u_keV are marked -1. This includes cells left at the initial
                // 1.0 whenever u_keV exceeds 10, so empty cells and negative differences look the
                // same to the tracer.
                if (S_data[j, i] < 0.1 * u_keV)
                {
                    Sn[j, i] = -1;
                }
            }
        }

        //Draw Sn line
        GameObject Line_Sn = new GameObject();
        // Parenting under NuclideMap_father keeps the line with the map tiles. The name is the
        // label the object carries in the hierarchy.
        Line_Sn.transform.SetParent(NuclideMap_father.transform);
        Line_Sn.name = "Sn Dripline (FRDM12)";
        LineRenderer lineRenderer_Sn = Line_Sn.AddComponent<LineRenderer>();
        // With useWorldSpace off, the points are read in Line_Sn's own space. They are built from
        // tile positions plus multiples of X_step and Y_step.
        lineRenderer_Sn.useWorldSpace = false;
        lineRenderer_Sn.startWidth = 0.25f;
        lineRenderer_Sn.endWidth = 0.25f;
        // TransformZ makes the ribbon face along the line object's Z axis, so it lies flat in the
        // plane of the map instead of turning toward the camera.
        lineRenderer_Sn.alignment = LineAlignment.TransformZ;
        lineRenderer_Sn.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        lineRenderer_Sn.receiveShadows = false;
        lineRenderer_Sn.allowOcclusionWhenDynamic = false;
        lineRenderer_Sn.material = Sn_Dripline;
        // These locals are shared by all four traces. sum is the next point index, n is the trace
        // state (2, 3 or 4, with 0 meaning no start found), n_i and n_j are the current cell, and
        // k_now, j_now and N_pos hold the start cell and its tile position.
        int sum = 0;
        int k_now = 0, j_now = 0, n = 0, n_i = 0, n_j = 0;
        Vector3 N_pos = new Vector3(0, 0, 0);
        // Scans rows 0 to 29, and in each row columns 9 to 29, for the first filled cell whose Sn
        // is negative. That cell becomes the start of the outline.
        for (int k = 0; k < 30; k++)
        {
            bool breakTag = false;
            for (int j = 9; j < 30; j++)
            {
                if (S_data[k, j] > 0.1 * u_keV && Sn[k, j] < 0)
                {
                    n_i = k;
                    n_j = j;
                    // Looks for the tile whose Show_Name matches the start cell, with Z equal to
                    // the row and A - Z equal to the column. Only that tile's position is used;
                    // every later point is an offset from it.
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (A - Z == j && Z == k)
                            {
                                k_now = k;
                                j_now = j;
                                N_pos.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                N_pos.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // The z value puts the line at a fixed depth in front of the
                                // tiles. S2n and S2p use -0.31 so their lines do not share a depth
                                // with Sn and Sp.
                                N_pos.z = -0.3f;//Line on the front plane of Nuclide Maps

                                // The first two points go to the bottom-left and top-left corners
                                // of the start cell, i.e. its left edge. They fill the two
                                // position slots a new LineRenderer has by default, so
                                // positionCount is not raised here.
                                lineRenderer_Sn.SetPosition(sum, new Vector3(N_pos.x - X_step * 0.5f, N_pos.y - Y_step * 0.5f, N_pos.z));//Add
                                sum++;
                                lineRenderer_Sn.SetPosition(sum, new Vector3(N_pos.x - X_step * 0.5f, N_pos.y + Y_step * 0.5f, N_pos.z));//Add
                                sum++;
                                breakTag = true;
                                n = 2;
                                break;
                            }
                        }
                    }
                    // The column scan stops at the first negative cell even if no tile matched it.
                    // In that case breakTag stays false and the next row is scanned, while n_i and
                    // n_j keep the last candidate.
                    break;
                }
            }
            if (breakTag)
                break;
        }
        // Walks the outline for at most 2001 steps, or until the current row passes 118. The
        // states are checked in the order 2, 3, 4 without else, so one pass can move through more
        // than one state.
        for (int p = 0; p <= 2000 && n_i <= 118; p++)
        {
            // State 2: the last point is a top-left corner and the trace is climbing the left side
            // of the negative region.
            if (n == 2)
            {
                bool tag = false;
                // If the cell above is also negative, the outline keeps climbing: it adds that
                // cell's top-left corner and stays in state 2.
                if (!tag && S_data[n_i + 1, n_j] > 0 && Sn[n_i + 1, n_j] < 0)
                {
                    tag = true;
                    int j_pos = n_j;
                    int k_pos = n_i + 1;
                    // A corner's position is the start tile's position plus the cell offset. For
                    // start [20, 15] and cell [21, 15], x is N_pos.x - 0.5 * X_step and y is
                    // N_pos.y + 1.5 * Y_step.
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S1
                    // Each new point raises positionCount by one before SetPosition writes to the
                    // new last slot, so the count always equals sum.
                    lineRenderer_Sn.positionCount = (sum + 1);
                    lineRenderer_Sn.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                // If the cell above is positive, the outline turns right along the top of the
                // current cell. It adds the top-right corner and moves to state 3 without moving
                // the cell.
                if (!tag && S_data[n_i + 1, n_j] > 0 && Sn[n_i + 1, n_j] > 0)
                {
                    tag = true;
                    int j_pos = n_j;
                    int k_pos = n_i;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S4
                    lineRenderer_Sn.positionCount = sum + 1;
                    lineRenderer_Sn.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 3;
                }
            }
            // State 3: the trace is heading right along a top edge. The diagonal cell up and to
            // the right decides whether it climbs again.
            if (n == 3)
            {
                bool tag = false;
                // A negative diagonal cell means the edge steps up. The trace adds that cell's
                // top-left corner, moves into it and returns to state 2.
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && Sn[n_i + 1, n_j + 1] < 0)
                {
                    tag = true;
                    int j_pos = n_j + 1;
                    int k_pos = n_i + 1;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S1
                    lineRenderer_Sn.positionCount = (sum + 1);
                    lineRenderer_Sn.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                // A positive diagonal cell means the edge does not climb here. The cell to the
                // right then decides whether the trace keeps going right or turns down.
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && Sn[n_i + 1, n_j + 1] > 0)
                {
                    tag = true;
                    // If the right neighbour is negative, the top edge continues: the trace adds
                    // that cell's top-right corner and moves one column right.
                    if (S_data[n_i, n_j + 1] > 0 && Sn[n_i, n_j + 1] < 0)
                    {
                        int j_pos = n_j + 1;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S4
                        lineRenderer_Sn.positionCount = sum + 1;
                        lineRenderer_Sn.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 3;
                    }
                    // This test reads n_j after the block above may have moved it. After a step
                    // right it checks the next column over. If that neighbour is positive, the
                    // trace adds the current cell's bottom-right corner and enters state 4.
                    if (S_data[n_i, n_j + 1] > 0 && Sn[n_i, n_j + 1] > 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S2
                        lineRenderer_Sn.positionCount = sum + 1;
                        lineRenderer_Sn.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
            }
            // State 4: the trace has turned down the right side of a cell and looks for where the
            // negative region continues.
            if (n == 4)
            {
                bool tag = false;
                // If the cell down and to the right is positive and the cell below is negative,
                // the trace steps down one row and adds that cell's bottom-right corner. Whenever
                // the down-right cell is positive, tag is set, which skips the sideways search
                // below.
                if (!tag && S_data[n_i - 1, n_j + 1] > 0 && Sn[n_i - 1, n_j + 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i - 1, n_j] > 0 && Sn[n_i - 1, n_j] < 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i - 1;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S2
                        lineRenderer_Sn.positionCount = sum + 1;
                        lineRenderer_Sn.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
                // When the down-right cell is not positive, this loop searches the same row from
                // two columns to the right for the next negative cell. The trace jumps to that
                // cell, adds its bottom-left and top-left corners, and returns to state 2.
                for (int p_pos = 2; n_j + p_pos < 300 && !tag; p_pos++)//S0
                {
                    if (S_data[n_i, n_j + p_pos] > 0 && Sn[n_i, n_j + p_pos] < 0)
                    {
                        tag = true;
                        int j_pos = n_j + p_pos;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S3
                        lineRenderer_Sn.positionCount = sum + 1;
                        lineRenderer_Sn.SetPosition(sum, Line_pos);
                        sum++;

                        Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S1
                        lineRenderer_Sn.positionCount = (sum + 1);
                        lineRenderer_Sn.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 2;

                        break;
                    }
                }
            }
        }

        //--------S2n---------
        double[,] S2n = new double[300, 300];
        // S2n works like Sn, but compares each cell with the one two columns to the left and adds
        // 2 * n_keV. Columns start at 2 so that i - 2 stays in range.
        for (int j = 0; j < 300; j++)
        {
            for (int i = 2; i < 300; i++)
            {
                if (S_data[j, i] > 0.1 * u_keV && S_data[j, i - 2] > 0.0)
                {
                    // For a row k, S2n[k, 16] = S_data[k, 14] + 2 * n_keV - S_data[k, 16].
                    S2n[j, i] = S_data[j, i - 2] + 2.0 * n_keV - S_data[j, i];
                }
                if (S_data[j, i] < 0.1 * u_keV)
                {
                    S2n[j, i] = -1;
                }
            }
        }
        
        //Draw S2n line
        GameObject Line_S2n = new GameObject();
        Line_S2n.transform.SetParent(NuclideMap_father.transform);
        Line_S2n.name = "S2n Dripline (FRDM12)";
        // This line is drawn slightly wider than Sn, at 0.3, and uses its own material.
        LineRenderer lineRenderer_S2n = Line_S2n.AddComponent<LineRenderer>();
        lineRenderer_S2n.useWorldSpace = false;
        lineRenderer_S2n.startWidth = 0.3f;
        lineRenderer_S2n.endWidth = 0.3f;
        lineRenderer_S2n.alignment = LineAlignment.TransformZ;
        lineRenderer_S2n.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        lineRenderer_S2n.receiveShadows = false;
        lineRenderer_S2n.allowOcclusionWhenDynamic = false;
        lineRenderer_S2n.material = S2n_Dripline;
        // Resets every shared trace variable so the S2n outline does not start from the end of the
        // Sn trace.
        sum = 0;k_now = 0; j_now = 0;n = 0;n_i = 0;n_j = 0;
        N_pos = new Vector3(0, 0, 0);
        for (int k = 0; k < 30; k++)
        {
            bool breakTag = false;
            // Columns start at 12 instead of 9. Apart from that, the start search and tile lookup
            // match the Sn pass.
            for (int j = 12; j < 30; j++)
            {
                if (S_data[k, j] > 0.1 * u_keV && S2n[k, j] < 0)
                {
                    n_i = k;
                    n_j = j;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (A - Z == j && Z == k)
                            {
                                k_now = k;
                                j_now = j;
                                N_pos.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                N_pos.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                N_pos.z = -0.31f;//Line on the front plane of Nuclide Maps

                                lineRenderer_S2n.SetPosition(sum, new Vector3(N_pos.x - X_step * 0.5f, N_pos.y - Y_step * 0.5f, N_pos.z));
                                sum++;
                                lineRenderer_S2n.SetPosition(sum, new Vector3(N_pos.x - X_step * 0.5f, N_pos.y + Y_step * 0.5f, N_pos.z));
                                sum++;
                                breakTag = true;
                                n = 2;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if (breakTag)
                break;
        }
        // The S2n trace repeats the Sn state machine on the S2n grid. All points use N_pos.z, so
        // the whole outline stays at -0.31.
        for (int p = 0; p <= 2000 && n_i <= 118; p++)
        {
            if (n == 2)
            {
                bool tag = false;
                // State 2 for S2n: the trace climbs while the cell above is negative, and
                // otherwise turns right along the top edge.
                if (!tag && S_data[n_i + 1, n_j] > 0 && S2n[n_i + 1, n_j] < 0)
                {
                    tag = true;
                    int j_pos = n_j;
                    int k_pos = n_i + 1;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S1
                    lineRenderer_S2n.positionCount = (sum + 1);
                    lineRenderer_S2n.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                if (!tag && S_data[n_i + 1, n_j] > 0 && S2n[n_i + 1, n_j] > 0)
                {
                    tag = true;
                    int j_pos = n_j;
                    int k_pos = n_i;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S4
                    lineRenderer_S2n.positionCount = sum + 1;
                    lineRenderer_S2n.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 3;
                }
            }
            if (n == 3)
            {
                bool tag = false;
                // State 3 for S2n: a negative cell up and to the right makes the trace climb into
                // it; otherwise the right neighbour decides between going right and turning down.
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && S2n[n_i + 1, n_j + 1] < 0)
                {
                    tag = true;
                    int j_pos = n_j + 1;
                    int k_pos = n_i + 1;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S1
                    lineRenderer_S2n.positionCount = (sum + 1);
                    lineRenderer_S2n.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && S2n[n_i + 1, n_j + 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i, n_j + 1] > 0 && S2n[n_i, n_j + 1] < 0)
                    {
                        int j_pos = n_j + 1;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S4
                        lineRenderer_S2n.positionCount = sum + 1;
                        lineRenderer_S2n.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 3;
                    }
                    if (S_data[n_i, n_j + 1] > 0 && S2n[n_i, n_j + 1] > 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, N_pos.z);//S2
                        lineRenderer_S2n.positionCount = sum + 1;
                        lineRenderer_S2n.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
            }
            if (n == 4)
            {
                bool tag = false;
                // State 4 for S2n: the trace steps down while the down-right cell is positive and
                // the cell below is negative; otherwise it searches the row to the right.
                if (!tag && S_data[n_i - 1, n_j + 1] > 0 && S2n[n_i - 1, n_j + 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i - 1, n_j] > 0 && S2n[n_i - 1, n_j] < 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i - 1;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, N_pos.z);//S2
                        lineRenderer_S2n.positionCount = sum + 1;
                        lineRenderer_S2n.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
                // This is the same sideways jump as in the Sn trace, searching columns from n_j +
                // 2 until one is negative in S2n.
                for (int p_pos = 2; n_j + p_pos < 300 && !tag; p_pos++)//S0
                {
                    if (S_data[n_i, n_j + p_pos] > 0 && S2n[n_i, n_j + p_pos] < 0)
                    {
                        tag = true;
                        int j_pos = n_j + p_pos;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, N_pos.z);//S3
                        lineRenderer_S2n.positionCount = sum + 1;
                        lineRenderer_S2n.SetPosition(sum, Line_pos);
                        sum++;

                        Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S1
                        lineRenderer_S2n.positionCount = (sum + 1);
                        lineRenderer_S2n.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 2;

                        break;
                    }
                }
            }
        }


        //--------Sp---------
        double[,] Sp = new double[300, 300];
        // Sp compares each cell with the one below it in the same column, adding p_keV. Rows start
        // at 1, so row 0 of Sp stays 0.
        for (int j = 1; j < 300; j++)
        {
            for (int i = 1; i < 300; i++)
            {
                // As with Sn, a value is computed only when the cell is filled and the cell below
                // is above zero.
                if (S_data[j, i] > 0.1 * u_keV && S_data[j - 1, i] > 0.0)
                {
                    Sp[j, i] = S_data[j - 1, i] + p_keV - S_data[j, i];
                }
                if (S_data[j, i] < 0.1 * u_keV)
                {
                    Sp[j, i] = -1;
                }
            }
        }
        
        //Draw Sp line
        GameObject Line_Sp = new GameObject();
        Line_Sp.transform.SetParent(NuclideMap_father.transform);
        Line_Sp.name = "Sp Dripline (FRDM12)";
        // The Sp line has the same width and settings as the Sn line, with its own material.
        LineRenderer lineRenderer_Sp = Line_Sp.AddComponent<LineRenderer>();
        lineRenderer_Sp.useWorldSpace = false;
        lineRenderer_Sp.startWidth = 0.25f;
        lineRenderer_Sp.endWidth = 0.25f;
        lineRenderer_Sp.alignment = LineAlignment.TransformZ;
        lineRenderer_Sp.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        lineRenderer_Sp.receiveShadows = false;
        lineRenderer_Sp.allowOcclusionWhenDynamic = false;
        lineRenderer_Sp.material = Sp_Dripline;
        // Only sum is reset here. n, n_i, n_j, k_now, j_now and N_pos keep their S2n values unless
        // a start tile is found below.
        sum = 0;
        // The scan order is swapped: columns 0 to 29 on the outside and rows 9 to 29 on the
        // inside. This finds the lowest negative cell in the leftmost column that has one.
        for (int j = 0; j < 30; j++)
        {
            bool breakTag = false;
            for (int k = 9; k < 30; k++)
            {
                if (S_data[k, j] > 0.1 * u_keV && Sp[k, j] < 0)
                {
                    n_i = k;
                    n_j = j;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (A - Z == j && Z == k)
                            {
                                k_now = k;
                                j_now = j;
                                N_pos.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                N_pos.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                N_pos.z = -0.3f;//Line on the front plane of Nuclide Maps

                                lineRenderer_Sp.SetPosition(sum, new Vector3(N_pos.x - X_step * 0.5f, N_pos.y - Y_step * 0.5f, N_pos.z));//Add
                                sum++;
                                // The start points are the bottom-left and bottom-right corners of
                                // the start cell. The Sp outline runs along the bottom side of the
                                // negative region, where Sn ran up its left side.
                                lineRenderer_Sp.SetPosition(sum, new Vector3(N_pos.x + X_step * 0.5f, N_pos.y - Y_step * 0.5f, N_pos.z));//Add
                                sum++;
                                breakTag = true;
                                n = 2;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if (breakTag)
                break;
        }
        // The trace runs for at most 601 steps, or until the current column passes 177. It moves
        // mainly to the right, with the roles of rows and columns swapped from the Sn trace.
        for (int p = 0; p <= (300 * 2) && n_j <= 177; p++)
        {
            if (n == 2)
            {
                bool tag = false;
                // State 2 for Sp: while the cell to the right is negative, the trace steps right
                // and adds that cell's bottom-right corner.
                if (!tag && S_data[n_i, n_j + 1] > 0 && Sp[n_i, n_j + 1] < 0)
                {
                    tag = true;
                    int j_pos = n_j + 1;
                    int k_pos = n_i;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S1
                    lineRenderer_Sp.positionCount = (sum + 1);
                    lineRenderer_Sp.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                // A positive right neighbour turns the outline up the right side of the current
                // cell. The trace adds its top-right corner and enters state 3.
                if (!tag && S_data[n_i, n_j + 1] > 0 && Sp[n_i, n_j + 1] > 0)
                {
                    tag = true;
                    int j_pos = n_j;
                    int k_pos = n_i;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S2
                    lineRenderer_Sp.positionCount = sum + 1;
                    lineRenderer_Sp.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 3;
                }
            }
            if (n == 3)
            {
                bool tag = false;
                // State 3 for Sp: a negative cell up and to the right means the bottom edge
                // continues one row higher, so the trace moves into that cell and returns to state
                // 2.
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && Sp[n_i + 1, n_j + 1] < 0)
                {
                    tag = true;
                    int j_pos = n_j + 1;
                    int k_pos = n_i + 1;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S1
                    lineRenderer_Sp.positionCount = (sum + 1);
                    lineRenderer_Sp.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                // If that diagonal cell is positive, the cell above decides the next move. A
                // negative cell above continues the climb; a positive one turns the trace left
                // along the top of the current cell.
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && Sp[n_i + 1, n_j + 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i + 1, n_j] > 0 && Sp[n_i + 1, n_j] < 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i + 1;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S4
                        lineRenderer_Sp.positionCount = sum + 1;
                        lineRenderer_Sp.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 3;
                    }
                    // This test reads n_i after the block above may have moved it up. A positive
                    // cell above adds the current cell's top-left corner and enters state 4.
                    if (S_data[n_i + 1, n_j] > 0 && Sp[n_i + 1, n_j] > 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S8
                        lineRenderer_Sp.positionCount = sum + 1;
                        lineRenderer_Sp.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
            }
            if (n == 4)
            {
                bool tag = false;
                // State 4 for Sp: when the cell up and to the left is positive and the cell to the
                // left is negative, the trace steps one column left and adds that cell's top-left
                // corner.
                if (!tag && S_data[n_i + 1, n_j - 1] > 0 && Sp[n_i + 1, n_j - 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i, n_j - 1] > 0 && Sp[n_i, n_j - 1] < 0)
                    {
                        int j_pos = n_j - 1;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, -0.3f);//S8
                        lineRenderer_Sp.positionCount = sum + 1;
                        lineRenderer_Sp.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
                // The search here steps up the column, through rows n_i + 2 and above, although
                // the loop bound is written with n_j.
                for (int p_pos = 2; n_j + p_pos < 300 && !tag; p_pos++)//S0
                {
                    // The first negative cell found above becomes the new current cell. The trace
                    // adds its bottom-left and bottom-right corners and returns to state 2; the
                    // break ends the search, since tag is not set here.
                    if (S_data[n_i + p_pos, n_j] > 0 && Sp[n_i + p_pos, n_j] < 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i + p_pos;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S3
                        lineRenderer_Sp.positionCount = sum + 1;
                        lineRenderer_Sp.SetPosition(sum, Line_pos);
                        sum++;

                        Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S5
                        lineRenderer_Sp.positionCount = (sum + 1);
                        lineRenderer_Sp.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 2;

                        break;
                    }
                }
            }

        }
        //--------S2p---------
        double[,] S2p = new double[300, 300];
        // S2p compares each cell with the one two rows below and adds 2 * p_keV. The j >= 2 guard
        // keeps j - 2 in range, because the loop starts at row 1.
        for (int j = 1; j < 300; j++)
        {
            for (int i = 1; i < 300; i++)
            {
                if (j >= 2 && S_data[j, i] > 0.1 * u_keV && S_data[j - 2, i] > 0.0)
                {
                    // For a column c, S2p[14, c] = S_data[12, c] + 2 * p_keV - S_data[14, c].
                    S2p[j, i] = S_data[j-2, i] + 2.0 * p_keV - S_data[j, i];
                }
                // Row 1 gets no difference value, but it can still be marked -1 when the cell is
                // below the threshold.
                if (S_data[j, i] < 0.1 * u_keV)
                {
                    S2p[j, i] = -1;
                }
            }
        }
        
        //Draw S2p line
        GameObject Line_S2p = new GameObject();
        Line_S2p.transform.SetParent(NuclideMap_father.transform);
        Line_S2p.name = "S2p Dripline (FRDM12)";
        LineRenderer lineRenderer_S2p = Line_S2p.AddComponent<LineRenderer>();
        lineRenderer_S2p.useWorldSpace = false;
        lineRenderer_S2p.startWidth = 0.3f;
        lineRenderer_S2p.endWidth = 0.3f;
        lineRenderer_S2p.alignment = LineAlignment.TransformZ;
        lineRenderer_S2p.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        lineRenderer_S2p.receiveShadows = false;
        lineRenderer_S2p.allowOcclusionWhenDynamic = false;
        lineRenderer_S2p.material = S2p_Dripline;
        sum = 0;
        // The start search matches the Sp pass, but with rows from 12. The start tile's z is
        // -0.31, like the S2n line.
        for (int j = 0; j < 30; j++)
        {
            bool breakTag = false;
            for (int k = 12; k < 30; k++)
            {
                if (S_data[k, j] > 0.1 * u_keV && S2p[k, j] < 0)
                {
                    n_i = k;
                    n_j = j;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {
                            int A = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int Z = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                            if (A - Z == j && Z == k)
                            {
                                k_now = k;
                                j_now = j;
                                N_pos.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                N_pos.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                N_pos.z = -0.31f;//Line on the front plane of Nuclide Maps

                                lineRenderer_S2p.SetPosition(sum, new Vector3(N_pos.x - X_step * 0.5f, N_pos.y - Y_step * 0.5f, N_pos.z));
                                sum++;
                                lineRenderer_S2p.SetPosition(sum, new Vector3(N_pos.x + X_step * 0.5f, N_pos.y - Y_step * 0.5f, N_pos.z));
                                sum++;
                                breakTag = true;
                                n = 2;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if (breakTag)
                break;
        }
        // The S2p trace repeats the Sp state machine on the S2p grid, with the same limits of 601
        // steps and column 177.
        for (int p = 0; p <= (300 * 2) && n_j <= 177; p++)
        {
            if (n == 2)
            {
                bool tag = false;
                // State 2 for S2p: the trace steps right while the right neighbour is negative; a
                // positive one sends it up in state 3.
                if (!tag && S_data[n_i, n_j + 1] > 0 && S2p[n_i, n_j + 1] < 0)
                {
                    tag = true;
                    int j_pos = n_j + 1;
                    int k_pos = n_i;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, N_pos.z);//S1
                    lineRenderer_S2p.positionCount = (sum + 1);
                    lineRenderer_S2p.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                if (!tag && S_data[n_i, n_j + 1] > 0 && S2p[n_i, n_j + 1] > 0)
                {
                    tag = true;
                    int j_pos = n_j;
                    int k_pos = n_i;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S2
                    lineRenderer_S2p.positionCount = sum + 1;
                    lineRenderer_S2p.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 3;
                }
            }
            if (n == 3)
            {
                bool tag = false;
                // State 3 for S2p: the up-right diagonal and then the cell above decide between
                // returning to state 2, climbing, or turning left into state 4.
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && S2p[n_i + 1, n_j + 1] < 0)
                {
                    tag = true;
                    int j_pos = n_j + 1;
                    int k_pos = n_i + 1;
                    Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, N_pos.z);//S1
                    lineRenderer_S2p.positionCount = (sum + 1);
                    lineRenderer_S2p.SetPosition(sum, Line_pos);
                    sum++;

                    n_i = k_pos;
                    n_j = j_pos;
                    n = 2;
                }
                if (!tag && S_data[n_i + 1, n_j + 1] > 0 && S2p[n_i + 1, n_j + 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i + 1, n_j] > 0 && S2p[n_i + 1, n_j] < 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i + 1;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S4
                        lineRenderer_S2p.positionCount = sum + 1;
                        lineRenderer_S2p.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 3;
                    }
                    if (S_data[n_i + 1, n_j] > 0 && S2p[n_i + 1, n_j] > 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S8
                        lineRenderer_S2p.positionCount = sum + 1;
                        lineRenderer_S2p.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
            }
            if (n == 4)
            {
                bool tag = false;
                // State 4 for S2p: the trace steps left under the same rule as Sp; otherwise it
                // searches upward in the column.
                if (!tag && S_data[n_i + 1, n_j - 1] > 0 && S2p[n_i + 1, n_j - 1] > 0)
                {
                    tag = true;
                    if (S_data[n_i, n_j - 1] > 0 && S2p[n_i, n_j - 1] < 0)
                    {
                        int j_pos = n_j - 1;
                        int k_pos = n_i;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step + Y_step * 0.5f, N_pos.z);//S8
                        lineRenderer_S2p.positionCount = sum + 1;
                        lineRenderer_S2p.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 4;
                    }
                }
                for (int p_pos = 2; n_j + p_pos < 300 && !tag; p_pos++)//S0
                {
                    if (S_data[n_i + p_pos, n_j] > 0 && S2p[n_i + p_pos, n_j] < 0)
                    {
                        int j_pos = n_j;
                        int k_pos = n_i + p_pos;
                        Vector3 Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step - X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, N_pos.z);//S3
                        lineRenderer_S2p.positionCount = sum + 1;
                        lineRenderer_S2p.SetPosition(sum, Line_pos);
                        sum++;

                        // The S5 corner here is set at z -0.3, not N_pos.z, so this point sits at
                        // the Sp depth.
                        Line_pos = new Vector3(N_pos.x + (j_pos - j_now) * X_step + X_step * 0.5f, N_pos.y + (k_pos - k_now) * Y_step - Y_step * 0.5f, -0.3f);//S5
                        lineRenderer_S2p.positionCount = (sum + 1);
                        lineRenderer_S2p.SetPosition(sum, Line_pos);
                        sum++;

                        n_i = k_pos;
                        n_j = j_pos;
                        n = 2;

                        break;
                    }
                }
            }

        }

        // All four outlines are built while hidden. None of them shows until SetActive(true) is
        // called on its object.
        Line_Sn.SetActive(false);
        Line_S2n.SetActive(false);
        Line_Sp.SetActive(false);
        Line_S2p.SetActive(false);
    }
}
