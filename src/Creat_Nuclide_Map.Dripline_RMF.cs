/*
 * Builds four outline lines over the nuclide chart from the RMF text table. Each text line gives a
 * proton number Z, a neutron number N and a value, stored per (Z, N) cell in Diff_RMF after
 * scaling by 1000 and adding u_keV per nucleon. For Sn, S2n, Sp and S2p in turn, the code fills a
 * Dripline grid whose sign splits the cells into two sides. It then picks a start cell among the
 * tiles under NuclideMap_father and walks a small state machine cell by cell, appending cell
 * corners to a LineRenderer. The four passes share Diff_RMF, the two nucleon masses and the locals
 * one, a2, b2, x_1, x_2 and LocationEX, so a pass sees them as the previous pass left them unless
 * it sets them again. The Show_Name tiles must already exist under NuclideMap_father, and all four
 * lines end up inactive.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    //getting theoritical drip line from RMF
    public void Dripline_RMF()
    {
        // Grid indexed [Z, N]. Z and N read from the file must stay below 300, or the store into
        // this array throws IndexOutOfRangeException.
        double[,] Diff_RMF = new double[300, 300]; //初始化数组大小
        for (int i = 0; i < 300; i++)
        {
            // Starting j at 1 fills every cell with N from 1 to 299 with 1 and leaves column N = 0
            // at the default 0. The Sn and S2n passes read column 0 as the N - 1 or N - 2
            // neighbour of the lowest-N cells.
            for (int j = 1; j < 300; j++)
            {
                Diff_RMF[i, j] = 1;
            }
        }

        //获取质子、中子的质量 
        double Neu_Mass;
        double Prot_Mass;
        // Both particle masses are taken from AME_Data entries chosen by n_AMELocation and
        // p_AMELocation, with u_keV added just as it is added per nucleon to the RMF values below.
        // In Diff(Z, N-1) + Neu_Mass - Diff(Z, N) the u_keV terms cancel, since u_keV*(A-1) +
        // u_keV - u_keV*A = 0. What remains is 1000 times the change in the file value plus the
        // AME neutron entry.
        Neu_Mass = double.Parse(AME_Data[n_AMELocation].Mass) + u_keV;
        Prot_Mass = double.Parse(AME_Data[p_AMELocation].Mass) + u_keV;
        
        //driplines
        double[,] Dripline;
        // One GameObject per line, each carrying a single LineRenderer and named after its
        // separation energy.
        GameObject lineGameObject;
        GameObject lineGameObject1;
        GameObject lineGameObject2;
        GameObject lineGameObject4;

        //计数链接的线段们
        int Count_Tot = 0;
        // Each tracing pass sets this to 2 only when it finds a start tile. In every pass state 2
        // steps along the main axis, state 3 probes the diagonal and then the side cell, and state
        // 4 steps back or jumps ahead; with any other value a walk adds no points.
        int one = 0;//不同路径的通用参数，区分当前方向级别，都等于2时为Sn正方向，都等于3为Sn对角线方向，都等于4为Sn负方向
        // These hold the Z and N of the anchor tile. Every later corner is placed at LocationEX
        // plus (N - x_2) X_step and (Z - x_1) Y_step, so the anchor tile's position fixes where
        // the whole line sits.
        int x_1 = 0;//x_1, x_2不同路径的通用参数，区分当前画线中段位置
        int x_2 = 0;
        // Centre of the anchor tile, taken from its transform position; its z is overwritten with
        // a fixed depth for each line.
        Vector3 LocationEX = new Vector3(0, 0, 0);//某个核素的中心位置
        // a2 and b2 are the Z and N of the cell the walk currently stands on; every neighbour test
        // is made relative to them.
        int a2 = 0;
        int b2 = 0;

        //读取RMF数据，并且储存在Diff_RMF里
        foreach (string str1 in RMF.text.Split('\n'))//RMF.text.Split('\n')为空是文件内容不对
        {
            // The line is handled as a char array and read by fixed positions: Z first, then N,
            // then the value field.
            char[] array1 = str1.ToCharArray();
            char[] array2 = new char[5];//暂存
            // query is 0 here, so this test only rejects empty lines, including the empty piece
            // after a final '\n'.
            int query = 0;
            if (query < array1.Length)
            {
                int num1 = 0;
                query = 0;//标记到哪里了
                // This buffer holds at most three digits, so the Z field may carry up to three
                // digits.
                array2 = new char[3];//先得到Z值
                num1 = 0;
                // Worked: for "8 8 …" the loop copies '8', then meets the space, counts it and
                // stops with num1 = 2. For "26 30 …" it stops with num1 = 3. num1 therefore counts
                // the digits plus one separator.
                for (int i = query; i < query + 4 && i < array1.Length; i++)//从0-(4-1)，一个字符一个字符的遍历
                {
                    if (array1[i] >= '0' && array1[i] <= '9')//只要是digit类型的char都复制下来
                    {
                        array2[num1] = array1[i];
                        num1++;
                    }
                    //有一个数字”不”是digit类型，原则上不存在数字和数字之间出现字母的情况，本语句在加载数据时出现问题。
                    if (array1[i] != '0' && array1[i] != '1' && array1[i] != '2' && array1[i] != '3' && array1[i] != '4' && array1[i] != '5' && array1[i] != '6' && array1[i] != '7' && array1[i] != '8' && array1[i] != '9' && array1[i] != '-' && array1[i] != '.')
                    {
                        // Counting the separator makes query += num1 land on the first character
                        // after it. A '-' or '.' in this field is neither copied nor treated as a
                        // stop.
                        num1++;
                        break;
                    }
                }
                // -1 marks a line that yields no Z.
                int num2 = -1;
                // Needs at least one digit followed by a stop, or two digits. A line made of one
                // digit and nothing else gives num1 = 1 and is skipped.
                if (num1 > 1)
                {
                    num2 = int.Parse(new string(array2));
                }
                // Lines with Z = 0 are skipped along with unparsed ones, so row Z = 0 of Diff_RMF
                // keeps its fill values.
                if (num2 > 0)
                {
                    query += num1;
                    // The N field uses the same three-digit buffer and the same stop rule as Z.
                    array2 = new char[3];//得到N值
                    num1 = 0;
                    for (int i = query; i < query + 4 && i < array1.Length; i++)
                    {
                        //只要是digit类型的char都复制下来
                        if ((array1[i] == '0' || array1[i] == '1' || array1[i] == '2' || array1[i] == '3' || array1[i] == '4' || array1[i] == '5' || array1[i] == '6' || array1[i] == '7' || array1[i] == '8' || array1[i] == '9'))
                        {
                            // Only digits are copied here; a '-' or '.' is passed over without
                            // stopping the scan.
                            array2[num1] = array1[i];
                            num1++;
                        }
                        if (array1[i] != '0' && array1[i] != '1' && array1[i] != '2' && array1[i] != '3' && array1[i] != '4' && array1[i] != '5' && array1[i] != '6' && array1[i] != '7' && array1[i] != '8' && array1[i] != '9' && array1[i] != '-' && array1[i] != '.')
                        {
                            num1++;
                            break;
                        }
                    }
                    // Unlike Z, N is not checked for being positive, so a line with N = 0 writes
                    // into column 0.
                    int num3 = int.Parse(new string(array2));
                    // The value field starts seven characters after the start of N, however many
                    // characters N itself used, so the columns must line up. For "8 8", N starts
                    // at index 2 and the value is read from index 9.
                    query += 7;//得到质量值
                    array2 = new char[20];
                    num1 = 0;
                    // Copies up to 10 characters of digits, '-' and '.', and stops at the first
                    // other character such as a space or a trailing '\r' from CRLF text. A field
                    // that starts with a space therefore copies nothing.
                    for (int i = query; i < query + 10 && i < array1.Length; i++)
                    {
                        if (array1[i] == '0' || array1[i] == '1' || array1[i] == '2' || array1[i] == '3' || array1[i] == '4' || array1[i] == '5' || array1[i] == '6' || array1[i] == '7' || array1[i] == '8' || array1[i] == '9' || array1[i] == '-' || array1[i] == '.')
                        {
                            array2[num1] = array1[i];
                            num1++;
                            
                        }
                        if (array1[i] != '0' && array1[i] != '1' && array1[i] != '2' && array1[i] != '3' && array1[i] != '4' && array1[i] != '5' && array1[i] != '6' && array1[i] != '7' && array1[i] != '8' && array1[i] != '9' && array1[i] != '-' && array1[i] != '.')
                        {
                            break;
                        }
                    }


                    string str2 = new string(array2);
                    // The stored value is the file number times 1000 plus u_keV for each of the A
                    // = Z + N nucleons. For Z = 8, N = 8 and value v, the cell becomes 1000 v + 16
                    // u_keV. A repeated (Z, N) line overwrites the earlier one.
                    Diff_RMF[num2, num3] = double.Parse(str2) * 1000 + u_keV * (num2 + num3);
                }
            }
        }

         //Sn_Dripline
        {
            //计算Sn值，并且储存在Dripline里
            Dripline = new double[300, 300]; //初始化数组大小
            // Dripline[Z, N] gets Diff(Z, N-1) + Neu_Mass - Diff(Z, N) when the cell passes the
            // 0.1*u_keV threshold and its N - 1 neighbour is positive. Cells under the threshold
            // get -1, and cells that meet neither test keep 0. The walk only tests for > 0 and <
            // 0, so a 0 cell belongs to neither side.
            for (int i = 0; i < 300; i++)
            {
                for (int j = 1; j < 300; j++)
                {
                    // j starts at 1, so j - 1 never goes below column 0.
                    if (Diff_RMF[i, j] > 0.1 * u_keV && Diff_RMF[i, j - 1] > 0)
                    {
                        // Worked: if Diff(8, 8) = 100 and Diff(8, 9) = 90 + Neu_Mass, the cell (8,
                        // 9) gets 100 + Neu_Mass - 90 - Neu_Mass = 10, which is positive.
                        Dripline[i, j] = Diff_RMF[i, j - 1] + Neu_Mass - Diff_RMF[i, j]; //这样是Sn的负值
                    }
                    if (Diff_RMF[i, j] < 0.1 * u_keV)//Diff_RMF[i,j]=0
                    {
                        Dripline[i, j] = -1;
                    }
                }
            }            

            //RMF_Sn
            lineGameObject = new GameObject(); // 创建游戏对象
            // Parenting the line to NuclideMap_father keeps it with the map. The new object
            // carries no Show_Name, so the tile searches of the later passes skip it.
            lineGameObject.transform.SetParent(NuclideMap_father.transform);
            lineGameObject.name = "Sn Dripline (RMF)";
            LineRenderer lineRenderer = lineGameObject.AddComponent<LineRenderer>(); // 添加LineRenderer组件
            // Positions set below are read in the line object's own local space.
            lineRenderer.useWorldSpace = false;         
            lineRenderer.startWidth = 0.25f; // 设置线段起始处的宽度
            lineRenderer.endWidth = 0.25f; // 设置线段结束处的宽度
            // TransformZ makes the line face along its transform's Z axis instead of turning
            // toward the camera.
            lineRenderer.alignment = LineAlignment.TransformZ;
            lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off; //关闭阴影投射
            lineRenderer.receiveShadows = false; //关闭阴影接收
            lineRenderer.allowOcclusionWhenDynamic = false; //关闭动态遮挡

            // Sn_Dripline is a material field of this class; the S2n, Sp and S2p lines each use
            // their own.
            lineRenderer.material = Sn_Dripline; //把画储存的材料载入

            // Resets the shared walk state before the Sn pass.
            Count_Tot = 0;
            one = 0; //区分当Sn为正方向时的线条是第1线段时还是第2线段，这两个时候不允许方向发生变化（否则就超出了液滴区域），分别赋值给2、3
            x_1 = 0; //储存当前m点位置
            x_2 = 0; //储存当前n点位置
            a2 = 0;
            b2 = 0;
            LocationEX = new Vector3(0, 0, 0);
            // Scans Z from 0 to 29 and, within each Z, N from 9 to 29 for the first cell that
            // holds data and has a negative Dripline. That cell is then looked up among the tiles.
            // If no tile matches, the inner break still ends this Z and the scan moves on to the
            // next Z, leaving a2 and b2 at the last candidate.
            for (int i = 0; i < 30; i++) 
            {
                bool found=false;
                for (int j = 9; j < 30; j++)
                {
                    // The first qualifying N in each Z row is the only candidate tried for that
                    // row.
                    if (Diff_RMF[i, j] > 0.1 * u_keV && Dripline[i, j] < 0)
                    {
                        a2 = i;
                        b2 = j;
                        // Linear pass over every child for each candidate, so the cost grows with
                        // the number of tiles on the map.
                        for (int k = 0; k < NuclideMap_father.transform.childCount; k++) //依次检测所有核素
                        {
                            // GetComponent is called again for A and Z below, so each matching
                            // child looks up Show_Name three times.
                            if (NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)  //防止遍历到Nuclide_Map和Title(Name为空导致GetComponent<Show_Name>返回null)
                            {                        
                                int MassNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
                                int protonNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
                                // The tile's N is taken as A - Z from its Show_Name.
                                if((MassNumber - protonNumber) == j && protonNumber == i) //搜索MassNumber
                                {
                                    x_1=i;
                                    x_2=j;
                                    LocationEX.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                                    LocationEX.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                                    // Sn and Sp lines sit at depth -0.3 and the S2n and S2p lines
                                    // at -0.31, so the two kinds never share a depth.
                                    LocationEX.z=-0.3f;
                                    //左下
                                    Vector3 vector3_1; //this speicife value for vectors
                                    // Bottom-left corner of the anchor cell: half an X_step left
                                    // of and half a Y_step below the tile centre.
                                    vector3_1.x=LocationEX.x-0.5f*X_step;
                                    vector3_1.y=LocationEX.y-0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    // Indexes 0 and 1 are written without setting positionCount,
                                    // which works because a newly added LineRenderer starts with
                                    // two positions. Every later point grows positionCount by one
                                    // before it is set.
                                    lineRenderer.SetPosition(Count_Tot, vector3_1);
                                    Count_Tot++;

                                    //左上
                                    vector3_1.x=LocationEX.x-0.5f*X_step;
                                    // Top-left corner, so the line opens as a vertical edge up the
                                    // left side of the anchor cell.
                                    vector3_1.y=LocationEX.y+0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    lineRenderer.SetPosition(Count_Tot, vector3_1);
                                    Count_Tot++;
                                    found=true; //完成后超出参数k，j，i的循环范围，直接进入一条线段的求解
                                    one=2;
                                    break;
                                }
                            }
                        }

                        // Ends the N scan for this Z after the first candidate, whether or not a
                        // tile matched it.
                        break;
                    }
                }

                // Only a matched tile stops the Z scan. If none matches, a2 and b2 may still be
                // set while one keeps its earlier value.
                if(found)//找到每一条线的左上（初始）坐标后结束搜索
                {
                    break;
                }
            }

            // The walk ends after 2001 passes or once the current Z (a2) goes above 118. Within
            // one pass the state blocks run in the order 2, 3, 4, so a state change made in one
            // block is acted on by the next block in the same pass.
            for(int r=0; r<=2000 && a2<=118; r++) //调整r, 使得r次大循环执行后能将该解法的轨迹遍历完
            { //每一次大循环计算一条线段的结果
                // State 2 climbs in Z along one N column by testing the cell above, (Z+1, N). If
                // neither the negative nor the positive test holds, for instance because that
                // Dripline cell is 0, position and state stay the same for this pass.
                if(one==2)
                {  
                    bool found_1=false;
                    // The cell above is negative, so its top-left corner is added and the walk
                    // moves up. Worked: with the anchor at Z = 8, N = 9, stepping from (8, 9) to
                    // (9, 9) adds x = LocationEX.x - 0.5 X_step and y = LocationEX.y + 1.5 Y_step.
                    if(found_1==false && Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]<0)
                    {
                        found_1=true;
                        
                        int x_2replace=b2;
                        int x_1replace=a2+1;
                        //得到坐标点，下一个坐标点是0.5*X_Step(左下)
                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=-0.3f;
                        // positionCount is raised before SetPosition because writing past the
                        // current count fails.
                        lineRenderer.positionCount = Count_Tot + 1;
                        lineRenderer.SetPosition(Count_Tot, vector3_1);
                        Count_Tot++;
                        
                        a2=x_1replace;
                        b2=x_2replace;                               
                        one=2;
                    }
                    // The cell above is positive, so the top-right corner of the current cell is
                    // added, the position stays, and the walk moves to state 3, which this same
                    // pass runs next.
                    if(found_1==false && Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]>0)
                    {
                        found_1=true;

                        int x_2replace=b2;
                        int x_1replace=a2;
                            
                        Vector3 vector3_1;
                        // The + 0.5 X_step on the current N gives the right edge of the cell
                        // instead of the left.
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=-0.3f;
                        lineRenderer.positionCount = Count_Tot + 1;
                        lineRenderer.SetPosition(Count_Tot, vector3_1);
                        Count_Tot++;
                            
                        a2=x_1replace;
                        b2=x_2replace;
                        one=3;
                        
                    }
                }



                // State 3 first probes the diagonal (Z+1, N+1) and, only if that is positive, the
                // side cell (Z, N+1).
                if(one==3)
                {
                    bool found_2=false;

                    // The diagonal is negative, so its top-left corner is added and the walk moves
                    // there and returns to state 2. This is the stair step up and to the right.
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]<0)
                    {
                        found_2=true;
                        
                        int x_2replace=b2+1;
                        int x_1replace=a2+1;
                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=-0.3f;
                        lineRenderer.positionCount = Count_Tot + 1;
                        lineRenderer.SetPosition(Count_Tot, vector3_1);
                        Count_Tot++;
                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }

                    // The diagonal is positive, so the walk cannot turn up and instead tests the
                    // cell to its right.
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]>0)
                    {
                        found_2=true;
                        

                        // The right neighbour is negative, so its top-right corner is added and
                        // the walk moves right, staying in state 3.
                        if(Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]<0)
                        {
                            int x_2replace=b2+1;
                            int x_1replace=a2;
                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer.positionCount = Count_Tot + 1;
                            lineRenderer.SetPosition(Count_Tot, vector3_1);
                            Count_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=3;
                        }
                        
                        // This test reads a2 and b2 after the block above may have moved them. One
                        // pass can therefore step right and then, if the next cell to the right is
                        // positive, turn at once.
                        if(Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]>0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2;
                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            // Bottom-right corner of the current cell. From here state 4 runs the
                            // line back down.
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer.positionCount = Count_Tot + 1;
                            lineRenderer.SetPosition(Count_Tot, vector3_1);
                            Count_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }

                    }
                    
                }


                // State 4 goes down in Z. If (Z-1, N+1) is positive, the cell below, (Z-1, N), is
                // tested; when it is negative, its bottom-right corner is added and the walk moves
                // down.
                if(one==4)
                {
                    bool found_1=false;

                    if(found_1==false && Diff_RMF[a2-1, b2+1]>0 && Dripline[a2-1, b2+1]>0)
                    {
                        found_1=true;

                        // If the diagonal test passed but the cell below is not negative, found_1
                        // is already true, so neither this step nor the scan below happens in this
                        // pass.
                        if(Diff_RMF[a2-1,  b2]>0 && Dripline[a2-1,  b2]<0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2-1;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer.positionCount = Count_Tot + 1;
                            lineRenderer.SetPosition(Count_Tot, vector3_1);
                            Count_Tot++;
                            
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }
                        

                    }
                    


                    // Runs only when the diagonal test failed. It looks along the current Z row
                    // from N+2 up to 299 for the first negative cell with data. If none exists,
                    // the walk stays in state 4 and repeats the same scan on later passes.
                    for(int i_1=2; (b2+i_1)<300 && found_1==false; i_1++)//转折段
                    {
                        if(Diff_RMF[a2, b2+i_1]>0 && Dripline[a2, b2+i_1]<0)
                        {
                            found_1=true;
                            
                            int x_2replace=b2+i_1;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            // The bottom-left and then top-left corners of the found cell bring
                            // the line in as a vertical edge before state 2 climbs again. Worked:
                            // at Z = 20 with the next negative cell at N = 33, x = LocationEX.x +
                            // (33 - x_2) X_step - 0.5 X_step.
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer.positionCount = Count_Tot + 1;
                            lineRenderer.SetPosition(Count_Tot, vector3_1);
                            Count_Tot++;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer.positionCount = Count_Tot + 1;
                            lineRenderer.SetPosition(Count_Tot, vector3_1);
                            Count_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=2;
                            // Stops the scan at the first negative cell so the walk does not skip
                            // past it.
                            break;
                            
                        }
                    }

                }
            }
        }

        //获取S2n
        {
            //计算S2n值，并且储存在Dripline里
            Dripline = new double[300,300];//初始化数组大小
            // Same as the Sn grid but with the N - 2 neighbour and two neutron masses. j starts at
            // 2 so that j - 2 never goes below 0. The u_keV terms cancel here too, since
            // u_keV*(A-2) + 2 u_keV - u_keV*A = 0.
            for (int i = 0; i < 300; i++)
            {
                for (int j = 2; j < 300; j++)
                {
                    if (Diff_RMF[i, j] > 0.1 * u_keV && Diff_RMF[i, j - 2] > 0)
                    {
                        // Cells with N of 0 or 1 are never given this difference, because the loop
                        // starts at N = 2.
                        Dripline[i, j] = Diff_RMF[i, j - 2] + 2*Neu_Mass - Diff_RMF[i, j]; //这样是S2n的负值
                    }
                    if (Diff_RMF[i, j] < 0.1 * u_keV)//Diff_RMF[i,j]=0
                    {
                        Dripline[i, j] = -1;
                    }
                }
            }

            // The S2n line is created after the Sn line and is also a child of NuclideMap_father;
            // it is drawn wider, at 0.3 instead of 0.25.
            lineGameObject1 = new GameObject();
            lineGameObject1.transform.SetParent(NuclideMap_father.transform);
            lineGameObject1.name = "S2n Dripline (RMF)";
            LineRenderer lineRenderer1 = lineGameObject1.AddComponent<LineRenderer>(); 
            lineRenderer1.useWorldSpace = false;         
            lineRenderer1.startWidth = 0.3f; // 设置线段起始处的宽度
            lineRenderer1.endWidth = 0.3f; // 设置线段结束处的宽度
            lineRenderer1.alignment = LineAlignment.TransformZ;
            lineRenderer1.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer1.receiveShadows = false;
            lineRenderer1.allowOcclusionWhenDynamic = false;

            // S2n_Dripline is the material for this line.
            lineRenderer1.material = S2n_Dripline;

            //计数链接的线段们
            int Count1_Tot = 0;
            // Resets the walk state the Sn pass left behind. Count1_Tot is this line's own point
            // counter.
            one = 0; //区分当Sn为正方向时的线条是第1线段时还是第2线段，这两个时候不允许方向发生变化（否则就超出了液滴区域），分别赋值给2、3
            x_1 = 0; //储存当前i点位置
            x_2 = 0; //储存当前j点位置
            a2 = 0;
            b2 = 0;
            LocationEX = new Vector3(0, 0, 0);

            for (int i = 0; i < 30; i++) 
            {
                bool found=false;
                // The N scan starts at 12 here instead of 9; apart from that the start search
                // matches the Sn pass.
                for (int j = 12; j < 30; j++)
                {
                    if (Diff_RMF[i, j] > 0.1 * u_keV && Dripline[i, j] < 0)
                    {
                        a2 = i;
                        b2 = j;

                        for (int k = 0; k < NuclideMap_father.transform.childCount; k++) //依次检测所有核素
                        {
                            if (NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)  //防止遍历到Nuclide_Map和Title(Name为空导致GetComponent<Show_Name>返回null)
                            {                        
                                int MassNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
                                int protonNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
                                if((MassNumber - protonNumber) == j && protonNumber == i) //搜索MassNumber
                                {
                                    x_1=i;
                                    x_2=j;
                                    LocationEX.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                                    LocationEX.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                                    // Depth -0.31, carried through LocationEX.z into every point
                                    // of this line.
                                    LocationEX.z=-0.31f;
                                    //左下
                                    Vector3 vector3_1; //this speicife value for vectors
                                    vector3_1.x=LocationEX.x-0.5f*X_step;
                                    vector3_1.y=LocationEX.y-0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    // The same two-default-positions rule as for the Sn line lets
                                    // indexes 0 and 1 be written at once.
                                    lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                                    Count1_Tot++;

                                    //左上
                                    vector3_1.x=LocationEX.x-0.5f*X_step;
                                    vector3_1.y=LocationEX.y+0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                                    Count1_Tot++;
                                    found=true;
                                    one=2;
                                    break;
                                }
                            }
                        }

                        break;
                    }
                }

                if(found)//找到每一条线的左上（初始）坐标后结束搜索
                {
                    break;
                }
            }

            // The same walk as the Sn pass, but over the S2n grid; every corner takes its z from
            // LocationEX.z.
            for(int r=0; r<=2000 && a2<=118; r++)
            {
                if(one==2)
                {  
                    bool found_1=false;
                    // Worked: with the anchor at Z = 10, N = 14, stepping from (10, 14) to (11,
                    // 14) adds y = LocationEX.y + 1.5 Y_step and x = LocationEX.x - 0.5 X_step.
                    if(found_1==false && Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]<0)
                    {
                        found_1=true;
                    
                        int x_2replace=b2;
                        int x_1replace=a2+1;

                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=LocationEX.z;
                        lineRenderer1.positionCount = Count1_Tot + 1;
                        lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                        Count1_Tot++;
                        
                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }
                    // The cell above is positive, so the top-right corner of the current cell is
                    // added and state 3 runs later in this same pass.
                    if(found_1==false && Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]>0)
                    {
                        found_1=true;
                        
                        int x_2replace=b2;
                        int x_1replace=a2;


                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=LocationEX.z;
                        lineRenderer1.positionCount = Count1_Tot + 1;
                        lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                        Count1_Tot++;
                        
                        a2=x_1replace;
                        b2=x_2replace;
                        one=3;
                    }
                }



                if(one==3)
                {
                    bool found_2=false;
                    // The diagonal is negative: step up and to the right and return to state 2.
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]<0)
                    {
                        found_2=true;
                        
                        int x_2replace=b2+1;
                        int x_1replace=a2+1;

                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=LocationEX.z;
                        lineRenderer1.positionCount = Count1_Tot + 1;
                        lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                        Count1_Tot++;

                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }

                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]>0)
                    {
                        found_2=true;
                        

                        // The side cell is negative: move right along the row and keep probing in
                        // state 3.
                        if(Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]<0)
                        {
                            int x_2replace=b2+1;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=LocationEX.z;

                            lineRenderer1.positionCount = Count1_Tot + 1;
                            lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                            Count1_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=3;
                        }
                        
                        // As in the Sn pass, this reads the position after a possible step right;
                        // a positive cell there turns the line downward into state 4.
                        if(Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]>0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer1.positionCount = Count1_Tot + 1;
                            lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                            Count1_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }

                    }
                    
                }


                if(one==4)
                {
                    bool found_1=false;

                    // The descent follows the Sn rules: step down only when (Z-1, N+1) is positive
                    // and (Z-1, N) is negative.
                    if(found_1==false && Diff_RMF[a2-1, b2+1]>0 && Dripline[a2-1, b2+1]>0)
                    {
                        found_1=true;

                        if(Diff_RMF[a2-1,  b2]>0 && Dripline[a2-1,  b2]<0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2-1;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer1.positionCount = Count1_Tot + 1;
                            lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                            Count1_Tot++;

                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }

                    }

                    // Jumps along the current Z row from N+2 to the first negative cell, adding
                    // its left edge from bottom to top. If nothing is found, the same scan repeats
                    // on later passes.
                    for(int i_1=2; (b2+i_1)<300 && found_1==false; i_1++)
                    {
                        if(Diff_RMF[a2, b2+i_1]>0 && Dripline[a2, b2+i_1]<0)
                        {
                            found_1=true;
                            
                            int x_2replace=b2+i_1;
                            int x_1replace=a2;
                            

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer1.positionCount = Count1_Tot + 1;
                            lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                            Count1_Tot++;



                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer1.positionCount = Count1_Tot + 1;
                            lineRenderer1.SetPosition(Count1_Tot, vector3_1);
                            Count1_Tot++;

                            a2=x_1replace;
                            b2=x_2replace;
                            one=2;
                            // Stops at the first negative cell so the walk lands on the nearest
                            // one.
                            break;
                        }        
                    }
                }
            }
        }


        //RMF_Sp
        {
            // The Sp line object is built before its grid is filled, unlike the neutron passes.
            lineGameObject2 = new GameObject();
            lineGameObject2.transform.SetParent(NuclideMap_father.transform);
            // Created after the two neutron lines; those lines carry no Show_Name, so the tile
            // search below skips them.
            lineGameObject2.name = "Sp Dripline (RMF)";
            LineRenderer lineRenderer2 = lineGameObject2.AddComponent<LineRenderer>(); 
            lineRenderer2.useWorldSpace = false;         
            lineRenderer2.startWidth = 0.25f;
            lineRenderer2.endWidth = 0.25f;
            lineRenderer2.alignment = LineAlignment.TransformZ;
            lineRenderer2.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer2.receiveShadows = false;
            lineRenderer2.allowOcclusionWhenDynamic = false;


            // Sp_Dripline is the material for the single-proton line.
            lineRenderer2.material = Sp_Dripline; //把画储存的材料载入

            //赋值（计算Sp值，）
            Dripline = new double[300,300];//初始化数组大小
            // Sp compares along Z: Dripline[Z, N] = Diff(Z-1, N) + Prot_Mass - Diff(Z, N), with
            // the loop variables swapped so i is N and j is Z. Both loops start at 1, so the Z - 1
            // index stays valid and row Z = 0 and column N = 0 of Dripline keep 0.
            for (int i = 1; i < 300; i++)
            {
                for (int j = 1; j < 300; j++)
                {
                    if (Diff_RMF[j, i] > 0.1 * u_keV && Diff_RMF[j - 1, i] > 0)
                    {
                        // The u_keV terms cancel as in the neutron case, since u_keV*(A-1) + u_keV
                        // - u_keV*A = 0.
                        Dripline[j, i] = Diff_RMF[j - 1, i] + Prot_Mass - Diff_RMF[j, i]; //这样是Sp的负值
                    }
                    if (Diff_RMF[j, i] < 0.1 * u_keV)//Diff_RMF[i,j]=0，其实这句可以不写
                    {
                        Dripline[j, i] = -1;
                    }

                }
            }
            //赋值结束

            //计数链接的线段们
            int Count2_Tot = 0;
            // The start search is transposed: N runs 0 to 29 outside and Z runs 9 to 29 inside,
            // taking the first negative cell with data in each N column.
            for (int i = 0; i < 30; i++)//中子数(A-Z）开始
            {   
                bool found=false;
                for (int j = 9; j < 30; j++)//质子数(Z）
                {
                    if (Diff_RMF[j, i] > 0.1 * u_keV && Dripline[j, i] < 0)
                    {
                        // a2 stays the Z and b2 the N, as in the neutron passes, so the corner
                        // formulas keep their form.
                        a2 = j;
                        b2 = i;

                        for (int k = 0; k < NuclideMap_father.transform.childCount; k++) //依次检测所有核素
                        {
                            if (NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)  //防止遍历到Nuclide_Map和Title(Name为空导致GetComponent<Show_Name>返回null)
                            {                        
                                int MassNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
                                int protonNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
                                // The tile must match both the scanned N (as A - Z) and the
                                // scanned Z.
                                if((MassNumber - protonNumber) == i && protonNumber == j) //搜索MassNumber
                                {
                                    x_1=j;
                                    x_2=i;
                                    LocationEX.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                                    LocationEX.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                                    LocationEX.z=-0.3f;
                                    //左下
                                    Vector3 vector3_1; //this speicife value for vectors
                                    // The line opens with the bottom-left then bottom-right corner
                                    // of the anchor, a horizontal edge, because this walk moves
                                    // mainly in N.
                                    vector3_1.x=LocationEX.x-0.5f*X_step;
                                    vector3_1.y=LocationEX.y-0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                                    Count2_Tot++;

                                    //右下
                                    vector3_1.x=LocationEX.x+0.5f*X_step;
                                    vector3_1.y=LocationEX.y-0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                                    Count2_Tot++;
                                    found=true;
                                    // one is set to 2 only here; the Sp pass does not reset it, a2
                                    // or b2 beforehand, so if no tile matches they keep the values
                                    // left by the S2n walk.
                                    one=2;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }

                if(found)//找到每一条线的初始坐标后结束搜索
                {
                    break;
                }
            }

            // At most 601 passes, or until N (b2) goes above 177. The walk mirrors the Sn walk
            // with the roles of Z and N swapped.
            for(int r=0; r<=600 && b2<=177; r++)
            {
                // State 2 moves right in N by testing the neighbour (Z, N+1).
                if(one==2)
                {  
                    bool found_1=false;
                    if(found_1==false && Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]<0)
                    {
                        // The right neighbour is negative, so its bottom-right corner is added and
                        // the walk moves right. Worked: with the anchor at Z = 9, N = 5, stepping
                        // to (9, 6) adds x = LocationEX.x + 1.5 X_step and y = LocationEX.y - 0.5
                        // Y_step.
                        found_1=true;
        
                        int x_2replace=b2+1;
                        int x_1replace=a2;
                        //左下
                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                        vector3_1.z=-0.3f;
                        lineRenderer2.positionCount = Count2_Tot + 1;
                        lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                        Count2_Tot++;
                        
                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }

                    if(found_1==false && Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]>0)
                    {
                        // The right neighbour is positive, so the top-right corner of the current
                        // cell is added and state 3 runs later in this pass.
                        found_1=true;

                        int x_2replace=b2;
                        int x_1replace=a2;
                
                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=-0.3f;
                        lineRenderer2.positionCount = Count2_Tot + 1;
                        lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                        Count2_Tot++;
                
                        a2=x_1replace;
                        b2=x_2replace;
                        one=3;
                
                    }
                }



                // State 3 probes the diagonal (Z+1, N+1) first and then the cell above, (Z+1, N).
                if(one==3)
                {

                    bool found_2=false;
                    //左下
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]<0)
                    {
                        // The diagonal is negative: add its bottom-right corner, move there and
                        // return to state 2, which steps along in N again.
                        found_2=true;
            
                        int x_2replace=b2+1;
                        int x_1replace=a2+1;

                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                        vector3_1.z=-0.3f;
                        lineRenderer2.positionCount = Count2_Tot + 1;
                        lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                        Count2_Tot++;
                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }
                    

                    //右下
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]>0)
                    {
                        // The diagonal is positive, so the walk tries to climb the column instead.
                        found_2=true;
            
                        // The cell above is negative: add its top-right corner and move up,
                        // staying in state 3.
                        if(Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]<0) //接着右下画
                        {
                            int x_2replace=b2;
                            int x_1replace=a2+1;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer2.positionCount = Count2_Tot + 1;
                            lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                            Count2_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=3;
                        }

                        // This reads the position after a possible step up. A positive cell above
                        // turns the line at the top-left corner of the current cell into state 4.
                        if(Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]>0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer2.positionCount = Count2_Tot + 1;
                            lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                            Count2_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }
                    }
                                                        
                }



                // State 4 moves back in N. If (Z+1, N-1) is positive and the left neighbour (Z,
                // N-1) is negative, the top-left corner of the left neighbour is added and the
                // walk moves left.
                if(one==4)
                {
                    bool found_1=false;

                     //右上
                    if(found_1==false && Diff_RMF[a2+1, b2-1]>0 && Dripline[a2+1, b2-1]>0)
                    {
                        found_1=true;

                        // If the diagonal test passed but the left cell is not negative, found_1
                        // blocks the scan below for this pass.
                        if(Diff_RMF[a2, b2-1]>0 && Dripline[a2, b2-1]<0)
                        {
                            int x_2replace=b2-1;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer2.positionCount = Count2_Tot + 1;
                            lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                            Count2_Tot++;
                                
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }

                    }


                    // Scans up the current N column from Z+2 to 299 for the first negative cell
                    // with data. It adds that cell's bottom-left and then bottom-right corners and
                    // goes back to state 2. With no such cell, the same scan repeats on later
                    // passes.
                    for(int o=2; (a2+o)<300 && found_1==false; o++)
                    {
                        if(Diff_RMF[a2+o, b2]>0 && Dripline[a2+o, b2]<0)
                        {
                            found_1=true;
                
                            int x_2replace=b2;
                            int x_1replace=a2+o;

                            Vector3 vector3_1;
                            // Worked: from Z = 30 with the next negative cell at Z = 33 in the
                            // same column, the new edge lies at y = LocationEX.y + (33 - x_1)
                            // Y_step - 0.5 Y_step.
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer2.positionCount = Count2_Tot + 1;
                            lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                            Count2_Tot++;

                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer2.positionCount = Count2_Tot + 1;
                            lineRenderer2.SetPosition(Count2_Tot, vector3_1);
                            Count2_Tot++;

                            a2=x_1replace;
                            b2=x_2replace;
                            one=2;
                            break;
                        }
                    }

                    
                }
            }
        }
        //Sp计算结束

        //S2p
        {

            // The S2p line is built like the Sp line but drawn wider, at 0.3.
            lineGameObject4 = new GameObject();
            lineGameObject4.transform.SetParent(NuclideMap_father.transform);
            lineGameObject4.name = "S2p Dripline (RMF)";
            LineRenderer lineRenderer4 = lineGameObject4.AddComponent<LineRenderer>(); 
            lineRenderer4.useWorldSpace = false;         
            lineRenderer4.startWidth = 0.3f;
            lineRenderer4.endWidth = 0.3f;
            lineRenderer4.alignment = LineAlignment.TransformZ;
            lineRenderer4.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lineRenderer4.receiveShadows = false;
            lineRenderer4.allowOcclusionWhenDynamic = false;

            lineRenderer4.material = S2p_Dripline;

            //计算S2p值，并且储存在Dripline里
            Dripline = new double[300,300];//初始化数组大小
            // The two-proton difference uses the Z - 2 neighbour and twice Prot_Mass; u_keV*(A-2)
            // + 2 u_keV - u_keV*A = 0 cancels as before.
            for (int i = 1; i < 300; i++)
            {
                for (int j = 1; j < 300; j++)
                {
                    // The j >= 2 guard keeps Z - 2 valid while the loop starts at 1, so row Z = 1
                    // can only receive the -1 rule.
                    if (j >= 2 && Diff_RMF[j, i] > 0.1 * u_keV && Diff_RMF[j-2, i] > 0)
                    {
                        Dripline[j, i] = Diff_RMF[j - 2, i] + 2*Prot_Mass - Diff_RMF[j, i]; //这样是S2p的负值
                    }
                    if (Diff_RMF[j, i] < 0.1 * u_keV)//Diff_RMF[i,j]=0
                    {
                        Dripline[j, i] = -1;
                    }
                }
            }

            //计数链接的线段们
            int Count4_Tot = 0;

            for (int i = 0; i < 30; i++) 
            {
                bool found=false;
                // The Z scan starts at 12 here instead of 9; apart from that the start search
                // matches the Sp pass.
                for (int j = 12; j < 30; j++)
                {
                    if (Diff_RMF[j, i] > 0.1 * u_keV && Dripline[j, i] < 0)
                    {
                        a2 = j;
                        b2 = i;

                        for (int k = 0; k < NuclideMap_father.transform.childCount; k++) //依次检测所有核素
                        {
                            if (NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)  //防止遍历到Nuclide_Map和Title(Name为空导致GetComponent<Show_Name>返回null)
                            {                        
                                int MassNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
                                int protonNumber = NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
                                if((MassNumber - protonNumber) == i && protonNumber==j) //搜索MassNumber
                                {
                                    x_1=j;
                                    x_2=i;
                                    LocationEX.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                                    LocationEX.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                                    // Depth -0.31 like the S2n line, read back through
                                    // LocationEX.z by most corners below.
                                    LocationEX.z=-0.31f;
                                    //左下
                                    Vector3 vector3_1; //this speicife value for vectors
                                    vector3_1.x=LocationEX.x-0.5f*X_step;
                                    vector3_1.y=LocationEX.y-0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                                    Count4_Tot++;

                                    //右下
                                    vector3_1.x=LocationEX.x+0.5f*X_step;
                                    vector3_1.y=LocationEX.y-0.5f*Y_step;
                                    vector3_1.z=LocationEX.z;
                                    lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                                    Count4_Tot++;
                                    found=true;
                                    one=2;
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }

                if(found)//找到每一条线的初始坐标后结束搜索
                {
                    break;
                }
            }

            // The same walk as the Sp pass over the S2p grid, with the same 601-pass and N above
            // 177 limits.
            for(int r=0; r<=600 && b2<=177; r++)
            {
                if(one==2)
                {  
                    bool found_1=false;
                    // Worked: with the anchor at Z = 14, N = 8, stepping to (14, 9) adds x =
                    // LocationEX.x + 1.5 X_step and y = LocationEX.y - 0.5 Y_step.
                    if(found_1==false && Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]<0)
                    {
                        found_1=true;
                
                        int x_2replace=b2+1;
                        int x_1replace=a2;
                            
                        //左下
                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                        vector3_1.z=LocationEX.z;
                        lineRenderer4.positionCount = Count4_Tot + 1;
                        lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                        Count4_Tot++;
                            
                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }

                    // The right neighbour is positive: add the top-right corner of the current
                    // cell and turn upward in state 3.
                    if(found_1==false && Diff_RMF[a2, b2+1]>0 && Dripline[a2, b2+1]>0)
                    {
                        found_1=true;
                            
                        int x_2replace=b2;
                        int x_1replace=a2;

                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                        vector3_1.z=LocationEX.z;
                        lineRenderer4.positionCount = Count4_Tot + 1;
                        lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                        Count4_Tot++;
                            
                        a2=x_1replace;
                        b2=x_2replace;
                        one=3;
                            
                    }
                }

                if(one==3)
                {
                    bool found_2=false;

                    // The diagonal is negative: move up and to the right and return to state 2.
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]<0)
                    {
                        found_2=true;
                    
                        int x_2replace=b2+1;
                        int x_1replace=a2+1;

                        Vector3 vector3_1;
                        vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                        vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                        vector3_1.z=LocationEX.z;
                        lineRenderer4.positionCount = Count4_Tot + 1;
                        lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                        Count4_Tot++;
                        a2=x_1replace;
                        b2=x_2replace;
                        one=2;
                    }


                
                    if(found_2==false && Diff_RMF[a2+1, b2+1]>0 && Dripline[a2+1, b2+1]>0)
                    {
                        found_2=true;
                    
                        // The cell above is negative: climb one row and keep probing in state 3.
                        if(Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]<0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2+1;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer4.positionCount = Count4_Tot + 1;
                            lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                            Count4_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=3;
                        }
                        // This reads the possibly updated position; a positive cell above turns
                        // the line back along N in state 4.
                        if(Diff_RMF[a2+1, b2]>0 && Dripline[a2+1, b2]>0)
                        {
                            int x_2replace=b2;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer4.positionCount = Count4_Tot + 1;
                            lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                            Count4_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }

                    }
                
                }


                if(one==4)
                {
                    bool found_1=false;

                    // Steps left only when (Z+1, N-1) is positive and (Z, N-1) is negative;
                    // otherwise the column scan below may run.
                    if(found_1==false && Diff_RMF[a2+1, b2-1]>0 && Dripline[a2+1, b2-1]>0)
                    {
                        found_1=true;

                        if(Diff_RMF[a2, b2-1]>0 && Dripline[a2, b2-1]<0)
                        {
                            int x_2replace=b2-1;
                            int x_1replace=a2;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step+0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer4.positionCount = Count4_Tot + 1;
                            lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                            Count4_Tot++;
                            a2=x_1replace;
                            b2=x_2replace;
                            one=4;
                        }

                    }

                    // Jumps up the column to the first negative cell from Z+2, drawing its bottom
                    // edge from left to right before state 2 resumes.
                    for(int o=2; (a2+o)<300 && found_1==false; o++)
                    {
                        if(Diff_RMF[a2+o, b2]>0 && Dripline[a2+o, b2]<0)
                        {
                            found_1=true;
                        
                            int x_2replace=b2;
                            int x_1replace=a2+o;

                            Vector3 vector3_1;
                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step-0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=LocationEX.z;
                            lineRenderer4.positionCount = Count4_Tot + 1;
                            lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                            Count4_Tot++;

                            vector3_1.x=LocationEX.x+(x_2replace-x_2)*X_step+0.5f*X_step;
                            vector3_1.y=LocationEX.y+(x_1replace-x_1)*Y_step-0.5f*Y_step;
                            vector3_1.z=-0.3f;
                            lineRenderer4.positionCount = Count4_Tot + 1;
                            lineRenderer4.SetPosition(Count4_Tot, vector3_1);
                            Count4_Tot++;

                            a2=x_1replace;
                            b2=x_2replace;
                            one=2;
                            break;
                        }
                    }

                }
            }
        }

        // All four lines are built and then hidden. Deactivating them keeps their points and their
        // place under NuclideMap_father, so each can be shown again by activating its object.
        lineGameObject.SetActive(false);
        lineGameObject1.SetActive(false);
        lineGameObject2.SetActive(false);
        lineGameObject4.SetActive(false);
    }

}
