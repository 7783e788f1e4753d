/*
 * Reads a whitespace-separated text table of per-nucleus values into a grid indexed by Z and N.
 * From that grid it derives, for each cell, the differences the line names call Sn, S2n, Sp and
 * S2p: the cell one or two steps lower in N or in Z, plus the I1 or I2 term, minus the cell
 * itself. For each quantity it draws the border where the value turns negative as a LineRenderer
 * under NuclideMap_father. All four passes share the S3 grid, the I1 and I2 terms and one set of
 * walker variables, while S2 is rebuilt from zeros before each pass. Each pass finds a start cell,
 * ties its coordinates to the map tile with the same Z and N, then runs a three-state edge walk
 * that adds corner points. The Sp and S2p walks mirror the Sn walk with Z and N swapped, and all
 * four lines are left inactive.
 */
using UnityEngine;
using TMPro;
using System;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
/// <summary>
/// Each call adds four new child objects under NuclideMap_father and neither removes nor reuses
/// earlier ones, so a second call leaves two sets of lines in the hierarchy.
/// </summary>
public void Dripline_ETFSI_2()
    {
          // S3 is indexed [Z, N], the same pairing the tile lookup below uses. Every cell with N ≥
          // 1 starts at 1 and column N = 0 starts at 0, and each line read from the file
          // overwrites one cell. Later passes treat a cell as read only when it exceeds 0.1*u_keV,
          // but the walkers' plainer S3 > 0 tests also pass for the preset 1.
          double[,] S3 = new double[300,300];
          for(int j=0; j<300; j++)
          {
              for(int k=1; k<300; k++)
              {
                  S3[j,k]=1;
              }

          }

          // I1 and I2 each carry one u_keV, matching the u_keV*(Z+N) term stored in S3, so the
          // u_keV parts cancel in every separation sum. Example for Sn: S3[Z,N-1] + I1 - S3[Z,N] =
          // 1000*(file value at N-1 minus file value at N) + the parsed Mass.
          double I1 = double.Parse(AME_Data[n_AMELocation].Mass)+u_keV;
          double I2 = double.Parse(AME_Data[p_AMELocation].Mass)+u_keV;


          // A trailing '\r' from Windows line ends stays on each line, but the parser only ever
          // meets it as the character that ends the value field.
          string[] lines8 = ETFSI_2.text.Split('\n');
          char[] c2 = new char[5];
                

                // Each line yields three fields that must sit at its very start: Z in at most 4
                // characters, N in at most 4, and the value in at most 7 characters made of
                // digits, '-' and '.'. Each field is closed by a single non-numeric character.
                foreach (string item in lines8)
                {
                    char[] charArray = item.ToCharArray();
                    char[] c1 = new char[5];

                    int i = 0;
                    // With i just set to 0, this test only skips empty lines, such as the one
                    // after a final '\n'.
                    if(i<charArray.Length)
                    { 
                        int n=0;

                        i=0;
                        c2 = new char[3];
                        n=0;

                        // Digits are collected and counted in n. The first character that is
                        // neither a digit, '-' nor '.' is also counted and stops the scan, so n
                        // becomes the digit count plus one separator, which is exactly how far i
                        // must move. Example: "8 10 -1.234" stores '8', then the space makes n =
                        // 2.
                        for (int j = i; j < i + 4 && j < charArray.Length; j++) 
                        {
                            if(charArray[j]>='0' && charArray[j]<='9')
                            {
                                c2[n] = charArray[j];
                                n++;
                            }
                            if(charArray[j]!='0' && charArray[j]!='1' && charArray[j]!='2' && charArray[j]!='3' && charArray[j]!='4' && charArray[j]!='5' && charArray[j]!='6' && charArray[j]!='7' && charArray[j]!='8' && charArray[j]!='9' && charArray[j]!='-' && charArray[j]!='.') 
                            {
                                n++;
                                break;
                            }
                        }
                        int in0 = -1;
                        // A line that starts with a space or a letter stops at its first character
                        // with n = 1, so in0 stays -1 and the line is skipped. This drops header
                        // and indented lines.
                        if(n>1)
                        {
                            in0 = int.Parse(string.Join("",c2));
                        }

                        // Rows with Z = 0 are never stored, because in0 must be positive.
                        if(in0>0)
                        {
                            // i moves past the Z digits and their separator. In the example, i = 2
                            // and points at "10".
                            i=i+n;

                            c2 = new char[3];
                            n=0;

                            // The N field is scanned the same way. In the example, '1' and '0' are
                            // stored and the space makes n = 3, so in1 = 10 and i moves on to 5.
                            for (int j = i; j < i + 4 && j < charArray.Length ; j++) 
                            {
                                if(charArray[j]>='0' && charArray[j]<='9')
                                {
                                    c2[n] = charArray[j];
                                    n++;
                                }
                                if(charArray[j]!='0' && charArray[j]!='1' && charArray[j]!='2' && charArray[j]!='3' && charArray[j]!='4' && charArray[j]!='5' && charArray[j]!='6' && charArray[j]!='7' && charArray[j]!='8' && charArray[j]!='9' && charArray[j]!='-' && charArray[j]!='.') 
                                {
                                    n++;
                                    break;
                                }
                            }
                            int in1 = int.Parse(string.Join("",c2));



                            i = i + n;

                            c1 = new char[8];
                            n = 0;
                            // The value field keeps '-' and '.' as well as digits and stops at the
                            // first other character, such as a space, '\r' or the end of the line.
                            // In the example it reads "-1.234".
                            for(int j = i; j < i+7 && j < charArray.Length; j++)
                            {
                                if(charArray[j]=='0' || charArray[j]=='1' || charArray[j]=='2' || charArray[j]=='3' || charArray[j]=='4' || charArray[j]=='5' || charArray[j]=='6' || charArray[j]=='7' || charArray[j]=='8' || charArray[j]=='9' || charArray[j]=='-' || charArray[j]=='.')
                                {
                                    c1[n] = charArray[j];
                                    n++;
                                }
                                if(charArray[j]!='0' && charArray[j]!='1' && charArray[j]!='2' && charArray[j]!='3' && charArray[j]!='4' && charArray[j]!='5' && charArray[j]!='6' && charArray[j]!='7' && charArray[j]!='8' && charArray[j]!='9' && charArray[j]!='-' && charArray[j]!='.')
                                {
                                    break;
                                }
                            }

                            double dn1 = double.Parse(string.Join("",c1));

                            // The stored value is the file value times 1000 plus u_keV per
                            // nucleon. Example: S3[8,10] = -1.234*1000 + 18*u_keV = 18*u_keV -
                            // 1234. A repeated (Z, N) pair overwrites the earlier one, so the last
                            // line in the file wins.
                            S3[in0,in1]=dn1*1000+u_keV*(in0+in1);
                        }
                    }
                }


          // S2 holds the Sn value of each cell. It is negative when the cell is above 0.1*u_keV
          // but heavier than its N-1 neighbour plus I1. It is -1 when the cell is not above
          // 0.1*u_keV, and stays 0 when the N-1 neighbour is not positive, for example N = 1 next
          // to the zero column.
          double[,] S2 = new double[300,300];

          for(int j=0; j<300; j++)
          {
              for(int k=1; k<300; k++)
              {
                    if(S3[j,k]>0.1*u_keV && S3[j,k-1]>0)
                    {
                        // Example: with file values 2.0 at (8, 9) and 3.5 at (8, 10), S2[8,10] =
                        // 1000*(2.0 - 3.5) + Mass = Mass - 1500. The walker counts that cell as
                        // bound only if the result is above zero.
                        S2[j,k] = S3[j,k-1]+I1-S3[j,k];
                    }
                    if(S3[j,k]<0.1*u_keV)
                    {
                        S2[j,k] = -1;
                    }

              }

          }

          // The line object is a child of the map root. With useWorldSpace off, its points are
          // read in that object's local space.
          GameObject lineRendererObject = new GameObject();
          lineRendererObject.transform.SetParent(NuclideMap_father.transform);
          lineRendererObject.name = "Sn Dripline (ETFSI_2)";
          LineRenderer lineRenderer = lineRendererObject.AddComponent<LineRenderer>();

          lineRenderer.useWorldSpace = false;

          lineRenderer.startWidth = 0.25f; 
          lineRenderer.endWidth = 0.25f; 
          // TransformZ makes the strip face along the object's Z axis, so it lies flat on the map
          // instead of turning toward the camera.
          lineRenderer.alignment = LineAlignment.TransformZ;
          lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
          lineRenderer.receiveShadows = false;
          lineRenderer.allowOcclusionWhenDynamic = false;
          lineRenderer.material = Sn_Dripline; 


          // Walker state. x is the direction: 2, 3 or 4, and 0 while no start cell has been found.
          // A and N are the current cell (Z, N). y and z are the Z and N of the start tile,
          // position is that tile's location, and Point_Index is the next point index. Every point is
          // placed relative to the start tile: (N - z)*X_step across, (Z - y)*Y_step up, plus or
          // minus half a step for the cell corners. Example: X_step = Y_step = 1, start tile at
          // (0,0) with y=8 and z=10. The upper-left corner of cell Z=9, N=10 is then (-0.5, 1.5).
          int x,y,z,A,N;
          // Point_Index stays 0 until a start tile is found, so a failed search adds no points.
          int Point_Index=0;
          x=0;
          y=0;
          z=0;
          A=0;
          N=0;

          Vector3 position = new Vector3(0,0,0);

          // The start search covers Z 0–29 and N 9–29. Within a Z row it goes up in N, so it takes
          // the lowest-N unbound read cell of the lowest row that has one.
          for(int j=0; j<30; j++)
          {
            bool IS_break = false;
            for(int k=9; k<30; k++)
            {
                // A start cell must be read from the file (above 0.1*u_keV) and have a negative
                // Sn. Cells with -1 are excluded by the first test.
                if(S3[j,k]>0.1*u_keV && S2[j,k]<0)
                {
                    A=j;
                    N=k;

                    // Every child of the map root is scanned for a Show_Name tile whose A minus Z
                    // equals N and whose Z equals this row. That tile's world position becomes the
                    // origin for every later point.
                    for ( int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if(NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>()!=null)
                        {
                            int m1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int z1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                        
                            if(m1-z1==k && z1==j)
                            {
                                y=j;
                                z=k;
                                position.x=NuclideMap_father.transform.GetChild(i).transform.position.x;
                                position.y=NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // Sn and Sp points use depth -0.3 and S2n and S2p use -0.31, so
                                // overlapping lines sit at distinct depths.
                                position.z=-0.3f;
                                

                                // The first two points are the lower-left and upper-left corners
                                // of the start cell, which traces its left edge from bottom to
                                // top. They go in without setting positionCount, because a new
                                // LineRenderer already holds two positions.
                                Vector3 newPoint1 = new Vector3();
                                newPoint1.x = position.x - 0.5f*X_step;
                                newPoint1.y = position.y - 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                newPoint1.x = position.x - 0.5f*X_step;
                                newPoint1.y = position.y + 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                IS_break = true;
 
                                x=2;
                                break;
                            }
                        }
                    }
                    // Only the first candidate cell of each row is tried. If no tile matches it,
                    // IS_break stays false and the search moves on to the next Z row, replacing A
                    // and N.
                    break;
                }
            }
            if(IS_break)
            break;
          }


          // Each pass runs the state blocks in the order 2, 3, 4, so a switch made in one block is
          // acted on by the next block in the same pass. The walk ends after 2001 passes or once A
          // passes 118. If no start was found, x stays 0 and every pass does nothing.
          for(int blockcount=0; blockcount<=2000 && A<=118; blockcount++)
          {
              // In state 2 the line climbs the left edge of the unbound region. The current point
              // is always the upper-left corner of cell (A, N).
              if(x==2)
              {
                    bool IS_break=false;
                    // If the cell above is also unbound, the walker steps up and adds that cell's
                    // upper-left corner, which extends the vertical edge by one row.
                    if(!IS_break && S3[A+1,N]>0 && S2[A+1,N]<0)
                    {
                        IS_break=true;
                        int NN=N, AA=A+1;

                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;

                        // positionCount grows by one before each SetPosition, so index Point_Index is
                        // always inside the position array.
                        lineRenderer.positionCount = Point_Index + 1;
                        lineRenderer.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;
                    }

                    // If the cell above is bound, the border turns right. The walker adds the
                    // current cell's upper-right corner and stays on the same cell. A neighbour
                    // whose S2 is exactly 0 matches neither branch, so the walker stays put until
                    // a later pass or the pass limit.
                    if(!IS_break && S3[A+1,N]>0 && S2[A+1,N]>0)
                    {
                        IS_break=true;
                        int NN=N, AA=A;

                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer.positionCount = Point_Index + 1;
                        lineRenderer.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=3;
                    }
              }

              // In state 3 the current point is the upper-right corner of (A, N), so the line runs
              // along the top of the unbound cells.
              if(x==3)
              {
                    bool IS_break=false;
                    // If the diagonal cell (A+1, N+1) is unbound, the walker moves there and adds
                    // its upper-left corner, then returns to climbing. Example with X_step =
                    // Y_step = 1, the tile at (0,0), y = 8 and z = 10: moving from (9,10) to
                    // (10,11) adds (0.5, 2.5).
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]<0)
                    {
                        IS_break=true;
                        int NN=N+1, AA=A+1;


                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer.positionCount = Point_Index + 1;
                        lineRenderer.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;

                    }
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]>0)
                    {
                        IS_break=true;
                        // If the diagonal is bound but the right neighbour is unbound, the walker
                        // steps right along the top edge and stays in state 3.
                        if(S3[A,N+1]>0 && S2[A,N+1]<0)
                        {
                            int NN=N+1,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer.positionCount = Point_Index + 1;
                            lineRenderer.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=3;  
                        }

                        // This test reads A and N after any step made just above, so one pass can
                        // step right and then also turn down. If the right neighbour is bound, the
                        // walker adds the current cell's lower-right corner and switches to
                        // descending.
                        if(S3[A,N+1]>0 && S2[A,N+1]>0)
                        {
                            int NN=N,AA=A;

                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer.positionCount = Point_Index + 1;
                            lineRenderer.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;
                            
                            A=AA;
                            N=NN;
                            x=4;
                        }

                    }
              }

              // In state 4 the line runs down the right edge of (A, N). The current point is the
              // cell's lower-right corner.
              if(x==4)
              {
                    bool IS_break=false;
                    
                    // This branch applies only when (A-1, N+1) is bound. If the cell below is
                    // unbound, the walker steps down and adds that cell's lower-right corner. If
                    // the cell below is also bound, nothing moves, and the same test repeats on
                    // the next pass.
                    if(!IS_break && S3[A-1,N+1]>0 && S2[A-1,N+1]>0)
                    {
                        IS_break=true;
                        if(S3[A-1,N]>0 && S2[A-1,N]<0)
                        {
                            int NN=N,AA=A-1;

                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer.positionCount = Point_Index + 1;
                            lineRenderer.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=4;  
                        }
                    }
                    
                    // If (A-1, N+1) is not bound, the walker scans right along row A for the next
                    // unbound cell. It adds that cell's lower-left and upper-left corners and
                    // resumes climbing, so the border jumps across the bound cells between.
                    for(int i=2; N+i<300 && IS_break==false; i++)
                    {
                        if(S3[A,N+i]>0 && S2[A,N+i]<0)
                        {
                            IS_break=true;
                            int NN=N+i,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer.positionCount = Point_Index + 1;
                            lineRenderer.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer.positionCount = Point_Index + 1;
                            lineRenderer.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=2;

                            break;
                        }
                    }                   
              }
          }


