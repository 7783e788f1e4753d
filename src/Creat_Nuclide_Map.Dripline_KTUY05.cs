/*
 * Builds four drip-line overlays for the nuclide chart from the KTUY05 text table. Each table line
 * gives two integer indices and a value, which become a mass-like grid. One-neutron, two-neutron,
 * one-proton and two-proton separation energies are then found by differencing neighbouring grid
 * cells with the AME neutron or proton mass. For each energy, the code finds a start cell near the
 * light end of the chart and takes its position from the chart child that carries the matching
 * Show_Name. A small state machine then walks the border of the region with no positive energy,
 * adding cell corners to a LineRenderer. All four line objects are parented to NuclideMap_father
 * and are left inactive at the end.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Networking;
using TMPro;
using System;

public partial class Creat_Nuclide_Map : MonoBehaviour {

/// <summary>
/// Must run after the chart's Show_Name children exist under NuclideMap_father, because every start
/// point takes its position from one of them. Each call creates four new child objects, so calling
/// it twice leaves two sets of lines.
/// </summary>
public void Dripline_KTUY05()
{

// The grid is indexed by the table's first field, then its second. The drawing code later matches
// the first index against Show_Name.Z and the second against A−Z. Later tests use > 0.1*u_keV to
// mean real data and > 0 to mean any filled cell.
double[,] KTUY_averages_microKeV = new double[300,300];
  
  // Every cell with j ≥ 1 starts at the marker value 1, while column 0 stays 0. So a j−1 or j−2
  // lookup that reaches column 0 reads 0 and fails the > 0 test.
  for (int i = 0; i < 300; ++i) {
    for (int j = 1; j < 300; ++j){
      KTUY_averages_microKeV[i,j] = 1;
    }
  }
  // Each mass is the AME mass string plus u_keV, matching the A·u_keV term added to every grid
  // entry. In M[i,j−1] + m_n − M[i,j], the u_keV terms are (A−1) + 1 − A = 0 and cancel, leaving
  // only the stored values and the AME mass.
  double m_n = double.Parse(AME_Data[n_AMELocation].Mass)+u_keV;
  double m_p = double.Parse(AME_Data[p_AMELocation].Mass)+u_keV;
  // Splits on '\n' only. A trailing '\r' is not a digit, '-' or '.', so it just ends the value
  // field. An empty line has length 0 and fails the cursor check below, so it is skipped.
  string[] lines = KTUY05.text.Split( "\n"[0]);  
  
  foreach( string line in lines) { // Start KTUY05 Average Loop -------------------------------------------------------------    
    // Each line is read left to right with the cursor 'value'. The line holds two integer fields
    // and then a numeric field, and each field must begin exactly at the cursor.
    char[] charArray = line.ToCharArray();
    char[] tempS = new char[5];
    int value=0;
    
    //Read element's N value
    if(value<charArray.Length)
    { 
      int length = 0;    
      value=0;    
      tempS = new char[3];
      length = 0;
      // Reads at most four characters from column 0. Digits are copied into tempS, which has three
      // slots; unused slots stay '\0'. '-' and '.' are passed over without being copied or
      // counted. Any other character ends the field and adds 1 to length, so the cursor also skips
      // that delimiter. Example: for '12 8 -5.123', the scan copies '1' and '2' and stops at the
      // space with length 3.
      for(int i=value;i<value+4&&i<charArray.Length;++i)
      {
        if('0'<=charArray[i]&&charArray[i]<='9')
        {
          tempS[length]=charArray[i];
          ++length;
        }    
        if(charArray[i]!='0'&&
           charArray[i]!='1'&&
           charArray[i]!='2'&&
           charArray[i]!='3'&&
           charArray[i]!='4'&&
           charArray[i]!='5'&&
           charArray[i]!='6'&&
           charArray[i]!='7'&&
           charArray[i]!='8'&&
           charArray[i]!='9'&&
           charArray[i]!='-'&&
           charArray[i]!='.')
        {  
          ++length;
          break;
        }
      }    
      int Neutron=-1;
      // length counts the digits plus the delimiter. So length > 1 needs at least one digit
      // followed by a delimiter, or two digits in a row. A line that begins with a space or a
      // letter gives length 1, Neutron stays −1, and the whole line is ignored.
      if(length>1)
      {      
        Neutron=int.Parse(new string(tempS));      
      }    
      // A first field of zero or less skips the line, so row 0 of the grid is never filled from
      // the table.
      if(Neutron>0)
      {
        // Moves the cursor past the first field and its delimiter; in the example, from 0 to 3.
        value+=length;   
        
        //Read element's Z value
        tempS = new char[3];
        length = 0;
        // Uses the same four-character scan for the second field. In the example it copies '8',
        // stops at the space at index 4 with length 2, and the cursor then moves to 5. Unlike the
        // first field, this one is parsed without a length test.
        for(int i=value;i<value+4&&i<charArray.Length;++i)
        {
          if('0'<=charArray[i]&&charArray[i]<='9')
          {
            tempS[length]=charArray[i];
            ++length;
          }    
          if(charArray[i]!='0'&&
             charArray[i]!='1'&&
             charArray[i]!='2'&&
             charArray[i]!='3'&&
             charArray[i]!='4'&&
             charArray[i]!='5'&&
             charArray[i]!='6'&&
             charArray[i]!='7'&&
             charArray[i]!='8'&&
             charArray[i]!='9'&&
             charArray[i]!='-'&&
             charArray[i]!='.')
          {  
            ++length;
            break;
          }
        }      
        int Proton=int.Parse(new string(tempS));
        value+=length;
        
        
        //Read separation energy
        tempS = new char[8];
        length = 0;
        // Reads up to seven characters of the value, this time copying digits, '-' and '.' alike.
        // It stops at the first other character without moving the cursor. In the example, indices
        // 5 to 10 give '-5.123'. Anything after this field on the line is ignored.
        for(int i=value;i<value+7&&i<charArray.Length;++i)
        {
          if(charArray[i]=='0'||
             charArray[i]=='1'||
             charArray[i]=='2'||
             charArray[i]=='3'||
             charArray[i]=='4'||
             charArray[i]=='5'||
             charArray[i]=='6'||
             charArray[i]=='7'||
             charArray[i]=='8'||
             charArray[i]=='9'||
             charArray[i]=='-'||
             charArray[i]=='.')
          {
            tempS[length]=charArray[i];
            ++length;
          }    
          if(charArray[i]!='0'&&
             charArray[i]!='1'&&
             charArray[i]!='2'&&
             charArray[i]!='3'&&
             charArray[i]!='4'&&
             charArray[i]!='5'&&
             charArray[i]!='6'&&
             charArray[i]!='7'&&
             charArray[i]!='8'&&
             charArray[i]!='9'&&
             charArray[i]!='-'&&
             charArray[i]!='.')
          {  
            break;
          }
        }    
        double separation=double.Parse(new string(tempS));
        
        // Stores value*1000 + u_keV*(first+second), the same form as m_n and m_p, so that the
        // neighbour differences below cancel the u_keV terms. A later line with the same two
        // indices overwrites the earlier one.
        KTUY_averages_microKeV[Neutron,Proton] =  separation*1000 + u_keV*(Neutron+Proton);
      }
    };
  }; // End KTUY05 Average loop -------------------------------------------------------------    



//Draw graphics: SnDripline
  {
    
    // Computes the neutron-direction difference along the second index: S = M[i,j−1] + m_n −
    // M[i,j], when cell j holds data and cell j−1 is above 0. Cells below 0.1*u_keV get −1, and so
    // does the marker 1 whenever u_keV exceeds 10. This puts missing nuclei in the negative region
    // the contour encloses. A cell that matches neither test stays 0.
    double[,] S_n = new double[300,300];    
    for (int i = 0; i < 300; ++i) {
      for (int j = 1; j < 300; ++j){
        if(KTUY_averages_microKeV[i,j]>0.1*u_keV && KTUY_averages_microKeV[i,j-1]>0 )
        {
          S_n[i,j] =KTUY_averages_microKeV[i,j-1] +m_n - KTUY_averages_microKeV[i,j];
        }                 
        if(KTUY_averages_microKeV[i,j]<0.1*u_keV)
        {    
          S_n[i,j] = -1;
        }
      }
    }
    
    // Container that owns the Sn LineRenderer. SetParent keeps the new object's world transform,
    // so at creation its local space equals world space, and local vertex positions line up with
    // the world position Pos.
    GameObject father = new GameObject();  
    father.transform.SetParent(NuclideMap_father.transform);
    father.name="Sn Dripline (KTUY05)";
    
    LineRenderer lineRenderer = father.AddComponent<LineRenderer>();
    lineRenderer.useWorldSpace=false;
    lineRenderer.startWidth = 0.25f;
    lineRenderer.endWidth = 0.25f;
    // TransformZ makes the line face along this object's Z axis, so it lies flat in the chart
    // plane instead of turning toward the camera.
    lineRenderer.alignment = LineAlignment.TransformZ;
    lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
    lineRenderer.receiveShadows = false;      
    lineRenderer.allowOcclusionWhenDynamic = false;
    lineRenderer.material = Sn_Dripline;    
    
    // count is the next vertex index for the Sn line. It is reset later for Sp and S2p, while S2n
    // uses S2n_s.
    int count = 0;
    // Values 2, 3 and 4 choose which neighbours the walk tests next. 0 means no start was found,
    // and then no branch of the walk runs.
    int state = 0;
    // StartX/StartY hold the current cell as (first index, second index). StartZero_X/StartZero_Y
    // hold the start cell, which together with Pos is the origin for turning indices into
    // positions.
    int StartX=0,StartY=0,StartZero_X=0,StartZero_Y=0,n=0,p=0;
    Vector3 Pos = new Vector3(0f,0f,0f);
    
    
    //Find Start Point
    for(int x=2;x<30;++x)
    {
      // Scans the first index from 2 to 29 and, inside that, the second index from 5 to 29,
      // looking for the first data cell with negative S. The inner loop stops at that cell whether
      // or not a chart child matches it. Only a match sets found and ends the outer loop;
      // otherwise the scan goes on with the next x, and state stays 0 if nothing ever matches.
      bool found=false;    
      for(int y=5;y<30;++y)
      {
        if(KTUY_averages_microKeV[x,y]>0.1*u_keV && S_n[x,y] <0 )
        {
          StartX=x;
          StartY=y;        
          // Looks for the chart cell whose Show_Name has Z equal to x and A−Z equal to y. Its
          // world position becomes Pos, the anchor for every later vertex of this line.
          for(int k=0;k<NuclideMap_father.transform.childCount ;++k)
          {
            if(NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)
            {
              int NC_A=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
              int NC_Z=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
              if(NC_A-NC_Z == y && NC_Z == x)
              {           
                StartZero_X=x;
                StartZero_Y=y;
                Pos.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                Pos.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                // A depth of −0.3 puts the Sn line slightly in front of the chart plane; S2n and
                // S2p use −0.31, so they sit at a slightly different depth.
                Pos.z=-0.3f;
                
                Vector3 POS;            
                // The first two vertices are the left edge of the start cell: lower-left, then
                // upper-left. With Pos = (10, 20) and X_step = Y_step = 1, they are (9.5, 19.5)
                // and (9.5, 20.5). positionCount is not raised here, because a new LineRenderer
                // already has two positions.
                POS.x=Pos.x-0.5f*X_step;
                POS.y=Pos.y-0.5f*Y_step;
                POS.z=Pos.z;
                lineRenderer.SetPosition(count, POS);
                ++count;
                
                POS.x=Pos.x-0.5f*X_step;
                POS.y=Pos.y+0.5f*Y_step;
                POS.z=Pos.z;
                lineRenderer.SetPosition(count, POS);
                ++count;          
                
                found = true;
                // Starting in state 2 means the walk first tries to move up along the first index.
                state = 2;     
                break;
              }
            }
          }
          break;
        }
      }
      if(found)
      {
        break;    
      }
    }
    
    //Draw Sn < 0 contour
    int Counter=0;   
    // This is the boundary walk. States 2, 3 and 4 are separate if-blocks in sequence, so one pass
    // can move through several states. Counter limits the walk to 2001 passes, and the StartX ≤
    // 118 test ends it once the first index passes 118. A cell counts as negative when its grid
    // value is > 0 (data or marker) and S < 0. It counts as positive when S > 0. A cell with S = 0
    // matches neither, so the walk can stay put until Counter runs out.
    while(Counter <= 2000 && StartX <=118)
    {    
      /////////////////////////////////////
      ///I-II///
      if(state==2)
      {
        // State 2 checks the cell one step up in the first index. If that cell is negative, the
        // walk moves up and adds the new cell's upper-left corner. If it is positive, the walk
        // stays, adds the current cell's upper-right corner and switches to state 3. Continuing
        // the example, a negative cell at (3, 5) adds (9.5, 21.5).
        bool ToNextStatus=false;
        //Left_(I):C1
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] <0)
        {
          ToNextStatus=true;      
          n=StartY;
          p=(StartX+1);
          Vector3 POS;      
          // Vertex position is Pos plus (second index − StartZero_Y)·X_step across and (first
          // index − StartZero_X)·Y_step up, shifted by half a step to reach a cell corner.
          POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
          POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
          POS.z=-0.3f;
          // positionCount is raised by one before each SetPosition, so the index written is always
          // in range.
          lineRenderer.positionCount = count+1;
          lineRenderer.SetPosition(count, POS);
          ++count;        
          StartX=p;
          StartY=n;      
          state=2;
        }
        //Left-Up(II):C2
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] >0)
        {
          ToNextStatus=true;      
          n=StartY;
          // The walk stays on the current cell: the cell above is positive, so the border turns
          // right along this cell's top edge.
          p=StartX;
          Vector3 POS;      
          POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
          POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
          POS.z=-0.3f;      
          lineRenderer.positionCount = count+1;
          lineRenderer.SetPosition(count, POS);      
          ++count;
          StartX=p;
          StartY=n;      
          state=3;
        }
      }
      ///III///
      if(state==3 )
      {
        //Left-Right-Left(III-I):C3
        bool ToNextStatus=false;  
        // State 3 checks the diagonal cell, one up and one right. If it is negative, the walk
        // moves there, adds its upper-left corner and returns to state 2. If it is positive, the
        // right neighbour decides the next step.
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] <0)
        {
          ToNextStatus=true;      
          n=StartY+1;
          p=StartX+1;
          Vector3 POS;      
          POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
          POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
          POS.z=-0.3f;
          lineRenderer.positionCount = count+1;
          lineRenderer.SetPosition(count, POS);
          ++count;        
          StartX=p;
          StartY=n;      
          state=2;
        }
        //Left-Right-Up(III-II):C4
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] >0)
        {
          // If the right neighbour is negative, the walk moves right, adds that cell's upper-right
          // corner and stays in state 3. If it is positive, the walk adds the current cell's
          // lower-right corner and switches to state 4 to go down.
          ToNextStatus=true;
          //Left-Right_(II):C5
          if(KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] <0)
          {
            n=StartY+1;
            p=StartX;
            Vector3 POS;      
            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
            POS.z=-0.3f;
            lineRenderer.positionCount = count+1;
            lineRenderer.SetPosition(count, POS);      
            ++count;
            StartX=p;
            StartY=n;      
            state=3;      
          }        
          // The branch above may already have moved StartY. In that case this test looks at the
          // cell two columns right of where state 3 began.
          if(KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] >0)
          {        
            n=StartY;
            p=StartX;
            Vector3 POS;            
            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
            POS.z=-0.3f;      
            lineRenderer.positionCount = count+1;
            lineRenderer.SetPosition(count, POS);      
            ++count;
            StartX=p;
            StartY=n;      
            state=4;
          }
        }
      }
      ///IV///
      if(state==4 )
      {
        // State 4 checks the cell down-right. If it is positive and the cell below is negative,
        // the walk moves down and adds the new cell's lower-right corner. A positive down-right
        // cell always blocks the rightward scan, even when the cell below is not negative.
        bool ToNextStatus=false;      
        //Left-Right-Up-Left(IV-I):C6
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX-1,StartY+1]>0 && S_n[StartX-1,StartY+1] >0)
        {
          ToNextStatus=true;  
          if(KTUY_averages_microKeV[StartX-1,StartY]>0 && S_n[StartX-1,StartY] <0)
          {
            n=StartY;
            p=StartX-1;
            Vector3 POS;      
            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
            POS.z=-0.3f;
            lineRenderer.positionCount = count+1;
            lineRenderer.SetPosition(count, POS);
            ++count;        
            StartX=p;
            StartY=n;      
            state=4;
          }      
        }
        
        //Right
        for(int delta =2;StartY+delta<300 && !ToNextStatus;++delta)
        {
          if(
            KTUY_averages_microKeV[StartX,StartY+delta]>0 && S_n[StartX,StartY+delta] <0)
          {
            ToNextStatus=true;      
            n=StartY+delta;
            p=StartX;
            
            Vector3 POS;      
            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
            POS.z=-0.3f;
            lineRenderer.positionCount = count+1;
            lineRenderer.SetPosition(count, POS);
            ++count;        
            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
            POS.z=-0.3f;
            lineRenderer.positionCount = count+1;
            lineRenderer.SetPosition(count, POS);
            ++count;        
            StartX=p;
            StartY=n;
            state=2;  
            break;
          }
        }
      }    
      // Counter rises on every pass, including passes where no branch matched.
      ++Counter;
    }// End Counter<=2000
    
    
//Draw graphics: S2nDripline    
    
    
    int S2n_s = 0;
    // The S2n line repeats the Sn start search and walk, with its own vertex counter S2n_s, a
    // wider line and a depth of −0.31.
    GameObject father_S2n = new GameObject();  
    father_S2n.transform.SetParent(NuclideMap_father.transform);
    father_S2n.name="S2n Dripline (KTUY05)";
    
    lineRenderer = father_S2n.AddComponent<LineRenderer>();
    lineRenderer.useWorldSpace=false;
    lineRenderer.startWidth = 0.3f;
    lineRenderer.endWidth = 0.3f;
    lineRenderer.alignment = LineAlignment.TransformZ;
    lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
    lineRenderer.receiveShadows = false;      
    lineRenderer.allowOcclusionWhenDynamic = false;
    lineRenderer.material = S2n_Dripline;
    
    // The walk variables are reset so the S2n search does not carry over the Sn walk's last cell
    // or state.
    state=0;
    StartY=0;
    StartX=0;
    StartZero_X=0;
    StartZero_Y=0;
    n=0;
    p=0;
    Pos = new Vector3(0f,0f,0f);
    // S_n is reused to hold S2n = M[i,j−2] + 2·m_n − M[i,j], with j starting at 2 so that j−2
    // stays in range. The same −1 rule applies to missing cells.
    S_n = new double[300,300];    
    for (int i = 0; i < 300; ++i) {
      for (int j = 2; j < 300; ++j){
        if(KTUY_averages_microKeV[i,j]>0.1*u_keV && KTUY_averages_microKeV[i,j-2]>0 )
        {
          S_n[i,j] =KTUY_averages_microKeV[i,j-2] +2*m_n - KTUY_averages_microKeV[i,j];  //Actually S_2n
        }                 
        if(KTUY_averages_microKeV[i,j]<0.1*u_keV)
        {    
          S_n[i,j] = -1;  //Actually S_2n
        }
      }
    }
    
    //Find Start Point
    for(int x=0;x<30;++x)
    {
      // Same scan as for Sn, except that the first index starts at 0 instead of 2.
      bool found=false;    
      for(int y=5;y<30;++y)
      {
        if(KTUY_averages_microKeV[x,y]>0.1*u_keV && S_n[x,y] <0 )
        {
          StartX=x;
          StartY=y;        
          for(int k=0;k<NuclideMap_father.transform.childCount ;++k)
          {
            if(NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)
            {
              int NC_A=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
              int NC_Z=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
              if(NC_A-NC_Z == y && NC_Z == x)
              {           
                StartZero_X=x;
                StartZero_Y=y;
                Pos.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                Pos.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                Pos.z=-0.31f;  //2n
                
                Vector3 POS;            
                POS.x=Pos.x-0.5f*X_step;
                POS.y=Pos.y-0.5f*Y_step;
                POS.z=Pos.z;
                lineRenderer.SetPosition(S2n_s, POS);
                ++S2n_s;
                
                POS.x=Pos.x-0.5f*X_step;
                POS.y=Pos.y+0.5f*Y_step;
                POS.z=Pos.z;
                lineRenderer.SetPosition(S2n_s, POS);
                ++S2n_s;          
                
                found = true;
                state = 2;     
                break;
              }
            }
          }
          break;
        }
      }
      if(found)
      {
        break;    
      }
    }
    
    //Draw S2n < 0 contour
    Counter=0;   
    // Same state machine as the Sn walk. Every vertex uses Pos.z, so the S2n line stays at −0.31.
    while(Counter <= 2000 && StartX <=118)
    {    
      /////////////////////////////////////
      ///I-II///
      if(state==2)
      {
        bool ToNextStatus=false;
        //Left_(I):C1
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] <0)
        {
          ToNextStatus=true;      
          n=StartY;
          p=(StartX+1);
          Vector3 POS;      
          POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
          POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
          POS.z=Pos.z;
          lineRenderer.positionCount = S2n_s+1;
          lineRenderer.SetPosition(S2n_s, POS);
          ++S2n_s;        
          StartX=p;
          StartY=n;      
          state=2;
        }
        //Left-Up(II):C2
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] >0)
        {
          ToNextStatus=true;      
          n=StartY;
          p=StartX;
          Vector3 POS;      
          POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
          POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
          POS.z=Pos.z;      
          lineRenderer.positionCount = S2n_s+1;
          lineRenderer.SetPosition(S2n_s, POS);      
          ++S2n_s;
          StartX=p;
          StartY=n;      
          state=3;
        }
      }
      ///III///
      if(state==3 )
      {
        //Left-Right-Left(III-I):C3
        bool ToNextStatus=false;  
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] <0)
        {
          ToNextStatus=true;      
          n=StartY+1;
          p=StartX+1;
          Vector3 POS;      
          POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
          POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
          POS.z=Pos.z;
          lineRenderer.positionCount = S2n_s+1;
          lineRenderer.SetPosition(S2n_s, POS);
          ++S2n_s;        
          StartX=p;
          StartY=n;      
          state=2;
        }
        //Left-Right-Up(III-II):C4
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] >0)
        {
          ToNextStatus=true;
          //Left-Right_(II):C5
          if(KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] <0)
          {
            n=StartY+1;
            p=StartX;
            Vector3 POS;      
            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
            POS.z=Pos.z;
            lineRenderer.positionCount = S2n_s+1;
            lineRenderer.SetPosition(S2n_s, POS);      
            ++S2n_s;
            StartX=p;
            StartY=n;      
            state=3;      
          }        
          if(KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] >0)
          {        
            n=StartY;
            p=StartX;
            Vector3 POS;            
            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
            POS.z=Pos.z;      
            lineRenderer.positionCount = S2n_s+1;
            lineRenderer.SetPosition(S2n_s, POS);      
            ++S2n_s;
            StartX=p;
            StartY=n;      
            state=4;
          }
        }
      }
      ///IV///
      if(state==4 )
      {
        bool ToNextStatus=false;      
        //Left-Right-Up-Left(IV-I):C6
        if(ToNextStatus==false &&
           KTUY_averages_microKeV[StartX-1,StartY+1]>0 && S_n[StartX-1,StartY+1] >0)
        {
          ToNextStatus=true;  
          if(KTUY_averages_microKeV[StartX-1,StartY]>0 && S_n[StartX-1,StartY] <0)
          {
            n=StartY;
            p=StartX-1;
            Vector3 POS;      
            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
            POS.z=Pos.z;
            lineRenderer.positionCount = S2n_s+1;
            lineRenderer.SetPosition(S2n_s, POS);
            ++S2n_s;        
            StartX=p;
            StartY=n;      
            state=4;
          }      
        }
        
        //Right
        for(int delta =2;StartY+delta<300 && !ToNextStatus;++delta)
        {
          if(
            KTUY_averages_microKeV[StartX,StartY+delta]>0 && S_n[StartX,StartY+delta] <0)
          {
            ToNextStatus=true;      
            n=StartY+delta;
            p=StartX;
            
            Vector3 POS;      
            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
            POS.z=Pos.z;
            lineRenderer.positionCount = S2n_s+1;
            lineRenderer.SetPosition(S2n_s, POS);
            ++S2n_s;        
            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
            POS.z=Pos.z;
            lineRenderer.positionCount = S2n_s+1;
            lineRenderer.SetPosition(S2n_s, POS);
            ++S2n_s;        
            StartX=p;
            StartY=n;
            state=2;  
            break;
          }
        }
      }  
      ++Counter;
    }// End Counter<=2000  





//Draw graphics: SpDripline
        count = 0;
        
        //Collect the separation energy for different Z
        S_n = new double[300,300];
        
        // Computes the proton-direction difference along the first index: S = M[j−1,i] + m_p −
        // M[j,i], stored in S_n[j,i]. Missing cells again get −1. Because this difference runs
        // along the chart's vertical direction, the Sp contour is traced with the roles of the two
        // indices swapped.
        for (int i = 1; i < 300; ++i) {
            for (int j = 1; j < 300; ++j){
                if(KTUY_averages_microKeV[j,i]>0.1*u_keV && KTUY_averages_microKeV[j-1,i]>0 )
                {
                    S_n[j,i] = KTUY_averages_microKeV[j-1,i] + m_p - KTUY_averages_microKeV[j,i];
                }                 
                if(KTUY_averages_microKeV[j,i]<0.1*u_keV)
                {    
                    S_n[j,i] = -1;
                }
            }
        }
        
        // Object that owns the Sp line. It is created after the S grid is filled, but otherwise
        // set up like the Sn line.
        GameObject father_Sp = new GameObject();  
        father_Sp.transform.SetParent(NuclideMap_father.transform);
        father_Sp.name="Sp Dripline (KTUY05)";
        
        lineRenderer = father_Sp.AddComponent<LineRenderer>();
        lineRenderer.useWorldSpace=false;
        lineRenderer.startWidth = 0.25f;
        lineRenderer.endWidth = 0.25f;
        lineRenderer.alignment = LineAlignment.TransformZ;
        lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        lineRenderer.receiveShadows = false;      
        lineRenderer.allowOcclusionWhenDynamic = false;
        lineRenderer.material = Sp_Dripline;    
            
                
            //Find Start Point for Sp Find
            for(int y=2;y<30;++y)
            {
                // The scan order is swapped here: the second index runs from 2 to 29 on the
                // outside and the first index from 4 to 29 inside. So the start is the lowest
                // negative data cell in the leftmost column that has one.
                bool found=false;    
                for(int x=4;x<30;++x)
                {
                    if(KTUY_averages_microKeV[x,y]>0.1*u_keV && S_n[x,y] <0 )  //<0
                    {
                        StartX=x;
                        StartY=y;        
                        for(int k=0;k<NuclideMap_father.transform.childCount ;++k)
                        {
                            if(NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)
                            {
                                int NC_A=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
                                int NC_Z=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
                                if(NC_A-NC_Z == y && NC_Z == x)
                                {           
                                    StartZero_X=x;
                                    StartZero_Y=y;
                                    Pos.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                                    Pos.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                                    Pos.z=-0.3f;
                                    
                                    Vector3 POS;            
                                    POS.x=Pos.x-0.5f*X_step;
                                    POS.y=Pos.y-0.5f*Y_step;
                                    POS.z=Pos.z;
                                    lineRenderer.SetPosition(count, POS);
                                    ++count;
                                    
                                    // The second vertex is the lower-right corner, so the Sp line
                                    // starts along the bottom edge instead of the left edge.
                                    POS.x=Pos.x+0.5f*X_step;
                                    POS.y=Pos.y-0.5f*Y_step;
                                    POS.z=Pos.z;
                                    lineRenderer.SetPosition(count, POS);
                                    ++count;          
                                    
                                    found = true;
                                    state = 2;     
                                    break;
                                }
                            }
                        }
                        break;
                    }
                }
                if(found)
                {
                    break;    
                }
            }
            //Draw
            Counter=0;   
            // The Sp walk mirrors the Sn walk with the two indices exchanged. State 2 moves right
            // along the second index, state 3 checks the diagonal and then the cell above, and
            // state 4 steps left or scans upward. The walk stops after 601 passes or once StartY,
            // the second index, exceeds 177.
            while(Counter <= 600 && StartY <=177)
            {    
                /////////////////////////////////////
                ///I-II///
                if(state==2)
                {
                    // In state 2, a negative right neighbour moves the walk right and adds that
                    // cell's lower-right corner. A positive right neighbour adds the current
                    // cell's upper-right corner and switches to state 3.
                    bool ToNextStatus=false;
                    //Left_(I):C1
                    if(ToNextStatus==false &&
                       KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] <0)
                    {
                        ToNextStatus=true;      
                        n=StartY+1;
                        p=(StartX);
                        Vector3 POS;      
                        POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                        POS.z=-0.3f;
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);
                        ++count;        
                        StartX=p;
                        StartY=n;      
                        state=2;
                    }
                    //Left-Up(II):C2
                    if(ToNextStatus==false &&
                       KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] >0)
                    {
                        ToNextStatus=true;      
                        n=StartY;
                        p=StartX;
                        Vector3 POS;      
                        POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                        POS.z=-0.3f;      
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);      
                        ++count;
                        StartX=p;
                        StartY=n;      
                        state=3;
                    }
                }
                ///III///
                if(state==3 )
                {
                    //Left-Right-Left(III-I):C3
                    bool ToNextStatus=false;  
                    // In state 3, a negative diagonal cell moves the walk there, adds its
                    // lower-right corner and returns to state 2. A positive diagonal cell hands
                    // the decision to the cell above.
                    if(ToNextStatus==false &&
                       KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] <0)
                    {
                        ToNextStatus=true;      
                        n=StartY+1;
                        p=StartX+1;
                        Vector3 POS;      
                        POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                        POS.z=-0.3f;
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);
                        ++count;        
                        StartX=p;
                        StartY=n;      
                        state=2;
                    }
                    //Left-Right-Up(III-II):C4
                    if(ToNextStatus==false &&
                       KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] >0)
                    {
                        // If the cell above is negative, the walk moves up, adds its upper-right
                        // corner and stays in state 3. If it is positive, the walk adds the
                        // current cell's upper-left corner and switches to state 4.
                        ToNextStatus=true;
                        //Left-Right_(II):C5
                        if(KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] <0)
                        {
                            n=StartY;
                            p=StartX+1;
                            Vector3 POS;      
                            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                            POS.z=-0.3f;
                            lineRenderer.positionCount = count+1;
                            lineRenderer.SetPosition(count, POS);      
                            ++count;
                            StartX=p;
                            StartY=n;      
                            state=3;      
                        }        
                        // The branch above may already have moved StartX. In that case this test
                        // looks one more row up.
                        if(KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] >0)
                        {        
                            n=StartY;
                            p=StartX;
                            Vector3 POS;            
                            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
                            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                            POS.z=-0.3f;      
                            lineRenderer.positionCount = count+1;
                            lineRenderer.SetPosition(count, POS);      
                            ++count;
                            StartX=p;
                            StartY=n;      
                            state=4;
                        }
                    }
                }
                ///IV///
                if(state==4 )
                {
                    // State 4 checks the cell up-left. If it is positive and the left neighbour is
                    // negative, the walk steps left and adds that cell's upper-left corner. A
                    // positive up-left cell always skips the upward scan.
                    bool ToNextStatus=false;      
                    //Left-Right-Up-Left(IV-I):C6
                    if(ToNextStatus==false &&
                       KTUY_averages_microKeV[StartX+1,StartY-1]>0 && S_n[StartX+1,StartY-1] >0)
                    {
                        ToNextStatus=true;  
                        if(KTUY_averages_microKeV[StartX,StartY-1]>0 && S_n[StartX,StartY-1] <0)
                        {
                            n=StartY-1;
                            p=StartX;
                            Vector3 POS;      
                            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
                            POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                            POS.z=-0.3f;
                            lineRenderer.positionCount = count+1;
                            lineRenderer.SetPosition(count, POS);
                            ++count;        
                            StartX=p;
                            StartY=n;      
                            state=4;
                        }      
                    }
                    
                    //Right
                    for(int delta =2;StartY+delta<300 && !ToNextStatus;++delta)
                    {
                        // Otherwise the walk scans upward, starting two rows above, for the first
                        // negative cell in the same column. It jumps there, adds that cell's
                        // lower-left and lower-right corners and returns to state 2.
                        if(
                           KTUY_averages_microKeV[StartX+delta,StartY]>0 && S_n[StartX+delta,StartY] <0)
                        {
                            ToNextStatus=true;      
                            n=StartY;
                            p=StartX+delta;
                            
                            Vector3 POS;      
                            POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
                            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                            POS.z=-0.3f;
                            lineRenderer.positionCount = count+1;
                            lineRenderer.SetPosition(count, POS);
                            ++count;        
                            POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                            POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                            POS.z=-0.3f;
                            lineRenderer.positionCount = count+1;
                            lineRenderer.SetPosition(count, POS);
                            ++count;        
                            StartX=p;
                            StartY=n;
                            state=2;  
                            break;
                        }
                    }
                }    
                ++Counter;
            }// End Counter<=600
        



//Draw graphics: S2pDripline        

        count = 0;
        // The S2p line is wider and sits at depth −0.31, but is otherwise set up and traced like
        // the Sp line.
        GameObject father_S2p = new GameObject();  
        father_S2p.transform.SetParent(NuclideMap_father.transform);
        father_S2p.name="S2p Dripline (KTUY05)";
        
        lineRenderer = father_S2p.AddComponent<LineRenderer>();
        lineRenderer.useWorldSpace=false;
        lineRenderer.startWidth = 0.3f;
        lineRenderer.endWidth = 0.3f;
        lineRenderer.alignment = LineAlignment.TransformZ;
        lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
        lineRenderer.receiveShadows = false;      
        lineRenderer.allowOcclusionWhenDynamic = false;
        lineRenderer.material = S2p_Dripline;    
        
        //Collect the separation energy for different Z
        S_n = new double[300,300];
        
        // S2p = M[j−2,i] + 2·m_p − M[j,i]. The j ≥ 2 test keeps j−2 in range while the loop still
        // starts at 1. So row 1 only gets the −1 rule for missing cells and otherwise stays 0.
        for (int i = 1; i < 300; ++i) {
            for (int j = 1; j < 300; ++j){
                if(j>=2 && KTUY_averages_microKeV[j,i]>0.1*u_keV && KTUY_averages_microKeV[j-2,i]>0 )
                {
                    S_n[j,i] = KTUY_averages_microKeV[j-2,i] + 2*m_p - KTUY_averages_microKeV[j,i];   //Actually S_2p
                }                 
                if(KTUY_averages_microKeV[j,i]<0.1*u_keV)
                {    
                    S_n[j,i] = -1;
                }
            }
        }
        
        //Find Start Point for S2p Find
        for(int y=0;y<30;++y)
        {
            // Start scan: the second index runs from 0 to 29 on the outside and the first index
            // from 5 to 29 inside. The line starts with the bottom edge of the start cell, as for
            // Sp.
            bool found=false;    
            for(int x=5;x<30;++x)
            {
                if(KTUY_averages_microKeV[x,y]>0.1*u_keV && S_n[x,y] <0 )
                {
                    StartX=x;
                    StartY=y;        
                    for(int k=0;k<NuclideMap_father.transform.childCount ;++k)
                    {
                        if(NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>() != null)
                        {
                            int NC_A=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().A;
                            int NC_Z=NuclideMap_father.transform.GetChild(k).GetComponent<Show_Name>().Z;
                            if(NC_A-NC_Z == y && NC_Z == x)
                            {           
                                StartZero_X=x;
                                StartZero_Y=y;
                                Pos.x=NuclideMap_father.transform.GetChild(k).transform.position.x;
                                Pos.y=NuclideMap_father.transform.GetChild(k).transform.position.y;
                                Pos.z=-0.31f;  //2p
                                
                                Vector3 POS;            
                                POS.x=Pos.x-0.5f*X_step;
                                POS.y=Pos.y-0.5f*Y_step;
                                POS.z=Pos.z;
                                lineRenderer.SetPosition(count, POS);
                                ++count;
                                
                                POS.x=Pos.x+0.5f*X_step;
                                POS.y=Pos.y-0.5f*Y_step;
                                POS.z=Pos.z;
                                lineRenderer.SetPosition(count, POS);
                                ++count;          
                                found = true;
                                state = 2;     
                                break;
                            }
                        }
                    }
                    break;
                }
            }
            if(found)
            {
                break;    
            }
        }
        
        
        
        //Draw
        Counter=0;   
        // Same walk as for Sp, with vertices placed at the S2p depth held in Pos.z.
        while(Counter <= 600 && StartY <=177)
        {    
            /////////////////////////////////////
            ///I-II///
            if(state==2)
            {
                bool ToNextStatus=false;
                //Left_(I):C1
                if(ToNextStatus==false &&
                   KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] <0)
                {
                    ToNextStatus=true;      
                    n=StartY+1;
                    p=(StartX);
                    Vector3 POS;      
                    POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                    POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                    POS.z=Pos.z;
                    lineRenderer.positionCount = count+1;
                    lineRenderer.SetPosition(count, POS);
                    ++count;        
                    StartX=p;
                    StartY=n;      
                    state=2;
                }
                //Left-Up(II):C2
                if(ToNextStatus==false &&
                   KTUY_averages_microKeV[StartX,StartY+1]>0 && S_n[StartX,StartY+1] >0)
                {
                    ToNextStatus=true;      
                    n=StartY;
                    p=StartX;
                    Vector3 POS;      
                    POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                    POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                    POS.z=Pos.z;      
                    lineRenderer.positionCount = count+1;
                    lineRenderer.SetPosition(count, POS);      
                    ++count;
                    StartX=p;
                    StartY=n;      
                    state=3;
                }
            }
            ///III///
            if(state==3 )
            {
                //Left-Right-Left(III-I):C3
                bool ToNextStatus=false;  
                if(ToNextStatus==false &&
                   KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] <0)
                {
                    ToNextStatus=true;      
                    n=StartY+1;
                    p=StartX+1;
                    Vector3 POS;      
                    POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                    POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                    POS.z=Pos.z;
                    lineRenderer.positionCount = count+1;
                    lineRenderer.SetPosition(count, POS);
                    ++count;        
                    StartX=p;
                    StartY=n;      
                    state=2;
                }
                //Left-Right-Up(III-II):C4
                if(ToNextStatus==false &&
                   KTUY_averages_microKeV[StartX+1,StartY+1]>0 && S_n[StartX+1,StartY+1] >0)
                {
                    ToNextStatus=true;
                    //Left-Right_(II):C5
                    if(KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] <0)
                    {
                        n=StartY;
                        p=StartX+1;
                        Vector3 POS;      
                        POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                        POS.z=Pos.z;
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);      
                        ++count;
                        StartX=p;
                        StartY=n;      
                        state=3;      
                    }        
                    if(KTUY_averages_microKeV[StartX+1,StartY]>0 && S_n[StartX+1,StartY] >0)
                    {        
                        n=StartY;
                        p=StartX;
                        Vector3 POS;            
                        POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                        POS.z=Pos.z;      
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);      
                        ++count;
                        StartX=p;
                        StartY=n;      
                        state=4;
                    }
                }
            }
            ///IV///
            if(state==4 )
            {
                bool ToNextStatus=false;      
                //Left-Right-Up-Left(IV-I):C6
                if(ToNextStatus==false &&
                   KTUY_averages_microKeV[StartX+1,StartY-1]>0 && S_n[StartX+1,StartY-1] >0)
                {
                    ToNextStatus=true;  
                    if(KTUY_averages_microKeV[StartX,StartY-1]>0 && S_n[StartX,StartY-1] <0)
                    {
                        n=StartY-1;
                        p=StartX;
                        Vector3 POS;      
                        POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step+0.5f*Y_step;
                        POS.z=Pos.z;
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);
                        ++count;        
                        StartX=p;
                        StartY=n;      
                        state=4;
                    }      
                }
                
                //Right
                for(int delta =2;StartY+delta<300 && !ToNextStatus;++delta)
                {
                    if(
                       KTUY_averages_microKeV[StartX+delta,StartY]>0 && S_n[StartX+delta,StartY] <0)
                    {
                        ToNextStatus=true;      
                        n=StartY;
                        p=StartX+delta;
                        
                        Vector3 POS;      
                        POS.x=Pos.x+(n-StartZero_Y)*X_step-0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                        POS.z=Pos.z;
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);
                        ++count;        
                        POS.x=Pos.x+(n-StartZero_Y)*X_step+0.5f*X_step;
                        POS.y=Pos.y+(p-StartZero_X)*Y_step-0.5f*Y_step;
                        POS.z=-0.3f;
                        lineRenderer.positionCount = count+1;
                        lineRenderer.SetPosition(count, POS);
                        ++count;        
                        StartX=p;
                        StartY=n;
                        state=2;  
                        break;
                    }
                }
            }    
            ++Counter;
        }// End Counter<=600
        


//ACTIVE_SETTING
  father.SetActive(false);
  // Together with the Sn line just above, all four lines are left inactive, so none of them is
  // visible when this method returns.
  father_S2n.SetActive(false);
  father_Sp.SetActive(false);
  father_S2p.SetActive(false);  
  }
       



}
}
