/*
 * Turns the WS4 text asset into four line overlays on the nuclide map. Each usable WS4 line writes
 * one cell of a 300 by 300 grid, ili. The grid is then reduced four times into S_Value, the
 * difference between a cell and its neighbour one or two steps back, either along the second index
 * (with nA_Mass) or along the first index (with pA_Mass). For each S_Value, a LineRenderer child
 * of NuclideMap_father is anchored at a matching map tile and walked cell by cell, turning where
 * neighbours switch from negative to positive S_Value. The four passes share ili, the reused
 * S_Value variable and the walk locals, so they must run in this order.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Expects WS4, AME_Data with n_AMELocation and p_AMELocation, X_step, Y_step, the four line
    /// materials, and NuclideMap_father with its Show_Name tiles to be in place before the call. A
    /// malformed mass or WS4 field makes a Parse call throw. The only output is four new inactive
    /// children of NuclideMap_father.
    /// </summary>
    public void Dripline_WS4()
    {
        // ili is indexed [first WS4 field, second WS4 field]. The line starts below match the
        // first index to Show_Name.Z and the second to Show_Name.A minus Show_Name.Z. Cells the
        // file never writes keep the 1.0 (or 0) set here, and the later tests against 0.1 * u_keV
        // and 0 decide whether a cell counts as filled.
        double[,] ili = new double[300, 300];
        // The inner loop starts at 1, so column 0 keeps the default 0 rather than 1.0. A '> 0.0f'
        // test on a column-0 cell therefore fails unless the file wrote that cell, while any other
        // unwritten cell passes it with 1.0.
        for (int y = 0; y < 300; y++)
        {
            for (int i = 1; i < 300; i++)
            {
                ili[y, i] = 1.0f;
            }
        }
        // Both reference masses come from the Mass strings of AME_Data at n_AMELocation and
        // p_AMELocation, each plus one u_keV. This matches the u_keV per unit of index sum that
        // every WS4 cell receives below, so in ili[k, i - 1] + nA_Mass - ili[k, i] the u_keV terms
        // cancel: (k + i - 1) + 1 - (k + i) = 0.
        double nA_Mass = double.Parse(AME_Data[n_AMELocation].Mass);
        nA_Mass = nA_Mass + u_keV;
        double pA_Mass = double.Parse(AME_Data[p_AMELocation].Mass);
        pA_Mass = pA_Mass + u_keV;
        // Splitting on '\n' alone leaves a trailing '\r' on each piece when the asset has CRLF
        // endings; the field scans below treat it like any other stop character.
        string[] WS3_text = WS4.text.Split('\n');//逐行分离WS4文件
        foreach (string Sn_text in WS3_text)//对WS4的每一行进行遍历
        {
            // Sn_Char is the raw line; q is the read position into it and i counts the characters
            // a scan consumed.
            char[] Sn_Char = Sn_text.ToCharArray();//Sn_Char 记录拆分后的数据
            // This first buffer is never read, since each field scan allocates its own buffer
            // before filling it.
            char[] String_Char = new char[5];//String_Char 临时存储拆分后的数据
            int q = 0;
            // q is still 0 here, so this only skips empty pieces, such as the one after a final
            // newline.
            if (q < Sn_Char.Length)
            {
                int i = 0;
                q = 0;

                //获取 N数据
                String_Char = new char[3];
                // The three-slot buffer caps the first field at three digits; slots not written
                // stay '\0' and remain part of the string handed to int.Parse.
                i = 0;
                // Scans at most four characters from q. Digits are stored and counted in i. The
                // first character that is not a digit, '-' or '.' is also counted and ends the
                // scan, so i becomes digits plus one separator. A '-' or '.' is skipped without
                // being stored or counted. For the line '12 8 3.5' the scan reads '1', '2', ' '
                // and leaves i = 3.
                for (int j = q; j < (q + 4) && j < Sn_Char.Length; j++)
                {
                    if (Sn_Char[j] >= '0' && Sn_Char[j] <= '9')
                    {
                        String_Char[i] = Sn_Char[j];
                        i = i + 1;
                    }
                    if (Sn_Char[j] != '0' && Sn_Char[j] != '1' && Sn_Char[j] != '2' && Sn_Char[j] != '3' && Sn_Char[j] != '4' && Sn_Char[j] != '5' && Sn_Char[j] != '6' && Sn_Char[j] != '7' && Sn_Char[j] != '8' && Sn_Char[j] != '9' && Sn_Char[j] != '-' && Sn_Char[j] != '.')
                    {
                        i = i + 1;
                        break;
                    }
                }
                int ili_N = -1;
                // i > 1 requires at least one digit before the stop. A piece whose first character
                // is a space or a letter stops at once with i = 1, so ili_N stays -1 and the line
                // is ignored.
                if (i > 1)
                {
                    ili_N = int.Parse(new string(String_Char));
                }

                // Lines whose first field is 0 are dropped by this test along with unparsed ones,
                // so row 0 of ili is never written from the file.
                if (ili_N > 0)
                {
                    // q moves past the digits and exactly one separator, so the next field must
                    // begin right after a single separator: in '12 8 3.5', q becomes 3, the
                    // position of '8'.
                    q = q + i;

                    //获取 Z 数据
                    String_Char = new char[3];
                    i = 0;
                    // Same four-character scan for the second field, but its result is parsed
                    // without the i > 1 check applied to the first field.
                    for (int j = q; j < (q + 4) && j < Sn_Char.Length; j++)
                    {
                        if (Sn_Char[j] >= '0' && Sn_Char[j] <= '9')
                        {
                            String_Char[i] = Sn_Char[j];
                            i = i + 1;
                        }
                        if (Sn_Char[j] != '0' && Sn_Char[j] != '1' && Sn_Char[j] != '2' && Sn_Char[j] != '3' && Sn_Char[j] != '4' && Sn_Char[j] != '5' && Sn_Char[j] != '6' && Sn_Char[j] != '7' && Sn_Char[j] != '8' && Sn_Char[j] != '9' && Sn_Char[j] != '-' && Sn_Char[j] != '.')
                        {
                            i = i + 1;
                            break;
                        }
                    }
                    int ili_Z = int.Parse(new string(String_Char));


                    // For '8 ' the scan consumed two characters, so q becomes 5 and the third
                    // field starts at '3'.
                    q = q + i;

                    //获取 S/N 数据
                    String_Char = new char[8];
                    i = 0;
                    // The third field accepts digits, '-' and '.' for up to seven characters into
                    // an eight-slot buffer. Its stop character is not counted and q is not
                    // advanced afterwards, since nothing more is read from the line. Characters
                    // past the seventh are dropped: '-12.34567' is read as '-12.345'. A second
                    // separator right at q stops the scan with nothing stored.
                    for (int j = q; j < (q + 7) && j < Sn_Char.Length; j++)
                    {
                        if (Sn_Char[j] == '0' || Sn_Char[j] == '1' || Sn_Char[j] == '2' || Sn_Char[j] == '3' || Sn_Char[j] == '4' || Sn_Char[j] == '5' || Sn_Char[j] == '6' || Sn_Char[j] == '7' || Sn_Char[j] == '8' || Sn_Char[j] == '9' || Sn_Char[j] == '-' || Sn_Char[j] == '.')
                        {
                            String_Char[i] = Sn_Char[j];
                            i = i + 1;
                        }
                        if (Sn_Char[j] != '0' && Sn_Char[j] != '1' && Sn_Char[j] != '2' && Sn_Char[j] != '3' && Sn_Char[j] != '4' && Sn_Char[j] != '5' && Sn_Char[j] != '6' && Sn_Char[j] != '7' && Sn_Char[j] != '8' && Sn_Char[j] != '9' && Sn_Char[j] != '-' && Sn_Char[j] != '.')
                        {
                            break;
                        }
                    }
                    string Sn_data = new string(String_Char);
                    // The stored value is the third field times 1000 plus u_keV times the index
                    // sum: '3.5' at [12, 8] becomes 3500 + 20 * u_keV. A later line with the same
                    // two indices overwrites the earlier cell.
                    ili[ili_N, ili_Z] = double.Parse(Sn_data) * 1000.0f + u_keV * (ili_N + ili_Z);
                }
            }
        }


        //WS4 Sn0_in   Sn_in
        double[,] S_Value = new double[300, 300];
        {
            // Difference along the second index. For each row k and each column i ≥ 1, a filled
            // cell whose left neighbour is above 0 gets ili[k, i - 1] + nA_Mass - ili[k, i].
            // Example: neighbour 9000, nA_Mass 1000 and cell 9500 give 500. Any other cell that is
            // not below 0.1 * u_keV stays 0, which later fails both the '< 0' and '> 0' tests.
            for (int k = 0; k < 300; k++)
            {
                for (int i = 1; i < 300; i++)
                {
                    if (ili[k, i] > 0.1 * u_keV && ili[k, i - 1] > 0.0f)
                        S_Value[k, i] = ili[k, i - 1] + nA_Mass - ili[k, i];
                    // Applied after the formula, so a cell below 0.1 * u_keV ends at -1 whatever
                    // its neighbour. A left neighbour still holding the initial 1.0 passes the '>
                    // 0' test above.
                    if (ili[k, i] < 0.1 * u_keV)
                        S_Value[k, i] = -1.0f;
                }
            }
        }


        // Walk state shared by the four line passes. run is the turn state: 0 before a start is
        // found, then 1, 2 or 4 as labelled by the turn comments. N and Z are the current cell as
        // [N, Z] in ili, start_N and start_Z the cell of the start tile, and position1 its
        // position. The S2n pass resets them before its search.
        int run = 0;
        int start_N = 0;
        int start_Z = 0;
        int N = 0;
        int Z = 0;
        Vector3 position1 = new Vector3(0.0f, 0.0f, 0.0f);

        //Sn_Dripline
        GameObject Sn0Dripline;
        {
            //对线进行分组
            Sn0Dripline = new GameObject();
            // SetParent keeps the new object's world placement, so its local frame starts out
            // equal to world space. The points below, built from tile world positions, are set in
            // that local frame because useWorldSpace is off.
            Sn0Dripline.transform.SetParent(NuclideMap_father.transform);
            Sn0Dripline.name = "Sn Dripline (WS4)";
            LineRenderer lineRenderer = Sn0Dripline.AddComponent<LineRenderer>();
            lineRenderer.useWorldSpace = false;
            lineRenderer.startWidth = 0.25f;
            lineRenderer.endWidth = 0.25f;
            // TransformZ alignment lays the band flat in the object's XY plane instead of turning
            // it toward the camera; shadows and dynamic occlusion are switched off for the
            // overlay.
            lineRenderer.alignment = LineAlignment.TransformZ;
            lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer.receiveShadows = false;
            lineRenderer.allowOcclusionWhenDynamic = false;
            lineRenderer.material = Sn_Dripline;
            //根据锯齿判断法画线
            {
                // seg is the index of the next point. A new LineRenderer starts with two
                // positions, so the two start corners are written without touching positionCount;
                // every later point first raises positionCount to seg + 1.
                int seg = 0;
                //1.确定起点
                for (int j = 0; j < 30; j++)
                {
                    // Rows j from 0 to 29 are scanned, and in each row, columns k from 9 to 29 are
                    // searched for the first filled cell with negative S_Value. Only that first
                    // candidate of a row is tried: the break after the tile search leaves the
                    // column loop whether or not a tile was found.
                    bool ifjump = false;
                    for (int k = 9; k < 30; k++)
                    {
                        if (ili[j, k] > 0.1 * u_keV && S_Value[j, k] < 0.0f)
                        {
                            N = j;
                            Z = k;
                            // Looks through every child of NuclideMap_father carrying Show_Name
                            // for the tile whose Show_Name.Z equals row j and whose A minus Z
                            // equals column k. If none matches, ifjump stays false and the next
                            // row is tried. If no row finds a tile, run is never set here and the
                            // walk below adds no points.
                            for (int s = 0; s < NuclideMap_father.transform.childCount; s++)
                            {
                                if (NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>() != null)
                                {
                                    int F_A = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().A;
                                    int F_Z = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().Z;
                                    if (F_A - F_Z == k && F_Z == j)
                                    {
                                        start_N = j;
                                        start_Z = k;
                                        // The tile's x and y are the origin for every later point.
                                        // Cell [N, Z] maps to x = position1.x + (Z - start_Z) *
                                        // X_step and y = position1.y + (N - start_N) * Y_step, so
                                        // the second index runs along x and the first along y, one
                                        // step per cell. All points of this line get z = -0.3.
                                        position1.x = NuclideMap_father.transform.GetChild(s).transform.position.x;
                                        position1.y = NuclideMap_father.transform.GetChild(s).transform.position.y;
                                        position1.z = -0.3f;

                                        Vector3 position_temp1;
                                        // The line opens with the start cell's lower-left corner
                                        // and then its upper-left corner, which is the left edge
                                        // of that cell.
                                        position_temp1.x = position1.x - 0.5f * X_step;
                                        position_temp1.y = position1.y - 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        position_temp1.x = position1.x - 0.5f * X_step;
                                        position_temp1.y = position1.y + 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        // run = 1 enters the state the comment below calls a right
                                        // turn; ifjump then ends the row loop as well.
                                        ifjump = true;
                                        run = 1;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                    if (ifjump)
                        break;
                }
                //2.开始触底
                for (int count = 0; count <= 2000 && N <= 118; count++)
                {
                    // The three state blocks are separate ifs checked in the order 1, 2, 4, so a
                    // block that switches run hands over to the next block within the same pass.
                    // The loop makes at most 2001 passes and stops early once N passes 118. A pass
                    // in which no test holds, for example because a neighbour's S_Value is exactly
                    // 0, leaves everything unchanged, and the remaining passes repeat it.
                    if (run == 1)//右拐
                    {
                        // ifcontinue records that this block already produced a point, so the
                        // alternative test that follows is skipped. It starts false, so the guard
                        // just below is always entered.
                        bool ifcontinue = false;
                        if (!ifcontinue)//0 -1 优先
                        {
                            // State 1 looks one row up at [N + 1, Z]. A negative S_Value there
                            // moves the walk into that cell and adds its upper-left corner,
                            // extending the left edge upward. Example: from [10, 12] the walk
                            // moves to [11, 12] and adds the point offset by (11.5 - start_Z) *
                            // X_step and (11.5 - start_N) * Y_step from position1.
                            if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] < 0.0f)//开始四点画法
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z;
                                int tytmd_N = N + 1;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                position_temp.z = -0.3f;
                                // positionCount is raised to seg + 1 just before each SetPosition,
                                // so the new index is in range and the line grows by one point per
                                // move.
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                            if (!ifcontinue)
                            {
                                // If the cell above is positive instead, the walk stays in [N, Z],
                                // adds that cell's upper-right corner to close its top edge, and
                                // switches to state 2, which block 2 handles in this same pass.
                                if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] > 0.0f)
                                {
                                    ifcontinue = true;
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }
                            }
                        }
                    }

                    if (run == 2)//下拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            // State 2 first tries the up-right diagonal [N + 1, Z + 1]. If it is
                            // negative, the walk enters it and adds its upper-left corner, whose x
                            // equals the last upper-right corner's x, so the line goes straight
                            // up; the state then returns to 1.
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] < 0.0f)
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z + 1;
                                int tytmd_N = N + 1;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                position_temp.z = -0.3f;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                        }
                        if (!ifcontinue)
                        {
                            // A positive diagonal makes the walk look right at [N, Z + 1]. A
                            // negative cell there is entered and its upper-right corner added,
                            // staying in state 2. Both tests below read N and Z afresh, so after
                            // that move the second test looks at the next cell to the right.
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] < 0.0f)
                                {
                                    int tytmd_Z = Z + 1;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }

                                // A positive cell to the right ends the step at the current cell's
                                // lower-right corner and switches to state 4, turning the line
                                // down the right edge.
                                if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] > 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                        }
                    }

                    if (run == 4)//左拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            // State 4 checks the up-right diagonal of the row below, [N - 1, Z +
                            // 1]. When it is positive and the cell below, [N - 1, Z], is negative,
                            // the walk steps down into it and adds its lower-right corner,
                            // continuing the right edge downward in state 4.
                            if (ili[N - 1, Z + 1] > 0.0f && S_Value[N - 1, Z + 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N - 1, Z] > 0.0f && S_Value[N - 1, Z] < 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N - 1;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                            // Only when the diagonal test did not hold is the row scanned
                            // rightward from Z + 2 for the first negative cell. The walk jumps
                            // there, adds that cell's lower-left and upper-left corners, and
                            // returns to state 1. Example: from Z = 20 with [N, 22] negative, both
                            // points sit at x offset (21.5 - start_Z) * X_step, with y offsets (N
                            // - start_N - 0.5) and (N - start_N + 0.5) times Y_step. If no cell
                            // qualifies, the pass changes nothing.
                            for (int k = 2; (Z + k) < 300; k++)
                            {
                                if (!ifcontinue)
                                {
                                    if (ili[N, Z + k] > 0.0f && S_Value[N, Z + k] < 0.0f)
                                    {
                                        ifcontinue = true;
                                        int tytmd_Z = Z + k;
                                        int tytmd_N = N;

                                        Vector3 position_temp;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                        position_temp.z = -0.3f;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                        position_temp.z = -0.3f;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;

                                        N = tytmd_N;
                                        Z = tytmd_Z;
                                        run = 1;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }



        //WS4 Sn0_in.2n   Sn_in.2n
        S_Value = new double[300, 300];
        {
            // The Sn walk is finished with the previous array, which is replaced here. This is the
            // difference two columns back: for i ≥ 2, S = ili[k, i - 2] + 2 * nA_Mass - ili[k, i],
            // where the u_keV terms again cancel because (k + i - 2) + 2 - (k + i) = 0. Example:
            // 9000 two columns back, nA_Mass 1000 and cell 10500 give 500. Columns 0 and 1 stay 0.
            for (int k = 0; k < 300; k++)
            {
                for (int i = 2; i < 300; i++)
                {
                    if (ili[k, i] > 0.1 * u_keV && ili[k, i - 2] > 0.0f)
                        S_Value[k, i] = ili[k, i - 2] + 2 * nA_Mass - ili[k, i];
                    if (ili[k, i] < 0.1 * u_keV)
                        S_Value[k, i] = -1.0f;
                }
            }
        }


        //S2n_Dripline
        GameObject S2nDripline;
        {
            //对线进行分组
            S2nDripline = new GameObject();
            S2nDripline.transform.SetParent(NuclideMap_father.transform);
            S2nDripline.name = "S2n Dripline (WS4)";
            LineRenderer lineRenderer = S2nDripline.AddComponent<LineRenderer>();
            lineRenderer.useWorldSpace = false;
            // Width 0.3 and z = -0.31 (set through position1 below) make this line a little wider
            // than the Sn line and place it slightly apart in depth.
            lineRenderer.startWidth = 0.3f;
            lineRenderer.endWidth = 0.3f;
            lineRenderer.alignment = LineAlignment.TransformZ;
            lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer.receiveShadows = false;
            lineRenderer.allowOcclusionWhenDynamic = false;
            lineRenderer.material = S2n_Dripline;
            //根据锯齿判断法画线
            {
                // The walk state is reset here, so the S2n start search does not build on where
                // the Sn walk stopped.
                int seg = 0;
                run = 0;
                start_N = 0;
                start_Z = 0;
                N = 0;
                Z = 0;
                position1 = new Vector3(0.0f, 0.0f, 0.0f);
                //1.确定起点
                for (int j = 0; j < 30; j++)
                {
                    bool ifjump = false;
                    // Columns start at 12 instead of 9; the start search and tile match otherwise
                    // repeat the Sn pass.
                    for (int k = 12; k < 30; k++)
                    {
                        if (ili[j, k] > 0.1 * u_keV && S_Value[j, k] < 0.0f)
                        {
                            N = j;
                            Z = k;
                            for (int s = 0; s < NuclideMap_father.transform.childCount; s++)
                            {
                                if (NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>() != null)
                                {
                                    int F_A = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().A;
                                    int F_Z = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().Z;
                                    if (F_A - F_Z == k && F_Z == j)
                                    {
                                        start_N = j;
                                        start_Z = k;
                                        position1.x = NuclideMap_father.transform.GetChild(s).transform.position.x;
                                        position1.y = NuclideMap_father.transform.GetChild(s).transform.position.y;
                                        // position1.z is reused as z for every later point of this
                                        // line, keeping it at -0.31.
                                        position1.z = -0.31f;

                                        Vector3 position_temp1;
                                        position_temp1.x = position1.x - 0.5f * X_step;
                                        position_temp1.y = position1.y - 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        position_temp1.x = position1.x - 0.5f * X_step;
                                        position_temp1.y = position1.y + 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        ifjump = true;
                                        run = 1;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                    if (ifjump)
                        break;
                }
                //2.开始触底
                for (int count = 0; count <= 2000 && N <= 118; count++)
                {
                    // The walk repeats the Sn state machine step for step, now reading the
                    // two-column S_Value.
                    if (run == 1)//右拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)//0 -1 优先
                        {
                            if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] < 0.0f)//开始四点画法
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z;
                                int tytmd_N = N + 1;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                position_temp.z = position1.z;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                            if (!ifcontinue)
                            {
                                if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] > 0.0f)
                                {
                                    ifcontinue = true;
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }
                            }
                        }
                    }

                    if (run == 2)//下拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            // As in the Sn walk, a negative diagonal in state 2 returns to state
                            // 1, with the new point directly above the previous one.
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] < 0.0f)
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z + 1;
                                int tytmd_N = N + 1;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                position_temp.z = position1.z;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                        }
                        if (!ifcontinue)
                        {
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] < 0.0f)
                                {
                                    int tytmd_Z = Z + 1;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }

                                // This test uses Z after the possible step right just above, as in
                                // the Sn walk.
                                if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] > 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                        }
                    }

                    if (run == 4)//左拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            if (ili[N - 1, Z + 1] > 0.0f && S_Value[N - 1, Z + 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N - 1, Z] > 0.0f && S_Value[N - 1, Z] < 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N - 1;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                            // Rightward jump scan from Z + 2, used only when the diagonal test in
                            // state 4 failed; the jump adds the target cell's lower-left and
                            // upper-left corners.
                            for (int k = 2; (Z + k) < 300; k++)
                            {
                                if (!ifcontinue)
                                {
                                    if (ili[N, Z + k] > 0.0f && S_Value[N, Z + k] < 0.0f)
                                    {
                                        ifcontinue = true;
                                        int tytmd_Z = Z + k;
                                        int tytmd_N = N;

                                        Vector3 position_temp;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                        position_temp.z = position1.z;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                        position_temp.z = position1.z;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;

                                        N = tytmd_N;
                                        Z = tytmd_Z;
                                        run = 1;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }


        //WS4 Sp0_in   Sp_in
        S_Value = new double[300, 300];
        {
            // Difference along the first index: for rows k ≥ 1 and columns i ≥ 1, S = ili[k - 1,
            // i] + pA_Mass - ili[k, i], with the u_keV terms cancelling as before. Example: row
            // below 7000, pA_Mass 1000 and cell 7600 give 400. Row 0 and column 0 stay 0, and
            // cells below 0.1 * u_keV get -1.
            for (int k = 1; k < 300; k++)
            {
                for (int i = 1; i < 300; i++)
                {
                    if (ili[k, i] > 0.1 * u_keV && ili[k - 1, i] > 0.0f)
                        S_Value[k, i] = ili[k - 1, i] + pA_Mass - ili[k, i];
                    if (ili[k, i] < 0.1 * u_keV)
                        S_Value[k, i] = -1.0f;
                }
            }
        }


        //Sp_Dripline
        GameObject SpDripline;
        {
            //对线进行分组
            SpDripline = new GameObject();
            SpDripline.transform.SetParent(NuclideMap_father.transform);
            SpDripline.name = "Sp Dripline (WS4)";
            LineRenderer lineRenderer = SpDripline.AddComponent<LineRenderer>();
            lineRenderer.useWorldSpace = false;
            lineRenderer.startWidth = 0.25f;
            lineRenderer.endWidth = 0.25f;
            lineRenderer.alignment = LineAlignment.TransformZ;
            lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer.receiveShadows = false;
            lineRenderer.allowOcclusionWhenDynamic = false;
            lineRenderer.material = Sp_Dripline;
            //根据锯齿判断法画线
            {
                // seg restarts at 0 for this renderer. run, N, Z, start_N, start_Z and position1
                // are overwritten when a start tile is found.
                int seg = 0;
                //1.确定起点
                for (int j = 0; j < 30; j++)
                {
                    bool ifjump = false;
                    // The index roles are swapped: j runs over columns 0 to 29 and k over rows 9
                    // to 29. Each column is searched upward for its first filled cell with
                    // negative S_Value, and the matching tile must have Show_Name.Z equal to k and
                    // A minus Z equal to j.
                    for (int k = 9; k < 30; k++)
                    {
                        if (ili[k, j] > 0.1 * u_keV && S_Value[k, j] < 0.0f)
                        {
                            N = k;
                            Z = j;
                            for (int s = 0; s < NuclideMap_father.transform.childCount; s++)
                            {
                                if (NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>() != null)
                                {
                                    int F_A = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().A;
                                    int F_Z = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().Z;
                                    if (F_A - F_Z == j && F_Z == k)
                                    {
                                        start_N = k;
                                        start_Z = j;
                                        position1.x = NuclideMap_father.transform.GetChild(s).transform.position.x;
                                        position1.y = NuclideMap_father.transform.GetChild(s).transform.position.y;
                                        position1.z = -0.3f;

                                        Vector3 position_temp1;
                                        // This line opens with the bottom edge of the start cell,
                                        // lower-left then lower-right corner, whereas the Sn and
                                        // S2n lines opened with the left edge.
                                        position_temp1.x = position1.x - 0.5f * X_step;
                                        position_temp1.y = position1.y - 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        position_temp1.x = position1.x + 0.5f * X_step;
                                        position_temp1.y = position1.y - 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        ifjump = true;
                                        run = 1;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                    if (ifjump)
                        break;
                }
                //2.开始触底
                for (int count = 0; count <= 600 && Z <= 177; count++)
                {
                    // The Sp walk is the Sn walk with the two indices swapped. Looks up along the
                    // first index become looks right along the second, and the other way round, so
                    // the line follows bottom and right edges. It makes at most 601 passes and
                    // stops once Z passes 177.
                    if (run == 1)//右拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)//0 -1 优先
                        {
                            // State 1 looks right at [N, Z + 1]. A negative cell is entered and
                            // its lower-right corner added, extending the bottom edge. Example:
                            // from [15, 20] the walk moves to [15, 21] and adds the point at x
                            // offset (21.5 - start_Z) * X_step and y offset (14.5 - start_N) *
                            // Y_step.
                            if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] < 0.0f)//开始四点画法
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z + 1;
                                int tytmd_N = N;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                position_temp.z = -0.3f;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                            if (!ifcontinue)
                            {
                                // A positive cell to the right closes the step at the current
                                // cell's upper-right corner and hands over to state 2 in the same
                                // pass.
                                if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] > 0.0f)
                                {
                                    ifcontinue = true;
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }
                            }
                        }
                    }

                    if (run == 2)//下拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            // State 2 tries the diagonal [N + 1, Z + 1]. Entering it adds its
                            // lower-right corner, which has the same y as the last upper-right
                            // corner, so the line runs straight right; the state then returns to
                            // 1.
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] < 0.0f)
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z + 1;
                                int tytmd_N = N + 1;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                position_temp.z = -0.3f;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                        }
                        if (!ifcontinue)
                        {
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] > 0.0f)
                            {
                                ifcontinue = true;

                                // With a positive diagonal, the cell above, [N + 1, Z], decides. A
                                // negative cell is entered and its upper-right corner added,
                                // staying in state 2. The test below reads the possibly updated N;
                                // a positive cell there adds the current cell's upper-left corner
                                // and switches to state 4.
                                if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] < 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N + 1;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }

                                if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] > 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                        }
                    }

                    if (run == 4)//左拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            // State 4 checks the up-left diagonal [N + 1, Z - 1]. When it is
                            // positive and the left cell [N, Z - 1] is negative, the walk steps
                            // left and adds that cell's upper-left corner, staying in state 4.
                            if (ili[N + 1, Z - 1] > 0.0f && S_Value[N + 1, Z - 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N, Z - 1] > 0.0f && S_Value[N, Z - 1] < 0.0f)
                                {
                                    int tytmd_Z = Z - 1;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = -0.3f;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                            // Otherwise the column is scanned upward from N + 2 for the first
                            // negative cell, whose lower-left and lower-right corners are added
                            // before returning to state 1. Example: from N = 30 with [32, Z]
                            // negative, both points sit at y offset (31.5 - start_N) * Y_step, at
                            // x offsets (Z - start_Z - 0.5) and (Z - start_Z + 0.5) times X_step.
                            for (int k = 2; (Z + k) < 300; k++)
                            {
                                if (!ifcontinue)
                                {
                                    if (ili[N + k, Z] > 0.0f && S_Value[N + k, Z] < 0.0f)
                                    {
                                        ifcontinue = true;
                                        int tytmd_Z = Z;
                                        int tytmd_N = N + k;

                                        Vector3 position_temp;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                        position_temp.z = -0.3f;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                        position_temp.z = -0.3f;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;

                                        N = tytmd_N;
                                        Z = tytmd_Z;
                                        run = 1;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }





        //WS4 Sp0_in.2p   Sp_in.2p
        S_Value = new double[300, 300];
        {
            // Difference two rows back: for k ≥ 2, S = ili[k - 2, i] + 2 * pA_Mass - ili[k, i].
            // Example: 7000 two rows back, pA_Mass 1000 and cell 8600 give 400. Rows 0 and 1 and
            // column 0 stay 0, and this array replaces the one the Sp walk used.
            for (int k = 2; k < 300; k++)
            {
                for (int i = 1; i < 300; i++)
                {
                    if (ili[k, i] > 0.1 * u_keV && ili[k - 2, i] > 0.0f)
                        S_Value[k, i] = ili[k - 2, i] + 2 * pA_Mass - ili[k, i];
                    if (ili[k, i] < 0.1 * u_keV)
                        S_Value[k, i] = -1.0f;
                }
            }
        }


        //S2p_Dripline
        GameObject S2pDripline;
        {
            //对线进行分组
            S2pDripline = new GameObject();
            S2pDripline.transform.SetParent(NuclideMap_father.transform);
            S2pDripline.name = "S2p Dripline (WS4)";
            LineRenderer lineRenderer = S2pDripline.AddComponent<LineRenderer>();
            lineRenderer.useWorldSpace = false;
            // Like the S2n line, this one is 0.3 wide and is placed at z = -0.31 through
            // position1.z.
            lineRenderer.startWidth = 0.3f;
            lineRenderer.endWidth = 0.3f;
            lineRenderer.alignment = LineAlignment.TransformZ;
            lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer.receiveShadows = false;
            lineRenderer.allowOcclusionWhenDynamic = false;
            lineRenderer.material = S2p_Dripline;
            //根据锯齿判断法画线
            {
                int seg = 0;
                //1.确定起点
                for (int j = 0; j < 30; j++)
                {
                    bool ifjump = false;
                    // The row search starts at 12 instead of 9; otherwise the start search matches
                    // the Sp pass.
                    for (int k = 12; k < 30; k++)
                    {
                        if (ili[k, j] > 0.1 * u_keV && S_Value[k, j] < 0.0f)
                        {
                            N = k;
                            Z = j;
                            for (int s = 0; s < NuclideMap_father.transform.childCount; s++)
                            {
                                if (NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>() != null)
                                {
                                    int F_A = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().A;
                                    int F_Z = NuclideMap_father.transform.GetChild(s).GetComponent<Show_Name>().Z;
                                    if (F_A - F_Z == j && F_Z == k)
                                    {
                                        start_N = k;
                                        start_Z = j;
                                        position1.x = NuclideMap_father.transform.GetChild(s).transform.position.x;
                                        position1.y = NuclideMap_father.transform.GetChild(s).transform.position.y;
                                        position1.z = -0.31f;

                                        Vector3 position_temp1;
                                        position_temp1.x = position1.x - 0.5f * X_step;
                                        position_temp1.y = position1.y - 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        position_temp1.x = position1.x + 0.5f * X_step;
                                        position_temp1.y = position1.y - 0.5f * Y_step;
                                        position_temp1.z = position1.z;
                                        lineRenderer.SetPosition(seg, position_temp1);
                                        seg++;

                                        ifjump = true;
                                        run = 1;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                    }
                    if (ifjump)
                        break;
                }
                //2.开始触底
                for (int count = 0; count <= 600 && Z <= 177; count++)
                {
                    // Same state machine as the Sp walk, reading the two-row S_Value, with the
                    // same 601-pass and Z ≤ 177 limits.
                    if (run == 1)//右拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)//0 -1 优先
                        {
                            if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] < 0.0f)//开始四点画法
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z + 1;
                                int tytmd_N = N;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                position_temp.z = position1.z;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                            if (!ifcontinue)
                            {
                                if (ili[N, Z + 1] > 0.0f && S_Value[N, Z + 1] > 0.0f)
                                {
                                    ifcontinue = true;
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }
                            }
                        }
                    }

                    if (run == 2)//下拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            // A negative diagonal returns to state 1, with the new point level
                            // with the previous one, as in the Sp walk.
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] < 0.0f)
                            {
                                ifcontinue = true;
                                int tytmd_Z = Z + 1;
                                int tytmd_N = N + 1;

                                Vector3 position_temp;
                                position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                position_temp.z = position1.z;
                                lineRenderer.positionCount = seg + 1;
                                lineRenderer.SetPosition(seg, position_temp);
                                seg++;

                                N = tytmd_N;
                                Z = tytmd_Z;
                                run = 1;
                            }
                        }
                        if (!ifcontinue)
                        {
                            if (ili[N + 1, Z + 1] > 0.0f && S_Value[N + 1, Z + 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] < 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N + 1;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 2;
                                }

                                if (ili[N + 1, Z] > 0.0f && S_Value[N + 1, Z] > 0.0f)
                                {
                                    int tytmd_Z = Z;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                        }
                    }

                    if (run == 4)//左拐
                    {
                        bool ifcontinue = false;
                        if (!ifcontinue)
                        {
                            if (ili[N + 1, Z - 1] > 0.0f && S_Value[N + 1, Z - 1] > 0.0f)
                            {
                                ifcontinue = true;

                                if (ili[N, Z - 1] > 0.0f && S_Value[N, Z - 1] < 0.0f)
                                {
                                    int tytmd_Z = Z - 1;
                                    int tytmd_N = N;

                                    Vector3 position_temp;
                                    position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                    position_temp.y = position1.y + (tytmd_N - start_N) * Y_step + 0.5f * Y_step;
                                    position_temp.z = position1.z;
                                    lineRenderer.positionCount = seg + 1;
                                    lineRenderer.SetPosition(seg, position_temp);
                                    seg++;

                                    N = tytmd_N;
                                    Z = tytmd_Z;
                                    run = 4;
                                }

                            }
                            // As in the Sp walk, the upward scan from N + 2 adds the target cell's
                            // bottom edge and restarts state 1.
                            for (int k = 2; (Z + k) < 300; k++)
                            {
                                if (!ifcontinue)
                                {
                                    if (ili[N + k, Z] > 0.0f && S_Value[N + k, Z] < 0.0f)
                                    {
                                        ifcontinue = true;
                                        int tytmd_Z = Z;
                                        int tytmd_N = N + k;

                                        Vector3 position_temp;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step - 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                        position_temp.z = position1.z;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;
                                        position_temp.x = position1.x + (tytmd_Z - start_Z) * X_step + 0.5f * X_step;
                                        position_temp.y = position1.y + (tytmd_N - start_N) * Y_step - 0.5f * Y_step;
                                        position_temp.z = -0.3f;
                                        lineRenderer.positionCount = seg + 1;
                                        lineRenderer.SetPosition(seg, position_temp);
                                        seg++;

                                        N = tytmd_N;
                                        Z = tytmd_Z;
                                        run = 1;

                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }





        {
            // The four lines end inactive, so building them shows nothing. They stay among
            // NuclideMap_father's children under the names set above.
            Sn0Dripline.SetActive(false);
            S2nDripline.SetActive(false);
            SpDripline.SetActive(false);
            S2pDripline.SetActive(false);
        }
    }
}