// *********************** S2n ************************


          S2 = new double[300,300];

          // S2 is rebuilt from zeros so no Sn values remain. Each cell now holds the two-neutron
          // difference against N-2, and k starts at 2 to keep k-2 in range. Example: file values
          // 1.0 at (8, 8) and 3.0 at (8, 10) give S2[8,10] = 1000*(1.0 - 3.0) + 2*Mass.
          for(int j=0; j<300; j++)
          {
              for(int k=2; k<300; k++)
              {
                    if(S3[j,k]>0.1*u_keV && S3[j,k-2]>0)
                    {
                        S2[j,k] = S3[j,k-2]+I1*2-S3[j,k];
                    }
                    if(S3[j,k]<0.1*u_keV)
                    {
                        S2[j,k] = -1;
                    }

              }

          }

          // This second line is a little wider (0.3) and uses the S2n_Dripline material. Otherwise
          // it is set up like the Sn line.
          GameObject lineRendererObject1 = new GameObject();
          lineRendererObject1.transform.SetParent(NuclideMap_father.transform);
          lineRendererObject1.name = "S2n Dripline (ETFSI_2)";
          LineRenderer lineRenderer1 = lineRendererObject1.AddComponent<LineRenderer>();

          lineRenderer1.useWorldSpace = false;

          lineRenderer1.startWidth = 0.3f; 
          lineRenderer1.endWidth = 0.3f; 
          lineRenderer1.alignment = LineAlignment.TransformZ;
          lineRenderer1.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
          lineRenderer1.receiveShadows = false;
          lineRenderer1.allowOcclusionWhenDynamic = false;
          lineRenderer1.material = S2n_Dripline; 

          // All walker state is reset, so this walk starts at a fresh point index and origin.
          Point_Index=0;
          x=0;
          y=0;
          z=0;
          A=0;
          N=0;

          position = new Vector3(0,0,0);

          // The search begins at N = 12 rather than 9. Otherwise it follows the same row order and
          // first-candidate rule as the Sn search.
          for(int j=0; j<30; j++)
          {
            bool IS_break = false;
            for(int k=12; k<30; k++)
            {
                if(S3[j,k]>0.1*u_keV && S2[j,k]<0)
                {
                    A=j;
                    N=k;

                    for ( int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if(NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>()!=null)
                        {
                            int m1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int z1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                        
                            if(m1-z1==k && z1==j)
                            {
                                y=j;
                                z=k;
                                position.x=NuclideMap_father.transform.GetChild(i).transform.position.x;
                                position.y=NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // The depth is -0.31, so this line sits at a different depth from
                                // the Sn line at -0.3.
                                position.z=-0.31f;
                                

                                Vector3 newPoint1 = new Vector3();
                                newPoint1.x = position.x - 0.5f*X_step;
                                newPoint1.y = position.y - 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer1.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                newPoint1.x = position.x - 0.5f*X_step;
                                newPoint1.y = position.y + 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer1.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                IS_break = true;
 
                                x=2;
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if(IS_break)
            break;
          }


          // This walk runs the same three-state edge walk as the Sn pass, over the S2n values now
          // held in S2, and drives lineRenderer1.
          for(int blockcount=0; blockcount<=2000 && A<=118; blockcount++)
          {
              if(x==2)
              {
                    bool IS_break=false;
                    // State 2 climbs while the cell above is unbound and turns right when that
                    // cell is bound.
                    if(!IS_break && S3[A+1,N]>0 && S2[A+1,N]<0)
                    {
                        IS_break=true;
                        int NN=N, AA=A+1;

                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;
                        

                        lineRenderer1.positionCount = Point_Index + 1;
                        lineRenderer1.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;
                    }

                    if(!IS_break && S3[A+1,N]>0 && S2[A+1,N]>0)
                    {
                        IS_break=true;
                        int NN=N, AA=A;

                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer1.positionCount = Point_Index + 1;
                        lineRenderer1.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=3;
                    }
              }

              if(x==3)
              {
                    bool IS_break=false;
                    // State 3 either takes the upper diagonal back into climbing or walks right
                    // along the top edge.
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]<0)
                    {
                        IS_break=true;
                        int NN=N+1, AA=A+1;


                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;


                        lineRenderer1.positionCount = Point_Index + 1;
                        lineRenderer1.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;

                    }
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]>0)
                    {
                        IS_break=true;
                        if(S3[A,N+1]>0 && S2[A,N+1]<0)
                        {
                            int NN=N+1,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer1.positionCount = Point_Index + 1;
                            lineRenderer1.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=3;  
                        }

                        // As in the Sn walk, this test reads A and N after any step just above it,
                        // so one pass can step right and then also turn down.
                        if(S3[A,N+1]>0 && S2[A,N+1]>0)
                        {
                            int NN=N,AA=A;

                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer1.positionCount = Point_Index + 1;
                            lineRenderer1.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;
                            
                            A=AA;
                            N=NN;
                            x=4;
                        }

                    }
              }

              // State 4 descends while the cell below is unbound and the cell right of it is
              // bound. Otherwise it jumps right along the row to the next unbound cell.
              if(x==4)
              {
                    bool IS_break=false;
                    
                    if(!IS_break && S3[A-1,N+1]>0 && S2[A-1,N+1]>0)
                    {
                        IS_break=true;
                        if(S3[A-1,N]>0 && S2[A-1,N]<0)
                        {
                            int NN=N,AA=A-1;

                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer1.positionCount = Point_Index + 1;
                            lineRenderer1.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=4;  
                        }
                    }
                    
                    // The two corners added here restart the left edge of the cell the walker
                    // lands on.
                    for(int i=2; N+i<300 && IS_break==false; i++)
                    {
                        if(S3[A,N+i]>0 && S2[A,N+i]<0)
                        {
                            IS_break=true;
                            int NN=N+i,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer1.positionCount = Point_Index + 1;
                            lineRenderer1.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer1.positionCount = Point_Index + 1;
                            lineRenderer1.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=2;

                            break;
                        }
                    }                   
              }
          }




//************************* Sp **************************

          S2 = new double[300,300];

          // S2 now holds the one-proton difference against Z-1 with the I2 term. j starts at 1 so
          // that j-1 stays in range. Example: file values 2.0 at (8, 10) and 4.0 at (9, 10) give
          // S2[9,10] = 1000*(2.0 - 4.0) + the Mass read for I2.
          for(int k=1; k<300; k++)
          {
              for(int j=1; j<300; j++)
              {
                    if(S3[j,k]>0.1*u_keV && S3[j-1,k]>0)
                    {
                        S2[j,k] = S3[j-1,k]+I2-S3[j,k];
                    }
                    if(S3[j,k]<0.1*u_keV)
                    {
                        S2[j,k] = -1;
                    }

              }

          }


          // The Sp line uses the Sp_Dripline material at width 0.25.
          GameObject lineRendererObject2 = new GameObject();
          lineRendererObject2.transform.SetParent(NuclideMap_father.transform);
          lineRendererObject2.name = "Sp Dripline (ETFSI_2)";
          LineRenderer lineRenderer2 = lineRendererObject2.AddComponent<LineRenderer>();

          lineRenderer2.useWorldSpace = false;

          lineRenderer2.startWidth = 0.25f; 
          lineRenderer2.endWidth = 0.25f; 
          lineRenderer2.alignment = LineAlignment.TransformZ;
          lineRenderer2.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
          lineRenderer2.receiveShadows = false;
          lineRenderer2.allowOcclusionWhenDynamic = false;
          lineRenderer2.material = Sp_Dripline; 

          // Only Point_Index is reset here. If the search below finds no start, x, A, N and the
          // origin keep the values the S2n walk left, and the walk below starts from them.
          Point_Index=0;

          // The search is transposed: N goes from 0 to 29 in the outer loop and Z from 9 to 29 in
          // the inner one. So it takes the lowest-Z unbound read cell of the lowest N column that
          // has one.
          for(int k=0; k<30; k++)
          {
            bool IS_break = false;
            for(int j=9; j<30; j++)
            {
                if(S3[j,k]>0.1*u_keV && S2[j,k]<0)
                {
                    A=j;
                    N=k;
                
                    for ( int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if(NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>()!=null)
                        {
                            int m1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int z1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                        
                            if(m1-z1==k && z1==j)
                            {
                                y=j;
                                z=k;
                                position.x=NuclideMap_father.transform.GetChild(i).transform.position.x;
                                position.y=NuclideMap_father.transform.GetChild(i).transform.position.y;
                                position.z=-0.3f;
                                

                                // The first two points are the lower-left and lower-right corners
                                // of the start cell, which traces its bottom edge from left to
                                // right. The Sn start traced the left edge instead.
                                Vector3 newPoint1 = new Vector3();
                                newPoint1.x = position.x - 0.5f*X_step;
                                newPoint1.y = position.y - 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer2.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                newPoint1.x = position.x + 0.5f*X_step;
                                newPoint1.y = position.y - 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer2.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                IS_break = true;
 
                                x=2;
                                break;
                            }
                        }
                    }                    
                    // As in the Sn search, only the first candidate per column is tried, and a
                    // column whose tile is not found moves the search on to the next N.
                    break;
                }
            }
            if(IS_break)
            break;
          }

// ************************************ bolck ************************
          for(int blockcount=0; blockcount<=600 && N<=177;blockcount++)
          {
              // This walk is the Sn walk with Z and N swapped. State 2 runs right along the bottom
              // of the unbound region, state 3 climbs its right side and state 4 runs left along
              // its top. The loop allows 601 passes and stops once N passes 177.
              if(x==2)
              {
                    bool IS_break=false;
                    // If the cell to the right is unbound, the walker steps right and adds that
                    // cell's lower-right corner.
                    if(!IS_break && S3[A,N+1]>0 && S2[A,N+1]<0)
                    {
                        IS_break=true;
                        int NN=N+1, AA=A;


                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer2.positionCount = Point_Index + 1;
                        lineRenderer2.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;
                    }

                    // If the cell to the right is bound, the border turns up. The walker adds the
                    // current cell's upper-right corner and switches to state 3.
                    if(!IS_break && S3[A,N+1]>0 && S2[A,N+1]>0)
                    {
                        IS_break=true;
                        int NN=N, AA=A;


                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer2.positionCount = Point_Index + 1;
                        lineRenderer2.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=3;
                    }
              }

              if(x==3)
              {
                    bool IS_break=false;
                    // If the diagonal (A+1, N+1) is unbound, the walker moves there and adds its
                    // lower-right corner, then returns to running along the bottom.
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]<0)
                    {
                        IS_break=true;
                        int NN=N+1, AA=A+1;

                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer2.positionCount = Point_Index + 1;
                        lineRenderer2.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;

                    }
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]>0)
                    {
                        IS_break=true;
                        // If the diagonal is bound but the cell above is unbound, the walker
                        // climbs one row and adds that cell's upper-right corner.
                        if(S3[A+1,N]>0 && S2[A+1,N]<0)
                        {
                            int NN=N,AA=A+1;

                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer2.positionCount = Point_Index + 1;
                            lineRenderer2.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=3;  
                        }

                        // This test reads A after any climb just above it. If the cell above is
                        // bound, the walker adds the current cell's upper-left corner and switches
                        // to running left.
                        if(S3[A+1,N]>0 && S2[A+1,N]>0)
                        {
                            int NN=N,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer2.positionCount = Point_Index + 1;
                            lineRenderer2.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;
                            

                            A=AA;
                            N=NN;
                            x=4;
                        }

                    }
              }

              if(x==4)
              {
                    bool IS_break=false;
                    
                    // While (A+1, N-1) is bound and the cell to the left is unbound, the walker
                    // steps left along the top edge and adds each cell's upper-left corner.
                    if(!IS_break && S3[A+1,N-1]>0 && S2[A+1,N-1]>0)
                    {
                        IS_break=true;
                        if(S3[A,N-1]>0 && S2[A,N-1]<0)
                        {
                            int NN=N-1,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer2.positionCount = Point_Index + 1;
                            lineRenderer2.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=4;  
                        }
                    }
                    
                    for(int i=2; N+i<300 && IS_break==false; i++)
                    {
                        // Otherwise it scans upward in column N for the next unbound cell, adds
                        // that cell's lower-left and lower-right corners and returns to running
                        // right.
                        if(S3[A+i,N]>0 && S2[A+i,N]<0)
                        {
                            IS_break=true;
                            int NN=N,AA=A+i;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer2.positionCount = Point_Index + 1;
                            lineRenderer2.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer2.positionCount = Point_Index + 1;
                            lineRenderer2.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=2;

                            break;
                        }

                    }   
 
              }
        }
