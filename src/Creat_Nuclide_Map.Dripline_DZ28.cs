/*
 * Builds four separation-energy boundary lines from the DZ28 text table, puts them on the nuclide
 * map, and leaves them hidden. Each text row is first parsed into a 300×300 grid of masses in keV,
 * keyed by the row's two integer fields. Then, one quantity at a time, dripline_n is filled with a
 * separation energy per cell. A starting unbound cell is found at low indices and its map tile is
 * located through the tile's Show_Name A and Z. From there a small state machine (modes 2, 3 and
 * 4) walks the edge between bound and unbound cells, appending corner points to a LineRenderer.
 * After the start, every point is computed from the start tile's position plus X_step and Y_step
 * per index step, with no further tile lookups. The four passes run in order and share the mass
 * grid, the dripline_n variable and the walker variables.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Takes no arguments and returns nothing. It reads the DZ28 text, AME_Data at n_AMELocation
    /// and p_AMELocation, u_keV, X_step, Y_step and the four line materials, and adds four
    /// LineRenderer children to NuclideMap_father.
    /// </summary>
    public void Dripline_DZ28()
    {
        // Mass grid in keV. The first index is the one later matched to Show_Name.Z and the second
        // the one matched to A − Z. Both must stay below 300.
        double[,] DZ28_Mass = new double[300,300] ;
        // Pre-fills every cell outside column 0 with 1 to mark "no table entry". That value passes
        // the "> 0" neighbour tests used later. For any u_keV above 10 it fails the "> 0.1 *
        // u_keV" test, which real masses near A·u_keV pass, so the two tests tell missing entries
        // from real ones. Column 0 stays 0 and fails both.
        for (int i = 0; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                DZ28_Mass[i, j] = 1;
            }
        }

        // Free-nucleon masses used in the separation energies. The AME Mass string is taken as it
        // is, without the ×1000 applied to DZ28's third field, and u_keV is added once for A = 1,
        // matching the A·u_keV term of every grid entry.
        double neutron = double.Parse(AME_Data[n_AMELocation].Mass) + u_keV;
        double proton = double.Parse(AME_Data[p_AMELocation].Mass) + u_keV;
        //DZ28为每行一个同位素，数据顺序为中子数升序，不按照你的阶乘重排，必须遍历，注意空格，不可用Class解析
        foreach (string line in DZ28.text.Split('\n'))
        {
            // One text row per pass. Splitting on '\n' leaves any '\r' at the end of a row, and
            // that character simply stops the numeric scans below. Vc holds the row as characters,
            // IsoNeutronNum is a scratch buffer reused for all three fields, and AsciiMark is the
            // cursor where the next field starts.
            char[] Vc = line.ToCharArray();
            char[] IsoNeutronNum = new char[3] { ' ', ' ', ' ' };
            int AsciiMark = 0;
            //查中子数
            if (AsciiMark < Vc.Length)
            {
                // AsciiMark is 0 when the enclosing test runs, so only empty rows are skipped. The
                // cursor, buffer and counter are reset again before the first field is scanned.
                int i = 0;
                AsciiMark = 0;
                IsoNeutronNum = new char[3] { ' ', ' ', ' ' };
                i = 0;
                // First field: looks at up to four characters from column 0. Digits go into the
                // three-slot buffer. The first character that is not a digit, '-' or '.' is also
                // counted in i and ends the scan, so i becomes the field width plus one separator.
                // For "12 15 -3.00", '1' and '2' bring i to 2 and the space brings it to 3.
                for (int k = AsciiMark; k < AsciiMark + 4 && k < Vc.Length; k++)//n最多4位
                {
                    if (Vc[k] >= '0' && Vc[k] <= '9')
                    {
                        IsoNeutronNum[i] = Vc[k];
                        i++;
                    }
                    // A '-' or '.' in this field is neither copied nor treated as a terminator, so
                    // the scan passes over it.
                    if
                        (Vc[k] != '0' && Vc[k] != '1' && Vc[k] != '2' && Vc[k] != '3' && Vc[k] != '4' &&
                        Vc[k] != '5' && Vc[k] != '6' && Vc[k] != '7' && Vc[k] != '8' && Vc[k] != '9' &&
                        Vc[k] != '-' && Vc[k] != '.'
                    )
                    {
                        i++;
                        break;
                    }
                }
                // A row that starts with a space gives i = 1 and keeps -1, so the first field must
                // begin in column 0. A one-digit field such as "8 " gives i = 2, and the buffer "8
                // " parses as 8 because int.Parse accepts trailing white space by default.
                int IsoNeutron = -1;
                if (i > 1)
                {
                    IsoNeutron = (int.Parse(string.Concat(IsoNeutronNum)));
                }
                // Rows whose first field is 0 or was not parsed are dropped, so first index 0
                // never receives data.
                if (IsoNeutron > 0)
                {
                    // Moves the cursor past the first field and its one separator, to 3 in the "12
                    // 15 -3.00" example.
                    AsciiMark = AsciiMark + i;
                    IsoNeutronNum = new char[3] { ' ', ' ', ' ' };
                    i = 0;
                    // Second field, read by the same rule. The scan starts right after a single
                    // separator, so the parse relies on exactly one separator character between
                    // fields. In the example it collects "15" and i becomes 3.
                    for (int k = AsciiMark; k < AsciiMark + 4 && k < Vc.Length; k++)//z加到最多4位
                    {
                        if (Vc[k] >= '0' && Vc[k] <= '9')
                        {
                            IsoNeutronNum[i] = Vc[k];
                            i++;
                        }
                        if
                            (Vc[k] != '0' && Vc[k] != '1' && Vc[k] != '2' && Vc[k] != '3' && Vc[k] != '4' &&
                            Vc[k] != '5' && Vc[k] != '6' && Vc[k] != '7' && Vc[k] != '8' && Vc[k] != '9' &&
                            Vc[k] != '-' && Vc[k] != '.'
                        )
                        {
                            i++;
                            break;
                        }
                    }
                    // The second field becomes the grid's second index, 15 in the example, and the
                    // cursor then moves past it and its separator, to 6.
                    int IsoProton = int.Parse(string.Concat(IsoNeutronNum));
                    //下一个字符的最大值是质子的最大值，不是空格，加一个新字符串。
                    AsciiMark = AsciiMark + i;
                    // Third field. The new eight-slot buffer starts filled with '\0' characters
                    // and at most seven characters are copied into it. Any unused slots stay '\0'
                    // in the string later handed to double.Parse.
                    IsoNeutronNum = new char[8];
                    i = 0;
                    // Copies digits, '-' and '.' and stops at the first other character, such as a
                    // space, '\r' or the end of the row. Unlike the first two scans, i counts only
                    // copied characters here, so "-3.00" copies five.
                    for (int k = AsciiMark; k < AsciiMark + 7 && k < Vc.Length; k++)
                    {
                        //最大位数是97.5,-5.50,-1.50,-3.00,-6.25
                        if
                            (Vc[k] == '0' || Vc[k] == '1' || Vc[k] == '2' || Vc[k] == '3' || Vc[k] == '4' ||
                            Vc[k] == '5' || Vc[k] == '6' || Vc[k] == '7' || Vc[k] == '8' || Vc[k] == '9' ||
                            Vc[k] == '-' || Vc[k] == '.'
                        )
                        {
                            IsoNeutronNum[i] = Vc[k];
                            i++;
                        }
                        if
                            (Vc[k] != '0' && Vc[k] != '1' && Vc[k] != '2' && Vc[k] != '3' && Vc[k] != '4' &&
                            Vc[k] != '5' && Vc[k] != '6' && Vc[k] != '7' && Vc[k] != '8' && Vc[k] != '9' &&
                            Vc[k] != '-' && Vc[k] != '.'
                        )
                        {
                            break;
                        }
                    }

                    string IsoSn = string.Concat(IsoNeutronNum);
                    // Stores the third field × 1000 plus u_keV per nucleon at [first, second]. "12
                    // 15 -3.00" gives -3000 + 27·u_keV at [12, 15]. A later row with the same pair
                    // of indices overwrites the earlier value, so row order does not matter for
                    // the grid.
                    DZ28_Mass[IsoNeutron, IsoProton] = (double.Parse(IsoSn) * 1e3 + u_keV * (IsoNeutron + IsoProton));

                }

            }

        }

        //推中子边界
        double[,] dripline_n = new double[300, 300];
        // Single-step separation along the second index: dripline_n[i, j] = M[i, j−1] + neutron −
        // M[i, j]. Positive means bound against losing one unit of the second index; negative
        // means unbound. With M[i, j−1] = 10000, neutron = 1000 and M[i, j] = 11500 the result is
        // −500. j starts at 1 so that j − 1 stays in range.
        for (int i = 0; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                // Only cells that hold a real mass get a value here. A real cell whose j − 1
                // neighbour is 0, which happens only for column 0, keeps 0, and neither the "> 0"
                // nor the "< 0" test of the walker accepts that.
                if (DZ28_Mass[i, j] > 0.1 * u_keV && DZ28_Mass[i, j - 1] > 0) { dripline_n[i, j] = (DZ28_Mass[i, j - 1] + neutron - DZ28_Mass[i, j]); }
                // Placeholder cells get −1, so the walker treats a missing entry as unbound.
                if (DZ28_Mass[i, j] < 0.1 * u_keV) { dripline_n[i, j] = -1; }

            }
        }

        //做绘图，画Sn=0边界
        GameObject Sn_Interface = new GameObject();
        // Container for the single-neutron line. It is parented under NuclideMap_father and named
        // so it can be found there later.
        Sn_Interface.transform.SetParent(NuclideMap_father.transform);
        Sn_Interface.name = "Sn Dripline (DZ28)";

        LineRenderer Sn_Interface_LineRenderer = Sn_Interface.AddComponent<LineRenderer>();
        Sn_Interface_LineRenderer.useWorldSpace = false;//必须，相对坐标系
        Sn_Interface_LineRenderer.startWidth = 0.25f; ;
        Sn_Interface_LineRenderer.endWidth = 0.25f;
        // TransformZ makes the line face along its object's own Z axis instead of turning toward
        // the camera. Shadows and dynamic occlusion are switched off for it.
        Sn_Interface_LineRenderer.alignment = LineAlignment.TransformZ;
        Sn_Interface_LineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        Sn_Interface_LineRenderer.receiveShadows = false;
        Sn_Interface_LineRenderer.allowOcclusionWhenDynamic = false;
        Sn_Interface_LineRenderer.material = Sn_Dripline;
        //位置计数
        int index = 0;
        // Walker state shared by the start search and the walk. index is the next vertex slot.
        // mode 0 means no start was found; no mode block matches 0, so the walk then adds nothing.
        // y and z keep the start cell's first and second index, i_neutron and j_proton keep the
        // current cell's first and second index, and NuclidePosition keeps the start tile's world
        // position.
        int mode = 0;
        int y = 0;
        int z = 0;
        int i_neutron = 0;
        int j_proton = 0;
        Vector3 NuclidePosition = new Vector3(0f, 0f, 0f);
        // Start search: rows 0–29 of the first index, and within each row columns 9–29 of the
        // second, taking the first cell that holds a real mass and is unbound.
        for (int i = 0; i < 30; i = i + 1)
        {
            bool Vertical = false;
            for (int j = 9; j < 30; j = j + 1)
            {
                // The real-mass test keeps placeholder cells, whose −1 would otherwise count as
                // unbound, from being chosen as the start.
                if (DZ28_Mass[i, j] > 0.1 * u_keV && dripline_n[i, j] < 0)
                {
                    i_neutron = i; j_proton = j;
                    // Looks for the tile of that cell among NuclideMap_father's children.
                    for (int child = 0; child < NuclideMap_father.transform.childCount; child++)
                    {
                        Transform childObject = NuclideMap_father.transform.GetChild(child);
                        // Children without Show_Name are skipped, which includes the line objects
                        // added by earlier passes. A tile matches when its Z equals the row i and
                        // its A − Z equals the column j.
                        if (childObject.GetComponent<Show_Name>() != null)
                        {
                            int childA = childObject.GetComponent<Show_Name>().A;
                            int childZ = childObject.GetComponent<Show_Name>().Z;
                            //找坐标的时候，有画单中子边界的会稍微靠左一些，子节点的质子数为Y轴坐标，找边界和导航用，所以这里要查相等
                            if (childA - childZ == j && childZ == i)
                            {
                                // The start cell becomes the origin. Every later vertex sits at
                                // the tile position plus (j_proton − z)·X_step along x and
                                // (i_neutron − y)·Y_step along y, assuming tiles lie X_step apart
                                // per unit of the second index and Y_step apart per unit of the
                                // first.
                                y = i; z = j;
                                NuclidePosition.x = childObject.transform.position.x;
                                NuclidePosition.y = childObject.transform.position.y;
                                // Depth −0.3 is used for every vertex of this line.
                                NuclidePosition.z = -0.3f;


                                // Vertex 0 is the bottom-left corner and vertex 1 the top-left
                                // corner of the start cell, so the line begins on that cell's left
                                // edge, beside its bound neighbour at j − 1. These two SetPosition
                                // calls leave positionCount alone and rely on a new LineRenderer
                                // already holding two positions.
                                Vector3 point = new Vector3();
                                point.x = NuclidePosition.x - 0.5f * X_step;
                                point.y = NuclidePosition.y - 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                Sn_Interface_LineRenderer.SetPosition(index, point);
                                index++;
                                point.x = NuclidePosition.x - 0.5f * X_step;
                                point.y = NuclidePosition.y + 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                Sn_Interface_LineRenderer.SetPosition(index, point);
                                index++;

                                // mode 2 means the current cell's left edge has been drawn up to
                                // its top-left corner.
                                Vertical = true; mode = 2;
                                break;
                            }
                        }
                    }
                    // Leaves the row after its first unbound cell whether or not a tile matched.
                    // Without a match, Vertical stays false and the search moves on to the next
                    // row.
                    break;
                }
            }
            if (Vertical) { break; }
        }
        //index    0--1,2;    4--5,6;    8--9,10;   12--13,14
        for (int step = 0; step <= 2000 && i_neutron <= 118; step++)//相当于while循环，这种是不知道具体步数的循环 
        {
            //起点情形,找接下来向哪走，从起点出发判断会有几个出边界,mode==2起点像左上箭头
            if (mode == 2)
            {
                // Each pass of the surrounding loop is one step, and the loop stops after 2001
                // passes or once i_neutron exceeds 118. The mode blocks are separate ifs, so a
                // switch from mode 2 to 3, or from 3 to 4, runs the next block in the same pass. A
                // step that matches no branch changes nothing and the loop repeats until a limit
                // ends it. Mode 2 inspects the cell above, [i + 1, j].
                bool ClimbStart = false;
                // Cell above also unbound: the left edge continues upward to the new cell's
                // top-left corner. Take a start tile at (5, 3), X_step = Y_step = 1 and start cell
                // [8, 10]. Moving from [8, 10] to [9, 10] gives x = 5 + 0 − 0.5 = 4.5 and y = 3 +
                // 1 + 0.5 = 4.5.
                if (!ClimbStart && DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] < 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton;
                    int _i_neutron = i_neutron + 1;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = -0.3f;
                    // positionCount is raised by one before each SetPosition, so afterwards index
                    // always equals the number of vertices.
                    Sn_Interface_LineRenderer.positionCount = index + 1;
                    Sn_Interface_LineRenderer.SetPosition(index, point);
                    index++;

                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                // Cell above bound: the edge turns right along the current cell's top to its
                // top-right corner. The current cell stays the same, and mode 3 then runs in this
                // same pass.
                if (!ClimbStart && DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] > 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton;
                    int _i_neutron = i_neutron;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = -0.3f;
                    Sn_Interface_LineRenderer.positionCount = index + 1;
                    Sn_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 3;

                }

            }
            //斜向上四种
            if (mode == 3)
            {
                // mode 3: standing at the current cell's top-right corner, with the cell above it
                // bound, it looks at the diagonal [i + 1, j + 1].
                bool ClimbObli = false;
                // Diagonal unbound: the edge rises between columns j and j + 1 to the diagonal
                // cell's top-left corner, and that cell becomes current in mode 2.
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] < 0)
                {
                    ClimbObli = true;
                    int _j_proton = j_proton + 1;
                    int _i_neutron = i_neutron + 1;

                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = -0.3f;
                    Sn_Interface_LineRenderer.positionCount = index + 1;
                    Sn_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                // Diagonal bound: the edge cannot rise here, so it either runs further right along
                // row i or turns down.
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] > 0)
                {
                    //2025年9月24日补充，上一格如果是右上箭头，则需要拉垂直线。
                    ClimbObli = true;
                    //先向右竖直移动
                    if (DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] < 0)
                    {
                        // Right neighbour [i, j + 1] unbound: the edge extends along the top of
                        // row i to that cell's top-right corner and moves there, staying in mode
                        // 3.
                        int _j_proton = j_proton + 1;
                        int _i_neutron = i_neutron;

                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = -0.3f;
                        Sn_Interface_LineRenderer.positionCount = index + 1;
                        Sn_Interface_LineRenderer.SetPosition(index, point);
                        index++;

                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 3;
                    }
                    //先移动
                    if (DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] > 0)
                    {
                        // The test just above reads j_proton after the previous branch may already
                        // have moved it, so one step can move right and then turn down from the
                        // new cell. Right neighbour bound: the vertex goes at the current cell's
                        // bottom-right corner, running down between the unbound cell and the bound
                        // one, and mode 4 takes over.
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = -0.3f;
                        Sn_Interface_LineRenderer.positionCount = index + 1;
                        Sn_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }


                }



            }
            //斜下形
            if (mode == 4)
            {
                // mode 4: standing at the current cell's bottom-right corner, with [i, j + 1]
                // already known to be bound.
                bool ClimbOut = false;
                //左下方都是负的，同样，优先考虑垂直边界
                if (!ClimbOut && DZ28_Mass[i_neutron - 1, j_proton + 1] > 0 && dripline_n[i_neutron - 1, j_proton + 1] > 0)
                {
                    // Lower-right cell [i − 1, j + 1] bound: the edge may keep going down.
                    // ClimbOut is set even when the inner test fails, so the row scan below is
                    // skipped for this step.
                    ClimbOut = true;
                    //垂直下方都是负的，先向下
                    if (DZ28_Mass[i_neutron - 1, j_proton] > 0 && dripline_n[i_neutron - 1, j_proton] < 0)
                    {
                        // Cell below [i − 1, j] unbound: the vertex goes at its bottom-right
                        // corner, the walk moves down, and mode 4 stays.
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron - 1;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = -0.3f;
                        Sn_Interface_LineRenderer.positionCount = index + 1;
                        Sn_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }
                }
                // Otherwise the walk scans row i to the right for the next unbound cell, stopping
                // before column 300. expri starts at 2 because [i, j + 1] is already known to be
                // bound.
                for (int expri = 2; j_proton + expri < 300 && !ClimbOut; expri = expri + 1)
                {
                    if (DZ28_Mass[i_neutron, j_proton + expri] > 0 && dripline_n[i_neutron, j_proton + expri] < 0)
                    {
                        ClimbOut = true;
                        int _j_proton = j_proton + expri;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        // Two vertices are added for the found cell. The first is its bottom-left
                        // corner, reached along the bottom of row i. The second is its top-left
                        // corner, which puts the walk back on a left edge. With j_proton = 10 and
                        // expri = 3, both lie at x = origin x + (13 − z − 0.5)·X_step.
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = -0.3f;
                        Sn_Interface_LineRenderer.positionCount = index + 1;
                        Sn_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //少给了一个结点confirm一下
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = -0.3f;
                        Sn_Interface_LineRenderer.positionCount = index + 1;
                        Sn_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //接着复原状态，准备下一次扫描
                        i_neutron = _i_neutron; j_proton = _j_proton;
                        // The found cell becomes current in mode 2, and the scan ends.
                        mode = 2;
                        break;
                    }
                }

            }


        }



        //推2中子边界
        dripline_n = new double[300, 300];
        // Two-step variant along the second index: dripline_n[i, j] = M[i, j−2] + 2·neutron − M[i,
        // j], with j starting at 2. With M[i, j−2] = 20000, neutron = 1000 and M[i, j] = 21500 the
        // result is +500, a bound cell. The fresh array drops every single-step value, and the
        // same −1 and 0 rules apply.
        for (int i = 0; i < 300; i++)
        {
            for (int j = 2; j < 300; j++)
            {
                if (DZ28_Mass[i, j] > 0.1 * u_keV && DZ28_Mass[i, j - 2] > 0) { dripline_n[i, j] = (DZ28_Mass[i, j - 2] + 2 * neutron - DZ28_Mass[i, j]); }
                if (DZ28_Mass[i, j] < 0.1 * u_keV) { dripline_n[i, j] = -1; }
            }
        }

        //做绘图，画S2n=0边界
        GameObject S2n_Interface = new GameObject();
        // Second container, with width 0.3 and its own material.
        S2n_Interface.transform.SetParent(NuclideMap_father.transform);
        S2n_Interface.name = "S2n Dripline (DZ28)";

        LineRenderer S2n_Interface_LineRenderer = S2n_Interface.AddComponent<LineRenderer>();
        S2n_Interface_LineRenderer.useWorldSpace = false;//必须，相对坐标系
        S2n_Interface_LineRenderer.startWidth = 0.3f; ;
        S2n_Interface_LineRenderer.endWidth = 0.3f;
        S2n_Interface_LineRenderer.alignment = LineAlignment.TransformZ;
        S2n_Interface_LineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        S2n_Interface_LineRenderer.receiveShadows = false;
        S2n_Interface_LineRenderer.allowOcclusionWhenDynamic = false;
        S2n_Interface_LineRenderer.material = S2n_Dripline;
        //位置计数
        index = 0;
        // Resets the walker state left over from the first walk before the new search.
        mode = 0;
        y = 0;
        z = 0;
        i_neutron = 0;
        j_proton = 0;
        NuclidePosition = new Vector3(0f, 0f, 0f);
        for (int i = 0; i < 30; i = i + 1)
        {
            bool Vertical = false;
            // This start search begins at column 12 instead of 9; otherwise it matches the first
            // one.
            for (int j = 12; j < 30; j = j + 1)
            {
                if (DZ28_Mass[i, j] > 0.1 * u_keV && dripline_n[i, j] < 0)
                {
                    i_neutron = i; j_proton = j;
                    for (int child = 0; child < NuclideMap_father.transform.childCount; child++)
                    {
                        Transform childObject = NuclideMap_father.transform.GetChild(child);
                        if (childObject.GetComponent<Show_Name>() != null)
                        {
                            int childA = childObject.GetComponent<Show_Name>().A;
                            int childZ = childObject.GetComponent<Show_Name>().Z;
                            //找坐标的时候，有画单中子边界的会稍微靠左一些，子节点的质子数为Y轴坐标，找边界和导航用，所以这里要查相等
                            if (childA - childZ == j && childZ == i)
                            {
                                y = i; z = j;
                                NuclidePosition.x = childObject.transform.position.x;
                                NuclidePosition.y = childObject.transform.position.y;
                                // Depth −0.31 is stored in NuclidePosition.z and reused for every
                                // vertex of this line, placing it at a slightly different depth
                                // from the first line at −0.3.
                                NuclidePosition.z = -0.31f;


                                Vector3 point = new Vector3();
                                point.x = NuclidePosition.x - 0.5f * X_step;
                                point.y = NuclidePosition.y - 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                S2n_Interface_LineRenderer.SetPosition(index, point);
                                index++;
                                point.x = NuclidePosition.x - 0.5f * X_step;
                                point.y = NuclidePosition.y + 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                S2n_Interface_LineRenderer.SetPosition(index, point);
                                index++;

                                Vertical = true; mode = 2;
                                break;
                            }
                        }
                    }
                    // As before, the row is left after its first unbound cell even if no tile
                    // matched.
                    break;
                }
            }
            if (Vertical) { break; }
        }
        //index    0--1,2;    4--5,6;    8--9,10;   12--13,14
        for (int step = 0; step <= 2000 && i_neutron <= 118; step++)//相当于while循环，这种是不知道具体步数的循环 
        {
            //起点情形,找接下来向哪走，从起点出发判断会有几个出边界,mode==2起点像左上箭头
            if (mode == 2)
            {
                // Same walk as the first line, now over the two-step values in dripline_n. Each
                // branch adds the same corner as its counterpart above and takes depth from
                // NuclidePosition.z.
                bool ClimbStart = false;
                if (!ClimbStart && DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] < 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton;
                    int _i_neutron = i_neutron + 1;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = NuclidePosition.z;
                    S2n_Interface_LineRenderer.positionCount = index + 1;
                    S2n_Interface_LineRenderer.SetPosition(index, point);
                    index++;

                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                //注意边界条件，相等也会产生一条不该有的线，2n是2的时候可能会模式不对，向上层跳转,Sn应该不会出现，吗？万一呢，感觉添上也无妨。
                if (!ClimbStart && DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] > 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton;
                    int _i_neutron = i_neutron;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = NuclidePosition.z;
                    S2n_Interface_LineRenderer.positionCount = index + 1;
                    S2n_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 3;

                }

            }
            //斜向上四种
            if (mode == 3)
            {
                bool ClimbObli = false;
                // Diagonal unbound: the edge goes up along the left edge of [i + 1, j + 1], and
                // the walk continues from that cell in mode 2.
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] < 0)
                {
                    ClimbObli = true;
                    int _j_proton = j_proton + 1;
                    int _i_neutron = i_neutron + 1;
                    //注意拐弯时给点顺序，先导航找家，判断是否是正下方角落的点，是的话转折点差了一个格子。发现存在这种情况要先处理这种情况
                    //反之这种情况交给其他的结点循环去处理，目前3-4存在这种情况，是否根据increment增加启动类型呢？存疑，可能是新的问题。2n和Sn就存在，可以replicate
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = NuclidePosition.z;
                    S2n_Interface_LineRenderer.positionCount = index + 1;
                    S2n_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;//先往上搜索

                }
                //注意边界条件
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] > 0)
                {
                    ClimbObli = true;
                    // Right neighbour unbound: the edge runs on along the top of row i and the
                    // walk moves right, staying in mode 3.
                    if (DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] < 0)
                    {
                        int _j_proton = j_proton + 1;
                        int _i_neutron = i_neutron;

                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2n_Interface_LineRenderer.positionCount = index + 1;
                        S2n_Interface_LineRenderer.SetPosition(index, point);
                        index++;

                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 3;
                    }
                    // Reads the possibly updated j_proton. A bound right neighbour turns the edge
                    // down the current cell's right side, into mode 4.
                    if (DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] > 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2n_Interface_LineRenderer.positionCount = index + 1;
                        S2n_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }


                }



            }
            //斜下形
            if (mode == 4)
            {
                bool ClimbOut = false;
                //注意边界条件
                //优先检查斜下角，若斜下角有节点，说明存在过旋转的情况
                if (!ClimbOut && DZ28_Mass[i_neutron - 1, j_proton + 1] > 0 && dripline_n[i_neutron - 1, j_proton + 1] > 0)
                {
                    // Lower-right cell bound: the walk either steps down to an unbound [i − 1, j]
                    // or holds its position for this step with the row scan skipped.
                    ClimbOut = true;
                    if (DZ28_Mass[i_neutron - 1, j_proton] > 0 && dripline_n[i_neutron - 1, j_proton] < 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron - 1;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2n_Interface_LineRenderer.positionCount = index + 1;
                        S2n_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }
                }
                //默认认为一次向下搜索不会有两次扫到上侧边界的情况，但下面一行可能没初始化，会扫是负值。
                for (int expri = 2; j_proton + expri < 300 && !ClimbOut; expri = expri + 1)
                {
                    // Row scan from j + 2 for the next unbound cell. Its bottom-left and top-left
                    // corners become the next two vertices, and the walk returns to mode 2 there.
                    if (DZ28_Mass[i_neutron, j_proton + expri] > 0 && dripline_n[i_neutron, j_proton + expri] < 0)
                    {
                        ClimbOut = true;
                        int _j_proton = j_proton + expri;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2n_Interface_LineRenderer.positionCount = index + 1;
                        S2n_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //少给了一个结点confirm一下
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2n_Interface_LineRenderer.positionCount = index + 1;
                        S2n_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //接着复原状态，准备下一次扫描
                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 2;
                        break;
                    }
                }

            }


        }




        //推质子边界
        dripline_n = new double[300, 300];
        // Single-step separation along the first index: dripline_n[i, j] = M[i−1, j] + proton −
        // M[i, j], with i starting at 1. Placeholders get the same −1 marker, and real cells whose
        // neighbour is 0 keep 0.
        for (int i = 1; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                if (DZ28_Mass[i, j] > 0.1 * u_keV && DZ28_Mass[i - 1, j] > 0) { dripline_n[i, j] = (DZ28_Mass[i - 1, j] + proton - DZ28_Mass[i, j]); }
                if (DZ28_Mass[i, j] < 0.1 * u_keV) { dripline_n[i, j] = -1; }

            }
        }

        //做绘图，画Sp=0边界
        GameObject Sp_Interface = new GameObject();
        // Third container. This line and the next are drawn along the second index instead of the
        // first.
        Sp_Interface.transform.SetParent(NuclideMap_father.transform);
        Sp_Interface.name = "Sp Dripline (DZ28)";

        LineRenderer Sp_Interface_LineRenderer = Sp_Interface.AddComponent<LineRenderer>();
        Sp_Interface_LineRenderer.useWorldSpace = false;//必须，相对坐标系
        Sp_Interface_LineRenderer.startWidth = 0.25f; ;
        Sp_Interface_LineRenderer.endWidth = 0.25f;
        Sp_Interface_LineRenderer.alignment = LineAlignment.TransformZ;
        Sp_Interface_LineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        Sp_Interface_LineRenderer.receiveShadows = false;
        Sp_Interface_LineRenderer.allowOcclusionWhenDynamic = false;
        Sp_Interface_LineRenderer.material = Sp_Dripline;

        //原来是竖边界人工，现在换成自然从下往上扫描
        index = 0;
        // Only index is reset for this pass. mode, y, z, i_neutron, j_proton and NuclidePosition
        // keep the previous walk's values until this search assigns them. The search is
        // transposed: the outer loop runs over the second index (0–29) and the inner loop over the
        // first (from 9), taking the lowest unbound cell in each column.
        for (int i = 0; i < 30; i = i + 1)
        {
            bool Horizontal = false;
            for (int j = 9; j < 30; j = j + 1)
            {
                // Indexing is [j, i] here, with the first index coming from the inner loop.
                if (DZ28_Mass[j, i] > 0.1 * u_keV && dripline_n[j, i] < 0)
                {
                    i_neutron = j; j_proton = i;
                    for (int child = 0; child < NuclideMap_father.transform.childCount; child++)
                    {
                        Transform childObject = NuclideMap_father.transform.GetChild(child);
                        if (childObject.GetComponent<Show_Name>() != null)
                        {
                            int childA = childObject.GetComponent<Show_Name>().A;
                            int childZ = childObject.GetComponent<Show_Name>().Z;
                            //找坐标的时候，有画单中子边界的会稍微靠左一些，子节点的质子数为Y轴坐标，找边界和导航用，所以这里要查相等
                            if (childA - childZ == i && childZ == j)
                            {
                                // The tile matched with roles swapped: its Z equals j and its A −
                                // Z equals i, so y and z again hold the first and second index of
                                // the start cell.
                                y = j; z = i;
                                NuclidePosition.x = childObject.transform.position.x;
                                NuclidePosition.y = childObject.transform.position.y;
                                NuclidePosition.z = -0.3f;


                                // Vertices 0 and 1 are the bottom-left and bottom-right corners,
                                // so this line starts on the cell's bottom edge, beside its bound
                                // neighbour at first index − 1.
                                Vector3 point = new Vector3();
                                point.x = NuclidePosition.x - 0.5f * X_step;
                                point.y = NuclidePosition.y - 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                Sp_Interface_LineRenderer.SetPosition(index, point);
                                index++;
                                point.x = NuclidePosition.x + 0.5f * X_step;
                                point.y = NuclidePosition.y - 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                Sp_Interface_LineRenderer.SetPosition(index, point);
                                index++;

                                // mode 2 here means the bottom edge has been drawn to the current
                                // cell's bottom-right corner.
                                Horizontal = true; mode = 2;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if (Horizontal) { break; }
        }
        //index    0--1,2;    4--5,6;    8--9,10;   12--13,14
        for (int step = 0; step <= 600 && j_proton <= 177; step++)//相当于while循环，这种是不知道具体步数的循环 
        {
            //起点情形,找接下来向哪走，从起点出发判断会有几个出边界,mode==2起点像右下角箭头
            if (mode == 2)
            {
                // This walk is the first one with the two indices swapped: it advances along the
                // second index and turns upward when blocked. The loop runs at most 601 passes and
                // only while j_proton is at most 177. Mode 2 looks at the right neighbour [i, j +
                // 1].
                bool ClimbStart = false;
                // Right neighbour unbound: the bottom edge continues to its bottom-right corner,
                // and the walk moves right in mode 2.
                if (!ClimbStart && DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] < 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton + 1;
                    int _i_neutron = i_neutron;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                    point.z = -0.3f;
                    Sp_Interface_LineRenderer.positionCount = index + 1;
                    Sp_Interface_LineRenderer.SetPosition(index, point);
                    index++;

                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                // Right neighbour bound: the edge goes up the current cell's right side to its
                // top-right corner, and mode 3 follows in the same pass.
                if (!ClimbStart && DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] > 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton;
                    int _i_neutron = i_neutron;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = -0.3f;
                    Sp_Interface_LineRenderer.positionCount = index + 1;
                    Sp_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 3;

                }

            }
            //斜向上四种
            if (mode == 3)
            {
                bool ClimbObli = false;
                // mode 3 at the top-right corner. Diagonal [i + 1, j + 1] unbound: the edge runs
                // right along that cell's bottom to its bottom-right corner, and the walk
                // continues there in mode 2.
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] < 0)
                {
                    ClimbObli = true;
                    int _j_proton = j_proton + 1;
                    int _i_neutron = i_neutron + 1;

                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                    point.z = -0.3f;
                    Sp_Interface_LineRenderer.positionCount = index + 1;
                    Sp_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                // Diagonal bound: the walk either climbs further up column j or turns left along
                // the top.
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] > 0)
                {
                    ClimbObli = true;
                    //补充检查到这为止和S2n一样有二选一的情况
                    if (DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] < 0)
                    {
                        // Cell above [i + 1, j] unbound: the edge goes up to its top-right corner
                        // and the walk moves there, staying in mode 3.
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron + 1;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = -0.3f;
                        Sp_Interface_LineRenderer.positionCount = index + 1;
                        Sp_Interface_LineRenderer.SetPosition(index, point);
                        index++;

                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 3;
                    }
                    // Reads i_neutron as possibly just advanced. Cell above bound: the vertex goes
                    // at the current cell's top-left corner, running left along its top, and mode
                    // 4 takes over.
                    if (DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] > 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = -0.3f;
                        Sp_Interface_LineRenderer.positionCount = index + 1;
                        Sp_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }


                }



            }
            //斜下形
            if (mode == 4)
            {
                // mode 4 at the top-left corner, with [i + 1, j] known to be bound.
                bool ClimbOut = false;
                // Upper-left cell [i + 1, j − 1] bound: the walk tries to step left instead of
                // scanning, and ClimbOut suppresses the scan either way.
                if (!ClimbOut && DZ28_Mass[i_neutron + 1, j_proton - 1] > 0 && dripline_n[i_neutron + 1, j_proton - 1] > 0)
                {
                    ClimbOut = true;
                    // Left neighbour [i, j − 1] unbound: the vertex goes at its top-left corner,
                    // the walk moves left, and mode 4 stays.
                    if (DZ28_Mass[i_neutron, j_proton - 1] > 0 && dripline_n[i_neutron, j_proton - 1] < 0)
                    {
                        int _j_proton = j_proton - 1;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = -0.3f;
                        Sp_Interface_LineRenderer.positionCount = index + 1;
                        Sp_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }
                }
                // Otherwise the walk scans column j upward from i + 2 for the next unbound cell.
                // It adds that cell's bottom-left corner and then its bottom-right corner, and
                // returns to mode 2 there.
                for (int expri = 2; j_proton + expri < 300 && !ClimbOut; expri++)
                {
                    if (DZ28_Mass[i_neutron + expri, j_proton] > 0 && dripline_n[i_neutron + expri, j_proton] < 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron + expri;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = -0.3f;
                        Sp_Interface_LineRenderer.positionCount = index + 1;
                        Sp_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //少给了一个结点confirm一下
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = -0.3f;
                        Sp_Interface_LineRenderer.positionCount = index + 1;
                        Sp_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //接着复原状态，准备下一次扫描
                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 2;

                        break;
                    }
                }

            }

        }




        //推质子边界2质子
        dripline_n = new double[300, 300];
        // Two-step variant along the first index, with i from 2: M[i−2, j] + 2·proton − M[i, j].
        // With M[i−2, j] = 20000, proton = 1000 and M[i, j] = 22500 the result is −500, an unbound
        // cell.
        for (int i = 2; i < 300; i++)
        {
            for (int j = 1; j < 300; j++)
            {
                if (DZ28_Mass[i, j] > 0.1 * u_keV && DZ28_Mass[i - 2, j] > 0) { dripline_n[i, j] = (DZ28_Mass[i - 2, j] + 2 * proton - DZ28_Mass[i, j]); }
                if (DZ28_Mass[i, j] < 0.1 * u_keV) { dripline_n[i, j] = -1; }

            }
        }

        //做绘图，画S2p=0边界
        GameObject S2p_Interface = new GameObject();
        // Fourth container, with width 0.3 and its own material.
        S2p_Interface.transform.SetParent(NuclideMap_father.transform);
        S2p_Interface.name = "S2p Dripline (DZ28)";

        LineRenderer S2p_Interface_LineRenderer = S2p_Interface.AddComponent<LineRenderer>();
        S2p_Interface_LineRenderer.useWorldSpace = false;//必须，相对坐标系
        S2p_Interface_LineRenderer.startWidth = 0.3f; ;
        S2p_Interface_LineRenderer.endWidth = 0.3f;
        S2p_Interface_LineRenderer.alignment = LineAlignment.TransformZ;
        S2p_Interface_LineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        S2p_Interface_LineRenderer.receiveShadows = false;
        S2p_Interface_LineRenderer.allowOcclusionWhenDynamic = false;
        S2p_Interface_LineRenderer.material = S2p_Dripline;

        //补充真正扫描
        index = 0;
        // Same transposed search as the previous line, with the first index starting from 12 and
        // only index reset before it.
        for (int i = 0; i < 30; i = i + 1)
        {
            bool Horizontal = false;
            for (int j = 12; j < 30; j = j + 1)
            {
                if (DZ28_Mass[j, i] > 0.1 * u_keV && dripline_n[j, i] < 0)
                {
                    i_neutron = j; j_proton = i;
                    for (int child = 0; child < NuclideMap_father.transform.childCount; child++)
                    {
                        Transform childObject = NuclideMap_father.transform.GetChild(child);
                        if (childObject.GetComponent<Show_Name>() != null)
                        {
                            int childA = childObject.GetComponent<Show_Name>().A;
                            int childZ = childObject.GetComponent<Show_Name>().Z;
                            //找坐标的时候，有画单中子边界的会稍微靠左一些，子节点的质子数为Y轴坐标，找边界和导航用，所以这里要查相等
                            if (childA - childZ == i && childZ == j)
                            {
                                y = j; z = i;
                                NuclidePosition.x = childObject.transform.position.x;
                                NuclidePosition.y = childObject.transform.position.y;
                                // Depth −0.31 is kept in NuclidePosition.z and reused by this
                                // line's vertices.
                                NuclidePosition.z = -0.31f;

                                Vector3 point = new Vector3();
                                point.x = NuclidePosition.x - 0.5f * X_step;
                                point.y = NuclidePosition.y - 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                S2p_Interface_LineRenderer.SetPosition(index, point);
                                index++;
                                point.x = NuclidePosition.x + 0.5f * X_step;
                                point.y = NuclidePosition.y - 0.5f * Y_step;
                                point.z = NuclidePosition.z;
                                S2p_Interface_LineRenderer.SetPosition(index, point);
                                index++;

                                Horizontal = true; mode = 2;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if (Horizontal) { break; }
        }
        //index    0--1,2;    4--5,6;    8--9,10;   12--13,14
        for (int step = 0; step <= 600 && j_proton <= 177; step++)//相当于while循环，这种是不知道具体步数的循环 
        {
            //起点情形,找接下来向哪走，从起点出发判断会有几个出边界,mode==2起点像右下角箭头
            if (mode == 2)
            {
                // Same walk as the previous line, now over the two-step values along the first
                // index.
                bool ClimbStart = false;
                if (!ClimbStart && DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] < 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton + 1;
                    int _i_neutron = i_neutron;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                    point.z = NuclidePosition.z;
                    S2p_Interface_LineRenderer.positionCount = index + 1;
                    S2p_Interface_LineRenderer.SetPosition(index, point);
                    index++;

                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                if (!ClimbStart && DZ28_Mass[i_neutron, j_proton + 1] > 0 && dripline_n[i_neutron, j_proton + 1] > 0)
                {
                    ClimbStart = true;
                    int _j_proton = j_proton;
                    int _i_neutron = i_neutron;
                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                    point.z = NuclidePosition.z;
                    S2p_Interface_LineRenderer.positionCount = index + 1;
                    S2p_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 3;

                }

            }
            //斜向上四种
            if (mode == 3)
            {
                bool ClimbObli = false;
                // Diagonal unbound: the edge runs along the diagonal cell's bottom, and the walk
                // continues from it in mode 2.
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] < 0)
                {
                    ClimbObli = true;
                    int _j_proton = j_proton + 1;
                    int _i_neutron = i_neutron + 1;

                    Vector3 point = new Vector3();
                    point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                    point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                    point.z = NuclidePosition.z;
                    S2p_Interface_LineRenderer.positionCount = index + 1;
                    S2p_Interface_LineRenderer.SetPosition(index, point);
                    index++;


                    i_neutron = _i_neutron; j_proton = _j_proton;
                    mode = 2;

                }
                if (!ClimbObli && DZ28_Mass[i_neutron + 1, j_proton + 1] > 0 && dripline_n[i_neutron + 1, j_proton + 1] > 0)
                {
                    ClimbObli = true;
                    // Cell above unbound: the walk climbs one row, staying in mode 3. The next
                    // test then reads the new row.
                    if (DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] < 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron + 1;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2p_Interface_LineRenderer.positionCount = index + 1;
                        S2p_Interface_LineRenderer.SetPosition(index, point);
                        index++;

                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 3;
                    }
                    // Cell above bound: the edge turns left along the current cell's top, into
                    // mode 4.
                    if (DZ28_Mass[i_neutron + 1, j_proton] > 0 && dripline_n[i_neutron + 1, j_proton] > 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2p_Interface_LineRenderer.positionCount = index + 1;
                        S2p_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }


                }



            }
            //斜下形
            if (mode == 4)
            {
                bool ClimbOut = false;
                // Upper-left cell bound: the walk tries a left step and skips the column scan for
                // this step.
                if (!ClimbOut && DZ28_Mass[i_neutron + 1, j_proton - 1] > 0 && dripline_n[i_neutron + 1, j_proton - 1] > 0)
                {
                    ClimbOut = true;
                    if (DZ28_Mass[i_neutron, j_proton - 1] > 0 && dripline_n[i_neutron, j_proton - 1] < 0)
                    {
                        int _j_proton = j_proton - 1;
                        int _i_neutron = i_neutron;
                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step + 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2p_Interface_LineRenderer.positionCount = index + 1;
                        S2p_Interface_LineRenderer.SetPosition(index, point);
                        index++;


                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 4;
                    }
                }
                for (int expri = 2; expri + j_proton < 300 && !ClimbOut; expri++)
                {
                    // Column scan from i + 2. The found cell's bottom-left and bottom-right
                    // corners are added, and the walk resumes in mode 2 there.
                    if (DZ28_Mass[i_neutron + expri, j_proton] > 0 && dripline_n[i_neutron + expri, j_proton] < 0)
                    {
                        int _j_proton = j_proton;
                        int _i_neutron = i_neutron + expri;

                        Vector3 point = new Vector3();
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step - 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = NuclidePosition.z;
                        S2p_Interface_LineRenderer.positionCount = index + 1;
                        S2p_Interface_LineRenderer.SetPosition(index, point);
                        index++;
                        //少给了一个结点confirm一下
                        point.x = NuclidePosition.x + (_j_proton - z) * X_step + 0.5f * X_step;
                        point.y = NuclidePosition.y + (_i_neutron - y) * Y_step - 0.5f * Y_step;
                        point.z = -0.3f;
                        S2p_Interface_LineRenderer.positionCount = index + 1;
                        S2p_Interface_LineRenderer.SetPosition(index, point);
                        index++;

                        i_neutron = _i_neutron; j_proton = _j_proton;
                        mode = 2;

                        break;
                    }
                }

            }

        }

        // All four lines are built and then deactivated. They stay under NuclideMap_father with
        // their vertices but are not rendered until something activates them again.
        Sn_Interface.SetActive(false);//暂时没有数据就把线去掉
        S2n_Interface.SetActive(false);
        Sp_Interface.SetActive(false);
        S2p_Interface.SetActive(false);
    }
}
