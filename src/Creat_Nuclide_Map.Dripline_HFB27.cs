/*
 * Reads the HFB27 text table into a 300 by 300 grid indexed by the row and column numbers in each
 * line. It then makes four passes: one neutron, two neutrons, one proton and two protons. Each
 * pass fills a signed grid where negative marks a cell that is unbound or was not loaded, and
 * outlines that negative region with a LineRenderer. Each outline is anchored on the Show_Name
 * child of NuclideMap_father that matches the first negative cell found, then walks from cell to
 * cell along cell edges using X_step and Y_step. The Sn grid is shared by all passes, while Sn2 is
 * rebuilt for each one, so the passes must run in this order only because they reuse the same walk
 * variables. All four line holders are created under NuclideMap_father and left inactive at the
 * end.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Builds the four HFB27 outlines in one call. It reads HFB27, AME_Data, u_keV, X_step, Y_step
    /// and the four line materials. A pass draws a walked outline only when a Show_Name cell
    /// matching its first negative cell already exists under NuclideMap_father.
    /// </summary>
    public void Dripline_HFB27()
    {

        // Sn holds one value per cell: first index from the row field of a table line, second from
        // the column field. Every cell except column 0 starts at 1, so a cell the file never sets
        // still passes the later Sn > 0 tests, while column 0 stays at 0 and fails them.
        double[,] Sn = new double[300, 300];
        for (int i = 0; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                Sn[i, j] = 1;
            }
        }


        // double.Parse uses the current culture and throws on text it cannot read. u_keV is added
        // once here because each grid entry gets u_keV once per nucleon, which keeps the
        // free-particle masses on the same scale as the table values.
        double neutron_mass = double.Parse(AME_Data[n_AMELocation].Mass) + u_keV;
        // Converted the same way, and used only by the two proton passes.
        double proton_mass = double.Parse(AME_Data[p_AMELocation].Mass) + u_keV;
        //-----------------HFB27--------------
        foreach (string line in HFB27.text.Split('\n'))  //按行分割文本
        {
            // Each line is read as three fields packed from its first character: row, column,
            // value. A field ends at the first character that is not a digit, '-' or '.', and that
            // one separator is consumed. So fields must be split by a single such character, and a
            // line that starts with a space is dropped.
            char[] strline = line.ToCharArray();
            char[] strchars = new char[5];
            int j = 0;

            // An empty line, such as the one Split yields after a trailing newline, skips all
            // parsing here.
            if (j < strline.Length)
            {
                int k = 0;
                int count = 0;

                // Reads at most four characters. Digits are stored, a '-' or '.' is passed over
                // without being stored, and the first other character adds one to count and stops
                // the loop. count is therefore the number of digits plus one for the separator:
                // for "8 12 -3.21" it stops at index 1 with count 2.
                for (k = j, strchars = new char[3]; k < (j + 4) && k < strline.Length; k++)
                {
                    if (strline[k] >= 48 && strline[k] <= 57)
                    {
                        strchars[count] = strline[k];
                        count++;
                    }
                    if (strline[k] != '0' && strline[k] != '1' && strline[k] != '2' && strline[k] != '3' && strline[k] != '4' && strline[k] != '5' && strline[k] != '6' && strline[k] != '7' && strline[k] != '8' && strline[k] != '9' && strline[k] != '-' && strline[k] != '.')
                    {
                        // Counting the separator lets j + count land on the first character of the
                        // next field.
                        count++;
                        break;
                    }
                }
                int p = -1;
                // count is 1 when the first character is already a separator, as in a header or
                // indented line, which leaves p at -1 and skips the line.
                if (count > 1)
                {
                    p = int.Parse(new string(strchars));
                }
                // Row 0 is never loaded from the file, because p must be positive.
                if (p > 0)
                {
                    // In the example j moves from 0 to 2, the '1' of "12".
                    j = j + count;

                    count = 0;
                    // Second field, read the same way. In the example it reads "12", stops on the
                    // space at index 4 with count 3, and gives q = 12.
                    for (k = j, strchars = new char[3]; k < (j + 4) && k < strline.Length; k++)
                    {
                        if (strline[k] >= 48 && strline[k] <= 57)
                        {
                            strchars[count] = strline[k];
                            count++;
                        }
                        if (strline[k] != '0' && strline[k] != '1' && strline[k] != '2' && strline[k] != '3' && strline[k] != '4' && strline[k] != '5' && strline[k] != '6' && strline[k] != '7' && strline[k] != '8' && strline[k] != '9' && strline[k] != '-' && strline[k] != '.')
                        {
                            count++;
                            break;
                        }
                    }
                    int q = int.Parse(new string(strchars));

                    // In the example j becomes 5, the '-' of the value.
                    j = j + count;

                    count = 0;
                    // The value field takes up to seven characters and keeps '-' and '.' along
                    // with digits, so "-3.21" is read whole. It stops at the first other
                    // character, including a carriage return left by splitting CRLF text on '\n'.
                    // It needs no separator count because nothing is read after it.
                    for (k = j, strchars = new char[8]; k < (j + 7) && k < strline.Length; k++)
                    {

                        if (strline[k] == 48 || strline[k] == 49 || strline[k] == 50 || strline[k] == 51 || strline[k] == 52 || strline[k] == 53 || strline[k] == 54 || strline[k] == 55 || strline[k] == 56 || strline[k] == 57 || strline[k] == 45 || strline[k] == 46)
                        {
                            strchars[count] = strline[k];
                            count++;
                        }
                        if (strline[k] != '0' && strline[k] != '1' && strline[k] != '2' && strline[k] != '3' && strline[k] != '4' && strline[k] != '5' && strline[k] != '6' && strline[k] != '7' && strline[k] != '8' && strline[k] != '9' && strline[k] != '-' && strline[k] != '.')
                        {
                            break;
                        }
                    }
                    string str = new string(strchars);

                    // Scales the value by 1000 and adds u_keV once per nucleon (p + q). In the
                    // example cell [8, 12] gets -3210 + 20 * u_keV. A later line with the same p
                    // and q overwrites the earlier one.
                    Sn[p, q] = double.Parse(str) * 1000 + u_keV * (p + q);



                }
            }
        }

        //--Find position--------------

        double[,] Sn2 = new double[300, 300];

        //N
        for (int Z_f = 0; Z_f < 300; Z_f++)
        {
            // N_i starts at 1 so that N_i - 1 is a valid column.
            for (int N_i = 1; N_i < 300; N_i++)
            {
                // A cell counts as loaded when its value exceeds 0.1 * u_keV. For those, Sn2 is
                // Sn[row, col-1] + neutron_mass - Sn[row, col], which for masses is the
                // one-neutron separation energy, so negative means the cell is unbound to losing a
                // neutron. With 1000, 1010 and 2015 in one unit it gives -5. Column 0 fails the
                // neighbour test because it stays 0, but an unloaded neighbour still holding 1
                // passes it.
                if (Sn[Z_f, N_i] > 0.1 * u_keV && Sn[Z_f, N_i - 1] > 0)
                {
                    Sn2[Z_f, N_i] = (Sn[Z_f, N_i - 1] + neutron_mass) - Sn[Z_f, N_i];

                }
                // Cells below the threshold become -1, so in the walk a negative Sn2 covers
                // unbound cells and cells not taken from the table. The default 1 falls here
                // whenever u_keV exceeds 10, and a cell exactly at the threshold gets neither
                // value.
                if (Sn[Z_f, N_i] < 0.1 * u_keV)
                {
                    Sn2[Z_f, N_i] = -1;
                }
            }
        }


        // Holder for the one-neutron outline; parenting it to NuclideMap_father makes the outline
        // move with the map.
        GameObject Sn_father1 = new GameObject();
        Sn_father1.transform.SetParent(NuclideMap_father.transform);
        Sn_father1.name = "Sn Dripline (HFB27)";
        LineRenderer SnLine = Sn_father1.AddComponent<LineRenderer>();
        // Points are read in this holder's local space, while the anchor below comes from a map
        // cell's world position.
        SnLine.useWorldSpace = false;
        SnLine.startWidth = 0.25f;
        SnLine.endWidth = 0.25f;
        // TransformZ makes the strip face along the holder's Z axis instead of turning toward the
        // camera, so it lies flat along the map.
        SnLine.alignment = LineAlignment.TransformZ;
        SnLine.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        SnLine.receiveShadows = false;
        SnLine.allowOcclusionWhenDynamic = false;
        SnLine.material = Sn_Dripline;



        // Walk state reused by the later passes. space1 is the index of the next point, Y_Line and
        // X_Start are the anchor's row and column, A and Z are the current row and column, and
        // X_Line is the edge being followed (0 before a start is found).
        int space1 = 0, Y_Line = 0, X_Line = 0, X_Start = 0, Z = 0, A = 0;
        //---------上方开始
        Vector3 init_Tra = new Vector3(0, 0, 0);

        //---------上方右边
        for (int Z1 = 0; Z1 < 30; Z1++)
        {
            bool break_ = false;
            // Start search: rows 0 to 29 and, in each row, columns 9 to 29, looking for the first
            // loaded cell with negative Sn2.
            for (int X_1 = 9; X_1 < 30; X_1++)
            {
                if (Sn[Z1, X_1] > 0.1 * u_keV && Sn2[Z1, X_1] < 0)
                {

                    // A takes the row and Z the column even when no map cell matches; only a match
                    // sets X_Line and the anchor.
                    A = Z1;
                    Z = X_1;

                    // Linear search through every child for the Show_Name cell at this position,
                    // comparing its A minus Z with the column and its Z with the row.
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {

                            int AA = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int ZZ = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;

                            if ((AA - ZZ) == X_1 && ZZ == Z1)
                            {
                                Y_Line = Z1;
                                X_Start = X_1;
                                init_Tra.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                init_Tra.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // z is fixed at -0.3 instead of taken from the cell. The
                                // two-nucleon lines use -0.31, so the outlines sit at different
                                // depths.
                                init_Tra.z = 0 - 0.3f;

                                Vector3 ss;
                                // The cell at row r, column c is centred at init_Tra + ((c -
                                // X_Start) * X_step, (r - Y_Line) * Y_step), and its corners add
                                // or subtract half a step. Here "left" and "lower" mean the
                                // minus-half side. These two points draw the anchor cell's left
                                // edge from its lower to its upper corner.
                                ss.x = init_Tra.x - 0.5f * X_step;
                                ss.y = init_Tra.y - 0.5f * Y_step;
                                ss.z = init_Tra.z;
                                // The first two SetPosition calls need no positionCount change,
                                // because a new LineRenderer already holds two positions. Each
                                // later point raises positionCount by one, so it always equals the
                                // number of points written.
                                SnLine.SetPosition(space1, ss);
                                space1 = space1 + 1;
                                ss.x = init_Tra.x - 0.5f * X_step;
                                ss.y = init_Tra.y + 0.5f * Y_step;
                                ss.z = init_Tra.z;
                                SnLine.SetPosition(space1, ss);
                                space1 = space1 + 1;


                                break_ = true;


                                // State 2 means the line has just reached the upper-left corner of
                                // the current cell and is climbing its left edge.
                                X_Line = 2;

                                break;
                            }



                        }

                    }

                    // This break leaves the row at its first loaded negative cell, matched or not.
                    // Without a match the outer loop moves on to the next row; if no row matches,
                    // X_Line stays 0 and the walk draws nothing.
                    break;
                }
            }

            if (break_ == true)
            {
                break;
            }
        }

        // Traces the edge of the negative region one step per iteration, for at most 2001
        // iterations, and stops once A passes 118. The three state blocks are not chained with
        // else, so a state change in one block can run the next block in the same iteration.
        for (int j = 0; j <= 2000 && A <= 118; j++)
        {

            if (X_Line == 2)
            {
                bool break_ = false;
                // break_ starts false in every block; it only keeps the second test from running
                // after the first one has moved the walk.
                if (break_ == false && Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] < 0)
                {
                    break_ = true;
                    int TemZ = Z;
                    int TemA = A + 1;

                    Vector3 SS;
                    // Upper-left corner of the cell above. Example: with the anchor at (10, 4),
                    // X_step = Y_step = 1, X_Start = 12 and Y_Line = 8, moving to row 9, column 12
                    // gives x = 10 + 0 - 0.5 = 9.5 and y = 4 + 1 + 0.5 = 5.5.
                    SS.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                    SS.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    SS.z = 0 - 0.3f;
                    SnLine.positionCount = space1 + 1;
                    SnLine.SetPosition(space1, SS);
                    space1 = space1 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 2;
                }
                // The cell above is bound, so the outline turns along the current cell's top edge
                // to its upper-right corner and switches to state 3 without moving.
                if (break_ == false && Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] > 0)
                {
                    break_ = true;
                    int TemZ = Z;
                    int TemA = A;
                    Vector3 SS;
                    SS.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    SS.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    SS.z = 0 - 0.3f;
                    SnLine.positionCount = space1 + 1;
                    SnLine.SetPosition(space1, SS);
                    space1 = space1 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 3;

                }



            }
            // State 3 means the line is at the current cell's upper-right corner, which is also
            // the upper-left corner of the cell to its right.
            if (X_Line == 3)
            {
                bool break_ = false;
                // If the cell up and to the right is negative, climb its left edge, move into it
                // and return to state 2.
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] < 0)
                {
                    break_ = true;
                    int TemZ = Z + 1;
                    int TemA = A + 1;
                    Vector3 SS;
                    SS.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                    SS.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    SS.z = 0 - 0.3f;
                    SnLine.positionCount = space1 + 1;
                    SnLine.SetPosition(space1, SS);
                    space1 = space1 + 1;
                    A = TemA; Z = TemZ;
                    X_Line = 2;


                }
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] > 0)
                {
                    break_ = true;
                    // With that diagonal bound and the right neighbour negative, run along the
                    // neighbour's top edge and move into it, staying in state 3. The next test
                    // reads Z again, so after this move it checks one column further right.
                    if (Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] < 0)
                    {
                        int TemZ = Z + 1;
                        int TemA = A;
                        Vector3 SS;
                        SS.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        SS.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        SS.z = 0 - 0.3f;
                        SnLine.positionCount = space1 + 1;
                        SnLine.SetPosition(space1, SS);
                        space1 = space1 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 3;

                    }
                    // With the right neighbour bound too, descend the current cell's right edge to
                    // its lower-right corner and switch to state 4. A neighbour whose Sn2 stayed 0
                    // matches neither test, so that iteration leaves A, Z and X_Line unchanged.
                    if (Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] > 0)
                    {
                        int TemZ = Z;
                        int TemA = A;
                        Vector3 SS;

                        SS.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        SS.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        SS.z = 0 - 0.3f;
                        SnLine.positionCount = space1 + 1;
                        SnLine.SetPosition(space1, SS);
                        space1 = space1 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;
                    }


                }
            }
            // State 4 means the line is at the current cell's lower-right corner, heading down.
            if (X_Line == 4)
            {
                bool break_ = false;
                Vector3 SS;


                // While the cell down and to the right is bound and the cell below is negative,
                // keep descending along the lower cell's right edge. If that diagonal is bound but
                // the cell below is not negative, break_ is set with no move, so the scan is
                // skipped and the state repeats next iteration.
                if (break_ == false && Sn[A - 1, Z + 1] > 0 && Sn2[A - 1, Z + 1] > 0)
                {
                    break_ = true;
                    if (Sn[A - 1, Z] > 0 && Sn2[A - 1, Z] < 0)
                    {
                        int TemZ = Z;
                        int TemA = A - 1;

                        SS.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        SS.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        SS.z = 0 - 0.3f;
                        SnLine.positionCount = space1 + 1;
                        SnLine.SetPosition(space1, SS);
                        space1 = space1 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;

                    }
                }

                // Otherwise scan the current row from two columns on for the first negative cell.
                // The bound only keeps Z + i inside the array.
                for (int i = 2; Z + i < 300 && break_ == false; i++)
                {
                    if (Sn[A, Z + i] > 0 && Sn2[A, Z + i] < 0)
                    {
                        break_ = true;
                        int TemZ = Z + i;
                        int TemA = A;
                        // Draws the found cell's left edge from lower to upper corner; the line
                        // jumps there directly from the previous corner, then climbing resumes in
                        // state 2.
                        SS.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        SS.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        SS.z = 0 - 0.3f;
                        SnLine.positionCount = space1 + 1;
                        SnLine.SetPosition(space1, SS);
                        space1 = space1 + 1;
                        SS.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        SS.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        SS.z = 0 - 0.3f;
                        SnLine.positionCount = space1 + 1;
                        SnLine.SetPosition(space1, SS);
                        space1 = space1 + 1;

                        A = TemA; Z = TemZ;

                        X_Line = 2;
                        break;
                    }
                }
            }
        }


        //-----------2nucleon---------------

        Sn2 = new double[300, 300];
        for (int Z_f = 0; Z_f < 300; Z_f++)
        {
            // The two-neutron grid starts at column 2 so that col - 2 stays in range.
            for (int N_i = 2; N_i < 300; N_i++)
            {
                if (Sn[Z_f, N_i] > 0.1 * u_keV && Sn[Z_f, N_i - 2] > 0)
                {
                    // Sn[row, col-2] + 2 * neutron_mass - Sn[row, col]: the same test as above,
                    // with the neighbour two columns back and two particle masses added.
                    Sn2[Z_f, N_i] = (Sn[Z_f, N_i - 2] + 2 * neutron_mass) - Sn[Z_f, N_i];

                }
                // Unloaded cells again become -1; a loaded cell whose two-back neighbour fails the
                // test keeps 0.
                if (Sn[Z_f, N_i] < 0.1 * u_keV)
                {
                    Sn2[Z_f, N_i] = -1;
                }
            }
        }



        // Holder for the two-neutron outline, drawn 0.3 wide against 0.25 for the one-neutron
        // line.
        GameObject Sn2_father2 = new GameObject();
        Sn2_father2.transform.SetParent(NuclideMap_father.transform);
        Sn2_father2.name = "S2n Dripline (HFB27)";
        LineRenderer S2nLine = Sn2_father2.AddComponent<LineRenderer>();
        S2nLine.useWorldSpace = false;
        S2nLine.startWidth = 0.3f;
        S2nLine.endWidth = 0.3f;
        S2nLine.alignment = LineAlignment.TransformZ;
        S2nLine.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        S2nLine.receiveShadows = false;
        S2nLine.allowOcclusionWhenDynamic = false;
        S2nLine.material = S2n_Dripline;



        // Resets the walk state so nothing carries over from the one-neutron pass; space4 counts
        // this line's points.
        int space4 = 0;
        X_Line = 0;
        X_Start = 0;
        Y_Line = 0; Z = 0; A = 0;
        init_Tra = new Vector3(0, 0, 0);


        for (int Z1 = 0; Z1 < 30; Z1++)
        {
            bool break_ = false;
            // Start columns begin at 12 here instead of 9; the anchor matching is otherwise the
            // same.
            for (int X_1 = 12; X_1 < 30; X_1++)
            {
                if (Sn[Z1, X_1] > 0.1 * u_keV && Sn2[Z1, X_1] < 0)
                {
                    A = Z1;
                    Z = X_1;

                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {

                            int AA = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int ZZ = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;

                            if ((AA - ZZ) == X_1 && ZZ == Z1)
                            {
                                Y_Line = Z1;
                                X_Start = X_1;
                                init_Tra.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                init_Tra.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // -0.31 keeps this line at a different depth from the -0.3 lines,
                                // and the walk reuses init_Tra.z for every point.
                                init_Tra.z = 0 - 0.31f;

                                Vector3 DD;
                                DD.x = init_Tra.x - 0.5f * X_step;
                                DD.y = init_Tra.y - 0.5f * Y_step;
                                DD.z = init_Tra.z;
                                S2nLine.SetPosition(space4, DD);
                                space4 = space4 + 1;
                                DD.x = init_Tra.x - 0.5f * X_step;
                                DD.y = init_Tra.y + 0.5f * Y_step;
                                DD.z = init_Tra.z;
                                S2nLine.SetPosition(space4, DD);
                                space4 = space4 + 1;


                                break_ = true;

                                X_Line = 2;
                                break;
                            }



                        }

                    }

                    break;
                }
            }

            if (break_ == true)
            {
                break;
            }
        }


        // Same walk and limits as the one-neutron line, reading this pass's Sn2 and writing to
        // S2nLine through space4.
        for (int j = 0; j <= 2000 && A <= 118; j++)
        {
            if (X_Line == 2)
            {
                bool break_ = false;
                // Cell above negative: climb its left edge and move into it.
                if (break_ == false && Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] < 0)
                {
                    break_ = true;
                    int TemZ = Z;
                    int TemA = A + 1;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    DD.z = init_Tra.z;
                    S2nLine.positionCount = space4 + 1;
                    S2nLine.SetPosition(space4, DD);
                    space4 = space4 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 2;
                }
                // Cell above bound: cross the current top edge to the upper-right corner and
                // switch to state 3.
                if (break_ == false && Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] > 0)
                {
                    break_ = true;
                    int TemZ = Z;
                    int TemA = A;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    DD.z = init_Tra.z;
                    S2nLine.positionCount = space4 + 1;
                    S2nLine.SetPosition(space4, DD);
                    space4 = space4 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 3;

                }



            }
            if (X_Line == 3)
            {
                bool break_ = false;
                // Cell up and to the right negative: climb into it and return to state 2.
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] < 0)
                {
                    break_ = true;
                    int TemZ = Z + 1;
                    int TemA = A + 1;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    DD.z = init_Tra.z;
                    S2nLine.positionCount = space4 + 1;
                    S2nLine.SetPosition(space4, DD);
                    space4 = space4 + 1;
                    A = TemA; Z = TemZ;
                    X_Line = 2;


                }
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] > 0)
                {
                    break_ = true;
                    // Right neighbour negative: follow its top edge and move into it; the
                    // following test sees the updated Z.
                    if (Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] < 0)
                    {
                        int TemZ = Z + 1;
                        int TemA = A;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2nLine.positionCount = space4 + 1;
                        S2nLine.SetPosition(space4, DD);
                        space4 = space4 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 3;

                    }
                    // Right neighbour bound: descend the right edge into state 4.
                    if (Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] > 0)
                    {
                        int TemZ = Z;
                        int TemA = A;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2nLine.positionCount = space4 + 1;
                        S2nLine.SetPosition(space4, DD);
                        space4 = space4 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;
                    }


                }
            }
            if (X_Line == 4)
            {
                bool break_ = false;
                Vector3 DD;


                // Keep descending while the cell below is negative and the cell down and to the
                // right is bound.
                if (break_ == false && Sn[A - 1, Z + 1] > 0 && Sn2[A - 1, Z + 1] > 0)
                {
                    break_ = true;
                    if (Sn[A - 1, Z] > 0 && Sn2[A - 1, Z] < 0)
                    {
                        int TemZ = Z;
                        int TemA = A - 1;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2nLine.positionCount = space4 + 1;
                        S2nLine.SetPosition(space4, DD);
                        space4 = space4 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;

                    }
                }

                // Jump along the row to the next negative cell two or more columns on, draw its
                // left edge, and return to state 2.
                for (int i = 2; Z + i < 300 && break_ == false; i++)
                {
                    if (Sn[A, Z + i] > 0 && Sn2[A, Z + i] < 0)
                    {
                        break_ = true;
                        int TemZ = Z + i;
                        int TemA = A;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2nLine.positionCount = space4 + 1;
                        S2nLine.SetPosition(space4, DD);
                        space4 = space4 + 1;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2nLine.positionCount = space4 + 1;
                        S2nLine.SetPosition(space4, DD);
                        space4 = space4 + 1;
                        A = TemA; Z = TemZ;

                        X_Line = 2;
                        break;
                    }
                }
            }

        }




        //-----------Sp-----------------------------------
        Sn2 = new double[300, 300];
        for (int Z_f = 1; Z_f < 300; Z_f++)
        {
            for (int N_i = 1; N_i < 300; N_i++)
            {
                // One-proton pass: rows shift instead of columns. Z_f starts at 1 so that row - 1
                // is valid, and the same threshold decides which cells are loaded.
                if (Sn[Z_f, N_i] > 0.1 * u_keV && Sn[Z_f - 1, N_i] > 0)
                {
                    // Sn[row-1, col] + proton_mass - Sn[row, col]; negative means the cell is
                    // unbound to losing a proton when the entries are masses.
                    Sn2[Z_f, N_i] = (Sn[Z_f - 1, N_i] + proton_mass) - Sn[Z_f, N_i];

                }
                if (Sn[Z_f, N_i] < 0.1 * u_keV)
                {
                    Sn2[Z_f, N_i] = -1;
                }
            }
        }

        // Holder for the one-proton outline, 0.25 wide.
        GameObject Sp_father = new GameObject();
        Sp_father.transform.SetParent(NuclideMap_father.transform);
        Sp_father.name = "Sp Dripline (HFB27)";
        LineRenderer SpLine = Sp_father.AddComponent<LineRenderer>();
        SpLine.useWorldSpace = false;
        SpLine.startWidth = 0.25f;
        SpLine.endWidth = 0.25f;
        SpLine.alignment = LineAlignment.TransformZ;
        SpLine.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        SpLine.receiveShadows = false;
        SpLine.allowOcclusionWhenDynamic = false;
        SpLine.material = Sp_Dripline;


        // Only the point counter is reset. A, Z, X_Line, X_Start, Y_Line and init_Tra keep the
        // two-neutron pass's values until the search below overwrites them.
        int space2 = 0;



        //---------上方右边
        for (int X_1 = 0; X_1 < 30; X_1++)
        {
            bool break_ = false;
            // The search is transposed: columns 0 to 29 outside and rows 9 to 29 inside, taking
            // the first loaded negative cell in each column.
            for (int Z1 = 9; Z1 < 30; Z1++)
            {
                if (Sn[Z1, X_1] > 0.1 * u_keV && Sn2[Z1, X_1] < 0)
                {

                    A = Z1;
                    Z = X_1;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {

                            int AA = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int ZZ = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;

                            if ((AA - ZZ) == X_1 && ZZ == Z1)
                            {
                                Y_Line = Z1;
                                X_Start = X_1;
                                init_Tra.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                init_Tra.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                init_Tra.z = 0 - 0.3f;
                                Vector3 DD;
                                // Starts with the anchor cell's bottom edge, lower-left to
                                // lower-right, because this outline follows the region along rows
                                // instead of up columns.
                                DD.x = init_Tra.x - 0.5f * X_step;
                                DD.y = init_Tra.y - 0.5f * Y_step;
                                DD.z = init_Tra.z;
                                SpLine.SetPosition(space2, DD);
                                space2 = space2 + 1;
                                DD.x = init_Tra.x + 0.5f * X_step;
                                DD.y = init_Tra.y - 0.5f * Y_step;
                                DD.z = init_Tra.z;
                                SpLine.SetPosition(space2, DD);
                                space2 = space2 + 1;
                                break_ = true;
                                X_Line = 2;
                                break;
                            }



                        }

                    }

                    break;
                }
            }

            if (break_ == true)
            {
                break;
            }
        }



        // Walk mirrored across the diagonal of the neutron walk, for at most 601 iterations,
        // stopping once Z passes 177. Here state 2 runs right along a bottom edge, state 3 goes up
        // a right edge, and state 4 runs left along a top edge.
        for (int j = 0; j <= 600 && Z <= 177; j++)
        {
            if (X_Line == 2)
            {
                bool break_ = false;
                // Right neighbour negative: run along its bottom edge to its lower-right corner
                // and move into it.
                if (break_ == false && Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] < 0)
                {
                    break_ = true;
                    int TemZ = Z + 1;
                    int TemA = A;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                    DD.z = 0 - 0.3f;
                    SpLine.positionCount = space2 + 1;
                    SpLine.SetPosition(space2, DD);
                    space2 = space2 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 2;
                }
                // Right neighbour bound: go up the current cell's right edge to its upper-right
                // corner, state 3.
                if (break_ == false && Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] > 0)
                {
                    break_ = true;
                    int TemZ = Z;
                    int TemA = A;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    DD.z = 0 - 0.3f;
                    SpLine.positionCount = space2 + 1;
                    SpLine.SetPosition(space2, DD);
                    space2 = space2 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 3;

                }



            }
            if (X_Line == 3)
            {
                bool break_ = false;
                // Cell up and to the right negative: follow its bottom edge to its lower-right
                // corner, move there and return to state 2.
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] < 0)
                {
                    break_ = true;
                    int TemZ = Z + 1;
                    int TemA = A + 1;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                    DD.z = 0 - 0.3f;
                    SpLine.positionCount = space2 + 1;
                    SpLine.SetPosition(space2, DD);
                    space2 = space2 + 1;
                    A = TemA; Z = TemZ;
                    X_Line = 2;


                }
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] > 0)
                {
                    break_ = true;
                    // Diagonal bound and cell above negative: climb the right edge of the cell
                    // above and move into it, staying in state 3. The next test reads the updated
                    // A.
                    if (Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] < 0)
                    {
                        int TemZ = Z;
                        int TemA = A + 1;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = 0 - 0.3f;
                        SpLine.positionCount = space2 + 1;
                        SpLine.SetPosition(space2, DD);
                        space2 = space2 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 3;

                    }
                    // Cell above bound: cross the current cell's top edge to its upper-left
                    // corner, state 4.
                    if (Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] > 0)
                    {
                        int TemZ = Z;
                        int TemA = A;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = 0 - 0.3f;
                        SpLine.positionCount = space2 + 1;
                        SpLine.SetPosition(space2, DD);
                        space2 = space2 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;
                    }


                }
            }
            // State 4 means the line is at the current cell's upper-left corner, heading left.
            if (X_Line == 4)
            {
                bool break_ = false;
                // While the cell above-left is bound and the left neighbour is negative, keep
                // running left along the neighbour's top edge.
                if (break_ == false && Sn[A + 1, Z - 1] > 0 && Sn2[A + 1, Z - 1] > 0)
                {
                    break_ = true;
                    if (Sn[A, Z - 1] > 0 && Sn2[A, Z - 1] < 0)
                    {
                        int TemZ = Z - 1;
                        int TemA = A;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = 0 - 0.3f;
                        SpLine.positionCount = space2 + 1;
                        SpLine.SetPosition(space2, DD);
                        space2 = space2 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;

                    }


                }
                // Otherwise search up the current column from two rows on for the next negative
                // cell, then draw its bottom edge and return to state 2.
                for (int i = 2; Z + i < 300 && break_ == false; i++)
                {
                    if (Sn[A + i, Z] > 0 && Sn2[A + i, Z] < 0)
                    {
                        break_ = true;
                        int TemZ = Z;
                        int TemA = A + i;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = 0 - 0.3f;
                        SpLine.positionCount = space2 + 1;
                        SpLine.SetPosition(space2, DD);
                        space2 = space2 + 1;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = 0 - 0.3f;
                        SpLine.positionCount = space2 + 1;
                        SpLine.SetPosition(space2, DD);
                        space2 = space2 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 2;
                        break;
                    }
                }
            }
        }

        //--------------2p--------------------

        Sn2 = new double[300, 300];
        for (int Z_f = 2; Z_f < 300; Z_f++)
        {
            for (int N_i = 1; N_i < 300; N_i++)
            {
                // Two-proton pass: Z_f starts at 2 so that row - 2 is valid.
                if (Sn[Z_f, N_i] > 0.1 * u_keV && Sn[Z_f - 2, N_i] > 0)
                {
                    // Sn[row-2, col] + 2 * proton_mass - Sn[row, col], matching the two-neutron
                    // formula with rows in place of columns.
                    Sn2[Z_f, N_i] = (Sn[Z_f - 2, N_i] + 2 * proton_mass) - Sn[Z_f, N_i];

                }
                if (Sn[Z_f, N_i] < 0.1 * u_keV)
                {
                    Sn2[Z_f, N_i] = -1;
                }
            }
        }

        // Holder for the two-proton outline, 0.3 wide like the two-neutron one.
        GameObject S2p_father = new GameObject();
        S2p_father.transform.SetParent(NuclideMap_father.transform);
        S2p_father.name = "S2p Dripline (HFB27)";
        LineRenderer S2pLine = S2p_father.AddComponent<LineRenderer>();
        S2pLine.useWorldSpace = false;
        S2pLine.startWidth = 0.3f;
        S2pLine.endWidth = 0.3f;
        S2pLine.alignment = LineAlignment.TransformZ;
        S2pLine.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        S2pLine.receiveShadows = false;
        S2pLine.allowOcclusionWhenDynamic = false;
        S2pLine.material = S2p_Dripline;
        // Point counter for S2pLine. As in the one-proton pass, the other walk variables change
        // only when the search below assigns them.
        int space3 = 0;

        //---------上方右边
        for (int X_1 = 0; X_1 < 30; X_1++)
        {
            bool break_ = false;
            // Rows start at 12 for this start search instead of 9.
            for (int Z1 = 12; Z1 < 30; Z1++)
            {
                if (Sn[Z1, X_1] > 0.1 * u_keV && Sn2[Z1, X_1] < 0)
                {


                    A = Z1;
                    Z = X_1;
                    for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
                        {

                            int AA = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int ZZ = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;

                            if ((AA - ZZ) == X_1 && ZZ == Z1)
                            {
                                Y_Line = Z1;
                                X_Start = X_1;
                                init_Tra.x = NuclideMap_father.transform.GetChild(i).transform.position.x;
                                init_Tra.y = NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // -0.31 depth, reused by the walk's points through init_Tra.z.
                                init_Tra.z = 0 - 0.31f;
                                Vector3 DD;
                                DD.x = init_Tra.x - 0.5f * X_step;
                                DD.y = init_Tra.y - 0.5f * Y_step;
                                DD.z = init_Tra.z;
                                S2pLine.SetPosition(space3, DD);
                                space3 = space3 + 1;
                                DD.x = init_Tra.x + 0.5f * X_step;
                                DD.y = init_Tra.y - 0.5f * Y_step;
                                DD.z = init_Tra.z;
                                S2pLine.SetPosition(space3, DD);
                                space3 = space3 + 1;

                                break_ = true;
                                X_Line = 2;
                                break;
                            }



                        }

                    }

                    break;
                }
            }

            if (break_ == true)
            {
                break;
            }
        }



        // Same walk and limits as the one-proton line, on this pass's Sn2.
        for (int j = 0; j <= 600 && Z <= 177; j++)
        {
            if (X_Line == 2)
            {
                bool break_ = false;
                // Right neighbour negative: along its bottom edge and into it.
                if (break_ == false && Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] < 0)
                {
                    break_ = true;
                    int TemZ = Z + 1;
                    int TemA = A;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                    DD.z = init_Tra.z;
                    S2pLine.positionCount = space3 + 1;
                    S2pLine.SetPosition(space3, DD);
                    space3 = space3 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 2;
                }
                // Right neighbour bound: up the right edge, state 3.
                if (break_ == false && Sn[A, Z + 1] > 0 && Sn2[A, Z + 1] > 0)
                {
                    break_ = true;
                    int TemZ = Z;
                    int TemA = A;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                    DD.z = init_Tra.z;
                    S2pLine.positionCount = space3 + 1;
                    S2pLine.SetPosition(space3, DD);
                    space3 = space3 + 1;
                    A = TemA;
                    Z = TemZ;
                    X_Line = 3;

                }



            }
            if (X_Line == 3)
            {
                bool break_ = false;
                // Diagonal negative: along its bottom edge into it, state 2.
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] < 0)
                {
                    break_ = true;
                    int TemZ = Z + 1;
                    int TemA = A + 1;
                    Vector3 DD;
                    DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                    DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                    DD.z = init_Tra.z;
                    S2pLine.positionCount = space3 + 1;
                    S2pLine.SetPosition(space3, DD);
                    space3 = space3 + 1;
                    A = TemA; Z = TemZ;
                    X_Line = 2;


                }
                if (break_ == false && Sn[A + 1, Z + 1] > 0 && Sn2[A + 1, Z + 1] > 0)
                {
                    break_ = true;
                    // Cell above negative: climb and stay in state 3; the next test reads the new
                    // A.
                    if (Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] < 0)
                    {
                        int TemZ = Z;
                        int TemA = A + 1;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2pLine.positionCount = space3 + 1;
                        S2pLine.SetPosition(space3, DD);
                        space3 = space3 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 3;

                    }
                    // Cell above bound: left across the top edge, state 4.
                    if (Sn[A + 1, Z] > 0 && Sn2[A + 1, Z] > 0)
                    {
                        int TemZ = Z;
                        int TemA = A;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2pLine.positionCount = space3 + 1;
                        S2pLine.SetPosition(space3, DD);
                        space3 = space3 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;
                    }


                }
            }
            if (X_Line == 4)
            {
                bool break_ = false;
                // Keep running left while the left neighbour is negative and the cell above it
                // bound.
                if (break_ == false && Sn[A + 1, Z - 1] > 0 && Sn2[A + 1, Z - 1] > 0)
                {
                    break_ = true;
                    if (Sn[A, Z - 1] > 0 && Sn2[A, Z - 1] < 0)
                    {
                        int TemZ = Z - 1;
                        int TemA = A;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step + 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2pLine.positionCount = space3 + 1;
                        S2pLine.SetPosition(space3, DD);
                        space3 = space3 + 1;
                        A = TemA; Z = TemZ;
                        X_Line = 4;

                    }


                }
                // Jump up the column to the next negative cell two or more rows on, and draw its
                // bottom edge.
                for (int i = 2; Z + i < 300 && break_ == false; i++)
                {
                    if (Sn[A + i, Z] > 0 && Sn2[A + i, Z] < 0)
                    {
                        break_ = true;
                        int TemZ = Z;
                        int TemA = A + i;
                        Vector3 DD;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step - 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = init_Tra.z;
                        S2pLine.positionCount = space3 + 1;
                        S2pLine.SetPosition(space3, DD);
                        space3 = space3 + 1;
                        DD.x = init_Tra.x + (TemZ - X_Start) * X_step + 0.5f * X_step;
                        DD.y = init_Tra.y + (TemA - Y_Line) * Y_step - 0.5f * Y_step;
                        DD.z = -0.3f;
                        S2pLine.positionCount = space3 + 1;
                        S2pLine.SetPosition(space3, DD);
                        space3 = space3 + 1;

                        A = TemA; Z = TemZ;
                        X_Line = 2;
                        break;
                    }
                }
            }
        }



        // All four outlines are built and then deactivated, so none is visible until its holder is
        // activated.
        Sn_father1.SetActive(false);
        Sn2_father2.SetActive(false);
        Sp_father.SetActive(false);
        S2p_father.SetActive(false);
    }
}