//************************* S2p **************************
          S2 = new double[300,300];

          // S2 now holds the two-proton difference against Z-2 with twice the I2 term. The j ≥ 2
          // test keeps j-2 in range because j starts at 1. Example: file values 1.0 at (8, 10) and
          // 3.0 at (10, 10) give S2[10,10] = 1000*(1.0 - 3.0) + 2*Mass.
          for(int k=1; k<300; k++)
          {
              for(int j=1; j<300; j++)
              {
                    if(j>=2 && S3[j,k]>0.1*u_keV && S3[j-2,k]>0)
                    {
                        S2[j,k] = S3[j-2,k]+I2*2-S3[j,k];
                    }
                    if(S3[j,k]<0.1*u_keV)
                    {
                        S2[j,k] = -1;
                    }

              }

          }


          // The S2p line uses the S2p_Dripline material at width 0.3, matching the S2n line.
          GameObject lineRendererObject3 = new GameObject();
          lineRendererObject3.transform.SetParent(NuclideMap_father.transform);
          lineRendererObject3.name = "S2p Dripline (ETFSI_2)";
          LineRenderer lineRenderer3 = lineRendererObject3.AddComponent<LineRenderer>();

          lineRenderer3.useWorldSpace = false;

          lineRenderer3.startWidth = 0.3f; 
          lineRenderer3.endWidth = 0.3f; 
          lineRenderer3.alignment = LineAlignment.TransformZ;
          lineRenderer3.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
          lineRenderer3.receiveShadows = false;
          lineRenderer3.allowOcclusionWhenDynamic = false;
          lineRenderer3.material = S2p_Dripline; 

          // As for Sp, only the point index is reset before the search.
          Point_Index=0;

          // The search order is the same as for Sp, but Z starts at 12 rather than 9.
          for(int k=0; k<30; k++)
          {
            bool IS_break = false;
            for(int j=12; j<30; j++)
            {
                if(S3[j,k]>0.1*u_keV && S2[j,k]<0)
                {
                    A=j;
                    N=k;
                
                    for ( int i = 0; i < NuclideMap_father.transform.childCount; i++)
                    {
                        if(NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>()!=null)
                        {
                            int m1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
                            int z1 = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
                        
                            if(m1-z1==k && z1==j)
                            {
                                y=j;
                                z=k;
                                position.x=NuclideMap_father.transform.GetChild(i).transform.position.x;
                                position.y=NuclideMap_father.transform.GetChild(i).transform.position.y;
                                // This line sits at depth -0.31, like the S2n line.
                                position.z=-0.31f;
                                

                                Vector3 newPoint1 = new Vector3();
                                newPoint1.x = position.x - 0.5f*X_step;
                                newPoint1.y = position.y - 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer3.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                newPoint1.x = position.x + 0.5f*X_step;
                                newPoint1.y = position.y - 0.5f*Y_step;
                                newPoint1.z = position.z;
                                lineRenderer3.SetPosition(Point_Index, newPoint1);
                                Point_Index+=1;

                                IS_break = true;
 
                                x=2;
                                break;
                            }
                        }
                    }                    
                    break;
                }
            }
            if(IS_break)
            break;
          }

