/*
 * Colors one nuclide box on a chart, both its sprite and its text labels, using one of nine
 * schemes chosen by User.Show_Mode. Each scheme reads the record in Creat_Nuclide_Map.AME_Data at
 * the index that the Show_Isomer component on the same object holds. Update runs the matching Mode
 * method whenever the mode or the shared refresh counter changes after the map reports it is
 * built. Each Mode method first picks a box color and a legend index from the data. It then grays
 * the box by the parity rule and by the User.Show_Mode_Child filter, and records whether the box
 * is dark. A text step then makes the labels white on dark boxes and black otherwise, and Update
 * keeps calling the method each frame until that text step has run.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System;

/// <summary>
/// Expects to sit on a box that also has a SpriteRenderer and a Show_Isomer component, with
/// children carrying TextMesh labels. Child 1 is the one the Mode methods show or hide, and Mode_7
/// also assumes that children 2 through 7 each carry a TextMesh.
/// </summary>
public class Show_IsomerColor : MonoBehaviour {

    /// <summary>
    /// Show_Mode value last applied by Update. Starting at -1 makes the first check after the map
    /// is built differ for any mode of 0 or more, so the box always gets its first full coloring
    /// then.
    /// </summary>
    public int Mode_Use=-1;
    /// <summary>
    /// Copy of User.Refresh_Show_Mode from the last applied pass, so any change of that shared
    /// counter forces a full recolor even when the mode itself stays the same.
    /// </summary>
    private int Has_Refresh=-1;
    /// <summary>
    /// Object holding the User and Creat_Nuclide_Map components. Update polls its Create_Over flag,
    /// and every Mode method reads the Show_Mode_Child filter array through it.
    /// </summary>
    public GameObject Player_Setting;
    /// <summary>
    /// Set by the box step of Mode_1 to Mode_8 when the chosen color is dark, then read by the text
    /// step to pick white labels and show child 1. It persists between calls, so a text-only rerun,
    /// or a box step whose branches assign nothing, uses the value left by an earlier call. Mode_0
    /// writes it only when a legend is hidden and picks its text color from the data flags instead.
    /// </summary>
    private bool Dark_backGround;
    /// <summary>
    /// Each Mode method sets this false whenever it recolors the box.
    /// </summary>
    public bool NotShowinThisMode;
    /// <summary>
    /// True once a text step has run. Update clears it with every recolor and, while it stays
    /// false, calls the current Mode method again every frame. It stays false when Show_Isomer
    /// reports NO_TextInoformation, or when Show_Mode is outside 0 to 8, so those boxes are
    /// re-entered on every frame.
    /// </summary>
    public bool TextColorChanged;
    /// <summary>
    /// Guards the box step of every Mode method, so a chosen color is kept until Update clears this
    /// flag. The every-frame retry in Update therefore redoes only the text step, without
    /// recomputing the color.
    /// </summary>
    bool BoxColorChanged;
    /// <summary>
    /// Colors by decay mode. The tests run in sequence and each match overwrites both the color and
    /// the legend index, so the last matching test wins. The order of precedence is IT_Decay, then
    /// stable, SF_Decay, p_Decay, B_Decay 1 or EC_Decay, B_Decay -1, n_Decay and finally
    /// Alpha_Decay.
    /// </summary>
    private void Mode_0()
    {
        // Every call re-enables the renderer, including the text-only retries coming from Update.
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        // Legend index passed to Show_Mode_Child. It stays 9 when no decay flag below matches, and
        // the box then stays white.
        int mode = 9;//后面三条规则用
        // Index into Creat_Nuclide_Map.AME_Data, taken from the Show_Isomer component on the same
        // object; every record lookup in this method uses it.
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;

        // The color is computed once per recolor. While BoxColorChanged is true, only the text
        // step further down runs.
        if (BoxColorChanged == false)
        {
            NotShowinThisMode = false;
            BoxColorChanged = true;
            // White is the fallback for a record with none of the flags tested below.
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;
            // Alpha is tested first, so it survives only when no later flag matches. For example,
            // Alpha_Decay 1 with B_Decay 1 ends as legend 4.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Alpha_Decay == 1)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.yellow;
                mode = 2;
            }
            // n_Decay overrides alpha but is itself overridden by every test after it.
            if (Creat_Nuclide_Map.AME_Data[AME_location].n_Decay == 1)
            {
                float Color_R = 132;
                float Color_G = 112;
                float Color_B = 255;//设置RGB值
                // Dividing by 255 maps the 0 to 255 components into the 0 to 1 range that Color
                // uses; a later matching test still replaces this color.
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                mode = 6;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].B_Decay == -1)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.blue;
                mode = 3;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].B_Decay == 1 || Creat_Nuclide_Map.AME_Data[AME_location].EC_Decay == 1)
            {
                // Either B_Decay 1 or EC_Decay 1 leads here. Because this test follows the B_Decay
                // -1 one, a record with B_Decay -1 and EC_Decay 1 ends on this color with legend
                // 4.
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(1, 0.5686275f, 0.15686275f);
                mode = 4;
            }
            // p_Decay overrides the beta and EC tests, yet a record with both p_Decay and SF_Decay
            // set to 1 ends green with legend 7, because SF is tested later.
            if (Creat_Nuclide_Map.AME_Data[AME_location].p_Decay == 1)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.red;
                mode = 5;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].SF_Decay == 1)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.green;
                mode = 7;
            }

            // Stable follows every decay test except IT_Decay, so a stable record is black with
            // legend 1 unless IT_Decay is also 1.
            if (Creat_Nuclide_Map.AME_Data[AME_location].stable == true)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.black;
                mode = 1;
            }
            // Tested last, so IT_Decay 1 wins over every flag above, stable included, and gives
            // legend 8.
            if (Creat_Nuclide_Map.AME_Data[AME_location].IT_Decay == 1)
            {
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(0 / 255f, 125 / 255f, 0 / 255f);
                mode = 8;
            }

            // Parity filter repeated in every mode. Z_odd_even 2 grays even Z and 1 grays odd Z,
            // N_odd_even does the same for n, and any single match grays the box. For example, Z 8
            // with n 9 and Z_odd_even 2 turns gray. The legend index keeps its data-based value
            // for the filter below, and unlike the other modes this one leaves Dark_backGround
            // untouched here.
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }

            // Show_Mode_Child is indexed by the legend number, so it must hold index 9 for this
            // mode. A false entry hides that legend group by painting it gray.
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }

        // This text step runs even when the box step was skipped, which is how the retry in Update
        // recolors the labels of a box that is already colored. Setting TextColorChanged here ends
        // that retry.
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)//会计算
        {
            TextColorChanged=true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            // In this mode the label choice ignores both the gray overrides and Dark_backGround.
            // Stable or B_Decay -1 records always show child 1 and get white text, even when
            // parity or the filter grayed their box.
            if (Creat_Nuclide_Map.AME_Data[AME_location].stable==true || Creat_Nuclide_Map.AME_Data[AME_location].B_Decay==-1)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
                //更改文本颜色

            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                // Every child is scanned, and only those that carry a TextMesh are recolored;
                // children without one are skipped.
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Creat_Nuclide_Map.AME_Data[AME_location].stable == true || Creat_Nuclide_Map.AME_Data[AME_location].B_Decay == -1)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colors by half-life unit, testing the year groups first, then the stable flag, then units
    /// from days down to picoseconds. The dark colors (the year groups, stable and "d") set
    /// Dark_backGround true, and every unit from "h" down sets it false.
    /// </summary>
    private void Mode_1()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        if (BoxColorChanged == false)
        {
            NotShowinThisMode = false;
            BoxColorChanged = true;
            // Purple remains only when the unit matches none of the strings below and the record
            // isn't stable, for example an empty unit. In that case Dark_backGround is not
            // assigned in this call and keeps its earlier value.
            gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(135 / 255f, 0 / 255f, 188 / 255f);//默认紫色
            char[] chars = Creat_Nuclide_Map.AME_Data[AME_location].half_life.ToCharArray();//字符转为字符数组
            int length = Creat_Nuclide_Map.AME_Data[AME_location].half_life.Length;

            // Legend 11 is the index kept when no unit test and no stable test matches, so
            // Show_Mode_Child needs at least 12 entries for this mode.
            int mode = 11;

            // Unit strings are compared case-sensitively, so "y" and "Yy" fall in different
            // groups. Later tests overwrite earlier ones: stable replaces the year groups, and any
            // unit from "d" down to "ps" replaces stable.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Gy" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Ey" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Py" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Zy" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Yy" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Ty")
            {//对应字符        
                // The large year units share legend 1 with stable records, so one Show_Mode_Child
                // switch controls both groups.
                mode = 1;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // Example: a unit of "My" gives legend 2 and RGB (0,0,90) with white labels, unless
            // the record is also stable, in which case the next test turns it black with legend 1.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "y" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "My" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "Ky" || Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "ky")
            {//对应字符     y, My, Ky, ky     
                mode = 2;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 90;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].stable == true)
            {//如果是stable
                mode = 1;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.black;//默认黑
                Dark_backGround = true;
            }
            // Days is the last dark color in this mode, so these boxes show child 1 with white
            // labels.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "d")
            {
                mode = 3;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // From "h" down, the colors are light, so Dark_backGround is false and the labels turn
            // black.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "h")
            {
                mode = 4;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "m")
            {
                mode = 5;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            // Example: a unit of "s" gives legend 6 and RGB (255,255,88) with black labels and
            // child 1 hidden.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "s")
            {
                mode = 6;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 88;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "ms")
            {
                mode = 7;
                float Color_R = 255;
                float Color_G = 150;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "us")
            {
                mode = 8;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 80;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "ns")
            {
                mode = 9;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].Halflife_Unit == "ps")
            {
                mode = 10;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            // Same parity rule as Mode_0, but here it also clears Dark_backGround, so a grayed box
            // gets black labels and a hidden child 1.
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged = true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            // Child 1 shows, and the labels turn white, only while the color chosen above was dark
            // and was not grayed afterwards.
            if (Dark_backGround)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
            //更改文本颜色

            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Dark_backGround)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colors by mass uncertainty. An empty dMass first sets white with legend 8, and an
    /// Extrapolated record then takes magenta with legend 7. Otherwise double_MassError picks the
    /// first band whose limit it is below (1, 5, 10, 50, 100, 1000), and 1000 or more falls to red
    /// legend 8. Example: an error of 7 fails the 1 and 5 tests, passes 10, and gets green legend
    /// 3.
    /// </summary>
    private void Mode_2()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        if (BoxColorChanged == false)
        {
            NotShowinThisMode = false;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            int mode = 8;//没有质量过剩用
            // Set by the first band that matches, so the later, wider bands leave the color alone.
            // The empty-dMass branch does not set it.
            bool SetSpriteRenderer = false;


            // This branch doesn't claim the color, so the extrapolation and error bands still run
            // and can replace the white. For example, an empty dMass with double_MassError 0 ends
            // black with legend 1.
            if (Creat_Nuclide_Map.AME_Data[AME_location].dMass.Length < 1)
            {
                mode = 8;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }

            // Extrapolated records win over every error band, because this test sets
            // SetSpriteRenderer before any band is checked.
            if(Creat_Nuclide_Map.AME_Data[AME_location].Extrapolated == true && !SetSpriteRenderer)
            {
                mode = 7;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
                Dark_backGround = false;
            }
            
            // Only the two tightest bands, below 1 and below 5, give a dark color and white
            // labels.
            if (Creat_Nuclide_Map.AME_Data[AME_location].double_MassError< 1 && !SetSpriteRenderer)
            {
                mode = 1;
                Dark_backGround = false;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
                Dark_backGround = true;
            }
            // Example: an error of 3 fails the test above, stops here, and gets RGB (0,40,0) with
            // legend 2.
            if (Creat_Nuclide_Map.AME_Data[AME_location].double_MassError < 5 && !SetSpriteRenderer)
            {
                mode = 2;
                Dark_backGround =true;
                float Color_R = 0;
                float Color_G = 40;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].double_MassError < 10 && !SetSpriteRenderer)
            {
                mode = 3;
                Dark_backGround = false;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].double_MassError < 50 && !SetSpriteRenderer)
            {
                mode = 4;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].double_MassError < 100 && !SetSpriteRenderer)
            {
                mode = 5;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 133;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].double_MassError < 1000 && !SetSpriteRenderer)
            {
                mode = 6;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                SetSpriteRenderer = true;
            }
            // Errors of 1000 or more share legend 8 with the empty-dMass case but are painted red.
            // A record that is not extrapolated and matches no test keeps the white default and
            // legend 8.
            if (SetSpriteRenderer == false && Creat_Nuclide_Map.AME_Data[AME_location].double_MassError >= 1000)
            {
                mode = 8;
                Dark_backGround = false;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            // Set only after the bands, so that later calls skip the box step and go straight to
            // the labels.
            BoxColorChanged = true;
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }
        // BoxColorChanged is true here on every path, being either already true or set just above,
        // so the text step runs whenever labels are enabled.
        if(BoxColorChanged == true)
        {
            if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)//会计算
            {
                TextColorChanged=true;
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
                if (Dark_backGround == true)
                {
                    gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
                }
                //更改文本颜色

                for (int i = 0; i < gameObject.transform.childCount; i++)
                {
                    if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                    {
                        TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                        if (Dark_backGround == true)
                        {
                            textMesh.color = Color.white;
                        }
                        else
                        {
                            textMesh.color = Color.black;
                        }
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colors by isomers_number: 1 is black on a dark background, 2 green, 3 yellow, 4 RGB
    /// (255,97,0), and more than 4 red. A count of 0 or less stays white with legend 0.
    /// </summary>
    private void Mode_3()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        if (BoxColorChanged == false)
        {
            // Legend 0 covers counts of 0 or less, so Show_Mode_Child index 0 controls those
            // boxes.
            int mode = 0;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            BoxColorChanged = true;
            Dark_backGround = false;
            NotShowinThisMode = false;


            if (Creat_Nuclide_Map.AME_Data[AME_location].isomers_number == 1)
            {
                mode = 1;
                Dark_backGround = false;
                Dark_backGround = true;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.black;
                Dark_backGround = true;
        }
            // Counts 2 to 4 keep Dark_backGround false from the reset above, so their labels stay
            // black and child 1 stays hidden.
            if (Creat_Nuclide_Map.AME_Data[AME_location].isomers_number == 2)
            {
                mode = 2;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].isomers_number == 3)
            {
                mode = 3;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].isomers_number == 4)
            {
                mode = 4;
                float Color_R = 255;
                float Color_G = 97;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            // Every count above 4 shares red legend 5, making 5 the highest legend index in this
            // mode.
            if (Creat_Nuclide_Map.AME_Data[AME_location].isomers_number > 4)
            {
                mode = 5;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }

        // Only a count of exactly 1 that survives the gray overrides gives white labels and a
        // visible child 1.
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged=true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            if (Dark_backGround)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
            //更改文本颜色
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Dark_backGround)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colors by the first spin read from the Jpi string, with pairs of values sharing a color: 0.5
    /// or 1, 1.5 or 2, and so on up to 7.5 or 8, and anything above 8 in legend 11. Spin 0 counts
    /// only when a sign was seen, and a value that matches no band, including an empty Jpi, stays
    /// white with legend 9.
    /// </summary>
    private void Mode_4()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        // The string is turned into characters on every call, even when the box step below is
        // skipped.
        char[] chars = Creat_Nuclide_Map.AME_Data[AME_location].Jpi.ToCharArray();//字符转为字符数组
        int length = Creat_Nuclide_Map.AME_Data[AME_location].Jpi.Length;
        if (BoxColorChanged == false)
        {
            int mode = 9;//没有数据用
            // D records the sign that ended parsing: -1 for '-', 1 for '+', and 0 if the loop
            // reached ',' or the end first.
            int D = 0;
            bool HaveSplit = false;
            double Jvalue = 0;
            // Parsing stops at the first ',', '-' or '+', so only the first listed spin is read,
            // and characters such as brackets are ignored. Example: "(9/2+)" reads 9, the '/'
            // switches to division, '2' gives 4.5, and '+' sets D to 1 and stops the loop, landing
            // in legend 3.
            for (int i = 0; i < chars.Length; i++)
            {
                if (chars[i] == ',')
                {
                    // A comma before any sign leaves D at 0. With "0,1+", the value 0 and D 0 fall
                    // through to the no-data legend 9.
                    break;
                }
                if (chars[i] == '-')
                {
                    D = -1;
                    break;
                }
                if (chars[i] == '+')
                {
                    D = 1;
                    break;
                }

                // The '/' only switches how later digits are handled; digits that follow it divide
                // Jvalue instead of being appended.
                if (chars[i] == '/')
                {
                    HaveSplit = true;
                }
                if (chars[i] == '0' || chars[i] == '1' || chars[i] == '2' || chars[i] == '3' || chars[i] == '4' || chars[i] == '5' || chars[i] == '6' ||
                    chars[i] == '7' || chars[i] == '8' || chars[i] == '9')
                {
                    // Digits before '/' build a whole number from left to right: "11/2" reads 1,
                    // then 11.
                    if (HaveSplit == false)
                    {
                        Jvalue = Char.GetNumericValue(chars[i]) + Jvalue * 10;
                    }
                    if (HaveSplit == true)
                    {
                        // Each digit after '/' divides separately, so "11/2" yields 5.5 and "1/2"
                        // yields 0.5. A two-digit denominator would divide twice, once per digit.
                        Jvalue /= Char.GetNumericValue(chars[i]);
                    }
                }
            }
            NotShowinThisMode = false;
            Dark_backGround = false;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            BoxColorChanged = true;
            // The comparisons are exact, so only whole and half values match. The parsed quotients
            // 4.5 and 5.5 are exact in a double, so they compare equal.
            if (Jvalue == 6.5 || Jvalue == 7)
            {
                mode = 1;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (Jvalue == 5.5 || Jvalue == 6)
            {
                mode = 2;
                float Color_R = 255;
                float Color_G = 125;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Jvalue == 4.5 || Jvalue == 5)
            {
                mode = 3;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Jvalue == 3.5 || Jvalue == 4)
            {
                mode = 4;
                float Color_R = 125;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Jvalue == 2.5 || Jvalue == 3)
            {
                mode = 5;
                float Color_R = 0;
                float Color_G = 125;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (Jvalue == 1.5 || Jvalue == 2)
            {
                mode = 6;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (Jvalue == 0.5 || Jvalue == 1)
            {
                mode = 7;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // Spin 0 needs a sign: "0+" gives black legend 8, while an unsigned "0" stays on the
            // no-data legend 9.
            if (Jvalue == 0 && D != 0)
            {
                mode = 8;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // Legend 9 is kept for no data, so 7.5 and 8 use legend 10. The tests don't overlap,
            // so their order doesn't change the result.
            if (Jvalue == 7.5 || Jvalue == 8)
            {
                mode = 10;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // Any parsed spin above 8 goes here; for example, "17/2" reads 17, then divides by 2,
            // giving 8.5 and legend 11.
            if (Jvalue > 8)
            {
                mode = 11;
                float Color_R = 125;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // Runs only when no spin band matched, and repeats the white default and light
            // background set before the bands.
            if (mode == 9)
            {
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            // Legend indices reach 11 in this mode, so Show_Mode_Child needs at least 12 entries.
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }

        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged=true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            if (Dark_backGround)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
            //更改文本颜色
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Dark_backGround)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Colors by the PrimaryIon and Extrapolated flags: primary records are green with legend 1,
    /// others yellow with legend 2, and non-primary extrapolated records red with legend 3. No
    /// branch sets Dark_backGround, so every label in this mode is black.
    /// </summary>
    private void Mode_5()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        if (BoxColorChanged == false)
        {
            // Legend 0 remains only if neither PrimaryIon comparison holds.
            int mode = 0;
            NotShowinThisMode = false;
            Dark_backGround = false;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_location].PrimaryIon == true)
            {
                mode = 1;
                float Color_R = 0;
                float Color_G = 200;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            if (Creat_Nuclide_Map.AME_Data[AME_location].PrimaryIon == false)
            {
                mode = 2;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            // This test follows the false test, so a non-primary extrapolated record moves from
            // yellow legend 2 to red legend 3. Extrapolated has no effect on primary records.
            if (Creat_Nuclide_Map.AME_Data[AME_location].PrimaryIon == false && Creat_Nuclide_Map.AME_Data[AME_location].Extrapolated == true)
            {
                mode = 3;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
            }
            BoxColorChanged = true;
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }
        // With Dark_backGround false throughout this mode, child 1 is always hidden and every
        // TextMesh child turns black.
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged=true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            if (Dark_backGround)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
            //更改文本颜色
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Dark_backGround)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colors by the BindingEnergy_A string of the record at AME_Location_gs, not AME_Location, so
    /// boxes sharing that index get the same color; the parity test reads that same record. The
    /// parsed value is sorted into 500-wide bands from 5000 to 9000, with dark colors from 7500 up.
    /// Values outside 5000 to 9000, including an empty string that parses to 0, stay white with
    /// legend 9.
    /// </summary>
    private void Mode_6()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location_gs;
        if (BoxColorChanged == false)
        {
            // A '-' anywhere makes the result negative, and digits before '.' build the whole
            // part. Each digit after the '.' adds digit / 10^Q, with Q counting up from 1, and
            // other characters are ignored. Example: "8794.55#" gives 8794, then adds 0.5 and 0.05
            // for 8794.55, which is black legend 1.
            char[] chars = Creat_Nuclide_Map.AME_Data[AME_location].BindingEnergy_A.ToCharArray();//字符转为字符数组
            int DiveMinus = 1;
            bool HavePoint = false;
            double digits = 0;
            int Q = 0;
            for (int i = 0; i < chars.Length; i++)
            {
                // The sign is applied wherever the minus appears, even after the digits, because
                // it is only multiplied in after the loop.
                if (chars[i] == '-')
                {
                    DiveMinus = -1;
                }
                if (chars[i] == '.')
                {
                    Q = 1;
                    HavePoint = true;
                }
                if (chars[i] == '0' || chars[i] == '1' || chars[i] == '2' || chars[i] == '3' || chars[i] == '4' || chars[i] == '5' || chars[i] == '6' ||
                    chars[i] == '7' || chars[i] == '8' || chars[i] == '9')
                {
                    if (HavePoint == false)
                    {
                        digits = Char.GetNumericValue(chars[i]) + digits * 10;
                    }
                    if (HavePoint == true)
                    {
                        digits += Char.GetNumericValue(chars[i]) / Mathf.Pow(10, Q);
                        Q++;
                    }
                }
            }
            // Any negative result lies below every band and stays white with legend 9.
            digits *= DiveMinus;
            int mode = 9;
            NotShowinThisMode = false;
            Dark_backGround = false;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            BoxColorChanged = true;
            // The bands are half-open with the lower bound included: 8500 gives legend 1, while
            // 8499.9 gives legend 2.
            if (digits >= 8500.0f && digits < 9000.0f)
            {
                mode = 1;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 8000.0f && digits < 8500.0f)
            {
                mode = 2;
                float Color_R = 125;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 7500 && digits < 8000.0f)
            {
                mode = 3;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 7000.0f && digits < 7500.0f)
            {
                mode = 4;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 6500.0f && digits < 7000.0f)
            {
                mode = 5;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 6000.0f && digits < 6500.0f)
            {
                mode = 6;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 5500.0f && digits < 6000.0f)
            {
                mode = 7;
                float Color_R = 255;
                float Color_G = 125;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 5000.0f && digits < 5500.0f)
            {
                mode = 8;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            BoxColorChanged = true;
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            // Legend indices run from 1 to 9 in this mode.
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }

        // Unlike the other modes, this text step never shows or hides child 1; it only recolors
        // every TextMesh child.
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged=true;
            //更改文本颜色
            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Dark_backGround)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Colors by discovery year, using 5-year bands from 2000 to 2019, decades from 1950 to 1999,
    /// and one band from 101 to 1949. A missing discovery, a year of 100 or less, and 2020 onward
    /// stay white with legend 11. The 2015 band, the 1960s, the 1950s and the earliest band are
    /// dark and get white labels.
    /// </summary>
    private void Mode_7()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        if (BoxColorChanged == false)
        {
            // Stays 0 without a discovery, a value that no band accepts.
            int digits = 0;
            if (Creat_Nuclide_Map.AME_Data[AME_location].Has_Discover == true)
            {
                // int.Parse throws on text that isn't a plain integer, so Discovery must hold a
                // whole number whenever Has_Discover is true.
                digits = int.Parse(Creat_Nuclide_Map.AME_Data[AME_location].Discovery);
            }

            int mode = 11;//没有数据用
            NotShowinThisMode = false;
            Dark_backGround = false;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            BoxColorChanged = true;
            // The bands are half-open with the lower bound included: 2015 is legend 1 and 2014 is
            // legend 2.
            if (digits >= 2015 && digits < 2020)
            {
                mode = 1;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 2010 && digits < 2015)
            {
                mode = 2;
                float Color_R = 255;
                float Color_G = 125;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 2005 && digits < 2010)
            {
                mode = 3;
                float Color_R = 255;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 2000 && digits < 2005)
            {
                mode = 4;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            // From 1990 down the bands widen to ten years each.
            if (digits >= 1990 && digits < 2000)
            {
                mode = 5;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 1980 && digits < 1990)
            {
                mode = 6;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 1970 && digits < 1980)
            {
                mode = 7;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 1960 && digits < 1970)
            {
                mode = 8;
                float Color_R = 75;
                float Color_G = 0;
                float Color_B = 175;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 1950 && digits < 1960)
            {
                mode = 9;
                float Color_R = 100;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // The lower limit is exclusive: years 101 through 1949 are black legend 10, while 100
            // and below fall to legend 11.
            if (digits < 1950 && digits > 100)
            {
                mode = 10;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            BoxColorChanged = true;
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }
        // Shows child 1 for dark colors like the other modes, but recolors the labels by fixed
        // child index instead of by scanning.
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged=true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            if (Dark_backGround)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
            // Children 2 to 7 are colored by index, so each must exist and carry a TextMesh. Child
            // 0 and any child past 7 keep their earlier text color.
            TextMesh textMesh;
            textMesh = gameObject.transform.GetChild(2).transform.GetComponent<TextMesh>();
            if (Dark_backGround)
            {
                textMesh.color = Color.white;
            }
            else
            {
                textMesh.color = Color.black;
            }
            textMesh = gameObject.transform.GetChild(3).transform.GetComponent<TextMesh>();
            if (Dark_backGround)
            {
                textMesh.color = Color.white;
            }
            else
            {
                textMesh.color = Color.black;
            }
            textMesh = gameObject.transform.GetChild(4).transform.GetComponent<TextMesh>();
            if (Dark_backGround)
            {
                textMesh.color = Color.white;
            }
            else
            {
                textMesh.color = Color.black;
            }
            textMesh = gameObject.transform.GetChild(5).transform.GetComponent<TextMesh>();
            if (Dark_backGround)
            {
                textMesh.color = Color.white;
            }
            else
            {
                textMesh.color = Color.black;
            }
            textMesh = gameObject.transform.GetChild(6).transform.GetComponent<TextMesh>();
            if (Dark_backGround)
            {
                textMesh.color = Color.white;
            }
            else
            {
                textMesh.color = Color.black;
            }
            textMesh = gameObject.transform.GetChild(7).transform.GetComponent<TextMesh>();
            if (Dark_backGround)
            {
                textMesh.color = Color.white;
            }
            else
            {
                textMesh.color = Color.black;
            }
        }
    }

    /// <summary>
    /// Colors by double_Mass in bands. Below -80000 is black, then 10000-wide bands run up to
    /// -60000 and 20000-wide bands up to 80000, and 80000 or more is red. The bands below -60000
    /// and those from 0 to 80000 are dark. Example: -45000 falls in the band from -60000 to -40000,
    /// giving green legend 4 with black labels.
    /// </summary>
    private void Mode_8()
    {
        gameObject.transform.GetComponent<Renderer>().enabled = true;//显示
        int AME_location = gameObject.transform.GetComponent<Show_Isomer>().AME_Location;
        if (BoxColorChanged == false)
        {
            double digits = double.NaN;
            // Without mass data the value stays NaN. Like a NaN mass, it fails every band and
            // keeps the no-data mode 12 with a white box.
            if (Creat_Nuclide_Map.AME_Data[AME_location].Has_Mass_Data == true)
            {
                digits = Creat_Nuclide_Map.AME_Data[AME_location].double_Mass;
            }

            // Legend 12 is kept when the value falls in no band, the highest legend index of any
            // mode, so Show_Mode_Child needs at least 13 entries.
            int mode = 12;//没有数据用
            NotShowinThisMode = false;
            Dark_backGround = false;
            gameObject.transform.GetComponent<SpriteRenderer>().color = Color.white;//默认白色
            BoxColorChanged = true;
            // Every band is half-open with the lower bound included, so exactly 0 goes to legend 7
            // and exactly -80000 to legend 2.
            if (digits < -80000)
            {
                mode = 1;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= -80000 && digits < -70000)
            {
                mode = 2;
                float Color_R = 0;
                float Color_G = 65;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= -70000 && digits < -60000)
            {
                mode = 3;
                float Color_R = 0;
                float Color_G = 100;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= -60000 && digits < -40000)
            {
                mode = 4;
                float Color_R = 0;
                float Color_G = 255;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= -40000 && digits < -20000)
            {
                mode = 5;
                float Color_R = 0;
                float Color_G = 155;
                float Color_B = 155;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= -20000 && digits < 000)
            {
                mode = 6;
                float Color_R = 0;
                float Color_G = 125;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            if (digits >= 000 && digits < 20000)
            {
                mode = 7;
                float Color_R = 0;
                float Color_G = 0;
                float Color_B = 255;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 20000 && digits < 40000)
            {
                mode = 8;
                float Color_R = 75;
                float Color_G = 0;
                float Color_B = 200;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 40000 && digits < 60000)
            {
                mode = 9;
                float Color_R = 125;
                float Color_G = 0;
                float Color_B = 125;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            if (digits >= 60000 && digits < 80000)
            {
                mode = 10;
                float Color_R = 150;
                float Color_G = 0;
                float Color_B = 50;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = true;
            }
            // Only the top band, 80000 and above, returns to a light color with black labels and a
            // hidden child 1.
            if (digits >= 80000)
            {
                mode = 11;
                float Color_R = 255;
                float Color_G = 0;
                float Color_B = 0;//设置RGB值
                gameObject.transform.GetComponent<SpriteRenderer>().color = new Color(Color_R / 255, Color_G / 255, Color_B / 255);
                Dark_backGround = false;
            }
            BoxColorChanged = true;
            if ((Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 0 && User.Z_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].Z % 2 == 1 && User.Z_odd_even == 1) || ((Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 0 && User.N_odd_even == 2) || (Creat_Nuclide_Map.AME_Data[AME_location].n % 2 == 1 && User.N_odd_even == 1)))
            {//如果是偶核
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
            if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[mode] == false)
            {//设置不显示
                Dark_backGround = false;
                gameObject.transform.GetComponent<SpriteRenderer>().color = Color.gray;//设置为灰色
            }
        }
        if (gameObject.GetComponent<Show_Isomer>().NO_TextInoformation == false)
        {
            TextColorChanged=true;
            gameObject.transform.GetChild(1).transform.gameObject.SetActive(false);//默认隐藏原子名称相关
            if (Dark_backGround)
            {
                gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);//这种情况显示原子名称，并且文本设置为白色
            }
            //更改文本颜色

            for (int i = 0; i < gameObject.transform.childCount; i++)
            {
                if (gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>() != null)
                {
                    TextMesh textMesh = gameObject.transform.GetChild(i).transform.GetComponent<TextMesh>();
                    if (Dark_backGround)
                    {
                        textMesh.color = Color.white;
                    }
                    else
                    {
                        textMesh.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Runs two passes per frame. The first runs once Creat_Nuclide_Map reports Create_Over and
    /// reacts to a new Show_Mode or Refresh_Show_Mode: it clears both flags, runs the matching Mode
    /// method in full, and stores both values so it fires once per change. The second runs whenever
    /// TextColorChanged is false, without the Create_Over check. Because both flags start false,
    /// that second pass can run the box step before the map is built.
    /// </summary>
    void Update()
    {
        if (Player_Setting.GetComponent<Creat_Nuclide_Map>().Create_Over)
        {
            if (Mode_Use != User.Show_Mode || User.Refresh_Show_Mode != Has_Refresh)
            {
                // Clearing both flags first lets the Mode method recompute the color. Without
                // this, the box step would be skipped and the old color would stay.
                BoxColorChanged = false;
                TextColorChanged = false;
                // Show_Mode values outside 0 to 8 call no method, which leaves TextColorChanged
                // false, so the second pass below also calls nothing on each frame.
                if (User.Show_Mode == 0)
                {
                    Mode_0();
                }

                if (User.Show_Mode == 1)
                {
                    Mode_1();
                }
                if (User.Show_Mode == 2)
                {
                    Mode_2();
                }
                if (User.Show_Mode == 3)
                {
                    Mode_3();
                }
                if (User.Show_Mode == 4)
                {
                    Mode_4();
                }
                if (User.Show_Mode == 5)
                {
                    Mode_5();
                }
                if (User.Show_Mode == 6)
                {
                    Mode_6();
                }
                if (User.Show_Mode == 7)
                {
                    Mode_7();
                }
                if (User.Show_Mode == 8)
                {
                    Mode_8();
                }
                // Stored after the call, so the same mode and refresh value are not applied again
                // on the next frame.
                Mode_Use = User.Show_Mode;
                Has_Refresh = User.Refresh_Show_Mode;
            }
        }

        // Retries every frame while labels are disabled through NO_TextInoformation, because only
        // the text step sets TextColorChanged. After the first full run, these calls only
        // re-enable the renderer.
        if(TextColorChanged == false)//保险起见
        {
            if (User.Show_Mode == 0)
            {
                Mode_0();
            }

            if (User.Show_Mode == 1)
            {
                Mode_1();
            }
            if (User.Show_Mode == 2)
            {
                Mode_2();
            }
            if (User.Show_Mode == 3)
            {
                Mode_3();
            }
            if (User.Show_Mode == 4)
            {
                Mode_4();
            }
            if (User.Show_Mode == 5)
            {
                Mode_5();
            }
            if (User.Show_Mode == 6)
            {
                Mode_6();
            }
            if (User.Show_Mode == 7)
            {
                Mode_7();
            }
            if (User.Show_Mode == 8)
            {
                Mode_8();
            }
        }
    }
}