// ************************************ bolck ************************
          for(int blockcount=0; blockcount<=600 && N<=177;blockcount++)
          {
              // This walk follows the same transposed steps as the Sp walk over the S2p values,
              // with the same 601-pass and N ≤ 177 limits.
              if(x==2)
              {
                    bool IS_break=false;
                    if(!IS_break && S3[A,N+1]>0 && S2[A,N+1]<0)
                    {
                        IS_break=true;
                        int NN=N+1, AA=A;


                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer3.positionCount = Point_Index + 1;
                        lineRenderer3.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;
                    }

                    // A bound cell to the right turns the line upward at the current cell's
                    // upper-right corner.
                    if(!IS_break && S3[A,N+1]>0 && S2[A,N+1]>0)
                    {
                        IS_break=true;
                        int NN=N, AA=A;


                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer3.positionCount = Point_Index + 1;
                        lineRenderer3.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=3;
                    }
              }

              if(x==3)
              {
                    bool IS_break=false;
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]<0)
                    {
                        IS_break=true;
                        int NN=N+1, AA=A+1;

                        Vector3 newPoint1 = new Vector3();
                        newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                        newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                        newPoint1.z = position.z;

                        lineRenderer3.positionCount = Point_Index + 1;
                        lineRenderer3.SetPosition(Point_Index, newPoint1);
                        Point_Index+=1;

                        A=AA;
                        N=NN;
                        x=2;

                    }
                    // When the diagonal is bound, the walker either climbs one row or, if the cell
                    // above is bound as well, turns left at the upper-left corner. The second test
                    // reads A after any climb.
                    if(!IS_break && S3[A+1,N+1]>0 && S2[A+1,N+1]>0)
                    {
                        IS_break=true;
                        if(S3[A+1,N]>0 && S2[A+1,N]<0)
                        {
                            int NN=N,AA=A+1;

                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer3.positionCount = Point_Index + 1;
                            lineRenderer3.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=3;  
                        }

                        if(S3[A+1,N]>0 && S2[A+1,N]>0)
                        {
                            int NN=N,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;


                            lineRenderer3.positionCount = Point_Index + 1;
                            lineRenderer3.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;
                            

                            A=AA;
                            N=NN;
                            x=4;
                        }

                    }
              }

              if(x==4)
              {
                    bool IS_break=false;
                    
                    // The walker keeps stepping left along the top edge while the diagonal
                    // below-left stays bound.
                    if(!IS_break && S3[A+1,N-1]>0 && S2[A+1,N-1]>0)
                    {
                        IS_break=true;
                        if(S3[A,N-1]>0 && S2[A,N-1]<0)
                        {
                            int NN=N-1,AA=A;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step+0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer3.positionCount = Point_Index + 1;
                            lineRenderer3.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=4;  
                        }
                    }
                    
                    for(int i=2; N+i<300 && IS_break==false; i++)
                    {
                        // The walker jumps up column N to the next unbound cell and restarts
                        // running right from that cell's bottom edge.
                        if(S3[A+i,N]>0 && S2[A+i,N]<0)
                        {
                            int NN=N,AA=A+i;


                            Vector3 newPoint1 = new Vector3();
                            newPoint1.x = position.x + (NN-z)*X_step-0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = position.z;

                            lineRenderer3.positionCount = Point_Index + 1;
                            lineRenderer3.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            newPoint1.x = position.x + (NN-z)*X_step+0.5f*X_step;
                            newPoint1.y = position.y + (AA-y)*Y_step-0.5f*Y_step;
                            newPoint1.z = -0.3f;

                            lineRenderer3.positionCount = Point_Index + 1;
                            lineRenderer3.SetPosition(Point_Index, newPoint1);
                            Point_Index+=1;

                            A=AA;
                            N=NN;
                            x=2;

                            break;
                        }

                    }   
 
              }
        }
          // All four lines are built inactive. Nothing in this method turns them on.
          lineRendererObject.SetActive(false);
          lineRendererObject1.SetActive(false);
          lineRendererObject2.SetActive(false);
          lineRendererObject3.SetActive(false);
    }
}
