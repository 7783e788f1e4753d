/*
 * Shows and hides the color legend that matches the current display mode, and drives an animated
 * zoom-out of the nuclide map to its widest view. Each mode has a landscape legend object, slid
 * into place by Creat_Location, and most have a portrait twin; Legend_Dispaly and
 * Legend_Dispaly_Vertical toggle these using the cached Show_Mode_old. Update compares that cache
 * and an integer height-to-width ratio with the static User.Show_Mode and the screen, closing the
 * old legend before opening the new one. macrography_view starts the zoom, Update steps it every
 * 0.05 s, and the camera is recentered once it stops.
 */
using UnityEngine;

public class Legend : MonoBehaviour
{
    public GameObject User_Setting;
    //横着的
    public GameObject Legend_0;
    public GameObject Legend_1;
    public GameObject Legend_2;
    public GameObject Legend_3;
    public GameObject Legend_4;
    public GameObject Legend_5;
    public GameObject Legend_6;
    public GameObject Legend_7;
    public GameObject Legend_8;
    public GameObject Legend_10;
    public GameObject Legend_12;
    public GameObject Legend_14;
    public GameObject Legend_15;
    /// <summary>
    /// Added to a landscape legend's position on opening and subtracted on closing, so each
    /// open-close pair returns it to where it started; portrait legends are never moved.
    /// </summary>
    public Vector3 Creat_Location;
    /// <summary>
    /// Static, so the landscape open state is shared by every Legend instance; Start resets it to
    /// false.
    /// </summary>
    public static bool Legend_Opened;

    public GameObject MainCamera;
    public GameObject Nuclide_Map;

    //站着的
    public GameObject Legend_0_Vertical;
    public GameObject Legend_1_Vertical;
    public GameObject Legend_2_Vertical;
    public GameObject Legend_3_Vertical;
    public GameObject Legend_4_Vertical;
    public GameObject Legend_5_Vertical;
    public GameObject Legend_6_Vertical;
    public GameObject Legend_7_Vertical;
    public GameObject Legend_8_Vertical;
    public GameObject Legend_10_Vertical;
    public GameObject Legend_12_Vertical;
    public GameObject Legend_14_Vertical;
    /// <summary>
    /// Portrait counterpart of Legend_Opened, kept per instance rather than static.
    /// </summary>
    public bool Legend_Opened_Vertical;

    /// <summary>
    /// Screen height times 100 over width with integer division, e.g. 1920 tall by 1080 wide gives
    /// 177 and the reverse gives 56; Update treats any change in it as a rotation.
    /// </summary>
    private int Screen_HW_Rate;
    /// <summary>
    /// Mode the shown legend belongs to; the toggle methods read this rather than User.Show_Mode,
    /// so it must change only between a close call and an open call.
    /// </summary>
    private int Show_Mode_old;

    /// <summary>
    /// Map coordinates the camera is recentered on after zooming out, entering the math as
    /// (Center_N - 20) and (Center_Z - 10) times the scale.
    /// </summary>
    public int Center_N = 140;
    public int Center_Z = 130;

    /// <summary>
    /// True while the stepped zoom-out runs; set by macrography_view and cleared by
    /// Scale_to_macrography_view when the scale reaches its floor.
    /// </summary>
    private bool to_macrography;

    /// <summary>
    /// Seconds gathered since the last zoom step, reset to zero after each step.
    /// </summary>
    public float time_use;



    /// <summary>
    /// All legends begin hidden and both flags false, so the first toggle call opens; the starting
    /// ratio and mode are cached for Update's change checks.
    /// </summary>
    void Start()
    {
        //横着的
        Legend_0.SetActive(false);
        Legend_1.SetActive(false);
        Legend_2.SetActive(false);
        Legend_3.SetActive(false);
        Legend_4.SetActive(false);
        Legend_5.SetActive(false);
        Legend_6.SetActive(false);
        Legend_7.SetActive(false);
        Legend_8.SetActive(false);
        Legend_10.SetActive(false);
        Legend_12.SetActive(false);
        Legend_14.SetActive(false);
        Legend_15.SetActive(false);
        Legend_Opened = false;

        //站着的
        Legend_0_Vertical.SetActive(false);
        Legend_1_Vertical.SetActive(false);
        Legend_2_Vertical.SetActive(false);
        Legend_3_Vertical.SetActive(false);
        Legend_4_Vertical.SetActive(false);
        Legend_5_Vertical.SetActive(false);
        Legend_6_Vertical.SetActive(false);
        Legend_7_Vertical.SetActive(false);
        Legend_8_Vertical.SetActive(false);
        Legend_10_Vertical.SetActive(false);
        Legend_12_Vertical.SetActive(false);
        Legend_14_Vertical.SetActive(false);

        Legend_Opened_Vertical = false;
        Screen_HW_Rate = Screen.height * 100 / Screen.width;
        Show_Mode_old = User.Show_Mode;
    }


    void Update()
    {

        // A step runs only once more than 0.05 s has built up, so at 60 frames per second it fires
        // about every third or fourth frame.
        if (to_macrography == true)
        {
            time_use = time_use + Time.deltaTime;
            if (time_use > 0.05)
            {
                Scale_to_macrography_view();
                time_use = 0;
            }
            // Checked right after the step so that, in the frame the zoom reaches its floor,
            // macrography_view recenters the camera; its own tests leave the flag false because
            // the scale is at the floor.
            if (to_macrography == false)
            {
                macrography_view();
            }
        }

        // Desktop path: with the legend open, the first toggle closes the old mode's legend while
        // Show_Mode_old still names it, and the second opens the new one; with it closed only the
        // cache is updated.
        if (User_Setting.GetComponent<User>().Mobile_Version == false && Show_Mode_old != User.Show_Mode)
        {

            if (Legend_Opened == true)
            {
                Legend_Dispaly();
                Show_Mode_old = User.Show_Mode;
                Legend_Dispaly();
            }
            Show_Mode_old = User.Show_Mode;
        }
        // Mobile path. With the ratio unchanged but a new mode, only the legend for the current
        // orientation is swapped, closed with the old mode and opened with the new; if neither is
        // open the cache is left as it is.
        if (User_Setting.GetComponent<User>().Mobile_Version == true)
        {
            //本来就横买 本来横图打开图例 什么都不会改变，图例更新事件出现在系统检测到开了之后
            if (Screen_HW_Rate == Screen.height * 100 / Screen.width && Show_Mode_old != User.Show_Mode)
            {
                // Count keeps the second block from running in the same frame after the first has
                // swapped a legend.
                bool Count = false;

                //本来横着 横图显示着图例立着图例都要修改。
                if (Legend_Opened == true && Count == false && Screen.height < Screen.width)
                {
                    Legend_Dispaly();
                    Show_Mode_old = User.Show_Mode;
                    Legend_Dispaly();
                    Count = true;
                }
                //本来立着 在立图显示着图例横着图例都要修改。
                if (Legend_Opened_Vertical == true && Count == false && Screen.height > Screen.width)
                {
                    Legend_Dispaly_Vertical();
                    Show_Mode_old = User.Show_Mode;
                    Legend_Dispaly_Vertical();
                    Count = true;
                }
            }
            //平台方向改变运行一次
            if (Screen_HW_Rate != Screen.height * 100 / Screen.width)
            {
                // Rotation: an open landscape legend is closed with the old mode and the portrait
                // one opened with the new, or the reverse.
                bool Count = false;

                // A square screen changes the ratio but passes neither height test, so no legend
                // is swapped.
                if (Legend_Opened == true && Count == false && Screen.height > Screen.width)
                {
                    Legend_Dispaly();
                    Show_Mode_old = User.Show_Mode;
                    Legend_Dispaly_Vertical();
                    Count = true;
                }
                if (Legend_Opened_Vertical == true && Count == false && Screen.height < Screen.width)
                {
                    Legend_Dispaly_Vertical();
                    Show_Mode_old = User.Show_Mode;
                    Legend_Dispaly();
                    Count = true;
                }
                // Stored even when no legend is open, so the next rotation is measured from the
                // current shape and this block runs once per rotation.
                Screen_HW_Rate = Screen.height * 100 / Screen.width;
            }
        }
    }



    //图例显示
    public void Legend_Dispaly()
    {
        // Executor is set as soon as the open branch is taken, so the close test below fails in
        // the same call and each call toggles once: closed becomes open and open becomes closed.
        bool Executor = false;
        //显示
        if (Legend_Opened == false && Executor == false)
        {
            Legend_Opened = true;
            Executor = true;
            // Modes 0 to 8, 10 and 12 each have an object, 14 to 19 share Legend_14 and 1000 uses
            // Legend_15; any other mode, such as 9, shows nothing yet still marks the legend open.
            if (Show_Mode_old == 0)
            {
                Legend_0.SetActive(true);
                // Translate works in the object's local space by default, so Creat_Location is
                // applied along its own axes.
                Legend_0.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 1)
            {
                Legend_1.SetActive(true);
                Legend_1.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 2)
            {
                Legend_2.SetActive(true);
                Legend_2.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 3)
            {
                Legend_3.SetActive(true);
                Legend_3.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 4)
            {
                Legend_4.SetActive(true);
                Legend_4.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 5)
            {
                Legend_5.SetActive(true);
                Legend_5.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 6)
            {
                Legend_6.SetActive(true);
                Legend_6.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 7)
            {
                Legend_7.SetActive(true);
                Legend_7.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 8)
            {
                Legend_8.SetActive(true);
                Legend_8.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 10)
            {
                Legend_10.SetActive(true);
                Legend_10.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 12)
            {
                Legend_12.SetActive(true);
                Legend_12.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 14 || Show_Mode_old == 15 || Show_Mode_old == 16 ||Show_Mode_old == 17 || Show_Mode_old == 18 || Show_Mode_old == 19)
            {
                Legend_14.SetActive(true);
                Legend_14.transform.Translate(Creat_Location);
                Executor = true;
            }
            if (Show_Mode_old == 1000)
            {
                Legend_15.SetActive(true);
                Legend_15.transform.Translate(Creat_Location);
                Executor = true;
            }
        }
        //不显示
        if (Legend_Opened == true && Executor == false)
        {
            // Show_Mode_old picks which object is moved back and hidden, so it must still hold the
            // mode used at opening; Update keeps this by changing it only between a close and an
            // open.
            Legend_Opened = false;
            if (Show_Mode_old == 0)
            {
                // Moving back before deactivating undoes the opening offset, so the next opening
                // starts from the same place.
                Legend_0.transform.Translate(-Creat_Location);
                Legend_0.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 1)
            {
                Legend_1.transform.Translate(-Creat_Location);
                Legend_1.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 2)
            {
                Legend_2.transform.Translate(-Creat_Location);
                Legend_2.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 3)
            {
                Legend_3.transform.Translate(-Creat_Location);
                Legend_3.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 4)
            {
                Legend_4.transform.Translate(-Creat_Location);
                Legend_4.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 5)
            {
                Legend_5.transform.Translate(-Creat_Location);
                Legend_5.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 6)
            {
                Legend_6.transform.Translate(-Creat_Location);
                Legend_6.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 7)
            {
                Legend_7.transform.Translate(-Creat_Location);
                Legend_7.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 8)
            {
                Legend_8.transform.Translate(-Creat_Location);
                Legend_8.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 10)
            {
                Legend_10.transform.Translate(-Creat_Location);
                Legend_10.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 12)
            {
                Legend_12.transform.Translate(-Creat_Location);
                Legend_12.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 14 || Show_Mode_old == 15 || Show_Mode_old == 16 || Show_Mode_old == 17 || Show_Mode_old == 18 || Show_Mode_old == 19)
            {
                Legend_14.transform.Translate(-Creat_Location);
                Legend_14.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 1000)
            {
                Legend_15.transform.Translate(-Creat_Location);
                Legend_15.SetActive(false);
                Executor = true;
            }
        }
    }

    public void Legend_Dispaly_Vertical()
    {
        // Same toggle as Legend_Dispaly for the portrait objects, but they are only activated,
        // never moved, and mode 1000 has no object here yet still sets the flag.
        bool Executor = false;
        //显示
        if (Legend_Opened_Vertical == false && Executor == false)
        {
            Legend_Opened_Vertical = true;
            Executor = true;
            if (Show_Mode_old == 0)
            {
                Legend_0_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 1)
            {
                Legend_1_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 2)
            {
                Legend_2_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 3)
            {
                Legend_3_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 4)
            {
                Legend_4_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 5)
            {
                Legend_5_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 6)
            {
                Legend_6_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 7)
            {
                Legend_7_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 8)
            {
                Legend_8_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 10)
            {
                Legend_10_Vertical.SetActive(true);
                Executor = true;
            }
            if (Show_Mode_old == 12)
            {
                Legend_12_Vertical.SetActive(true);
                Executor = true;
            }
            //用nn-5 为14 和物理r过程核素
            if (Show_Mode_old == 14 || Show_Mode_old == 15 || Show_Mode_old == 16 || Show_Mode_old == 17 || Show_Mode_old == 18 || Show_Mode_old == 19)
            {
                //竖着的图例和横着的一样
                Legend_14_Vertical.SetActive(true);
                Executor = true;
            }

        }
        //不显示
        if (Legend_Opened_Vertical == true && Executor == false)
        {
            // Hides the portrait object for the current Show_Mode_old; a mode without one only
            // clears the flag.
            Legend_Opened_Vertical = false;
            if (Show_Mode_old == 0)
            {
                Legend_0_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 1)
            {
                Legend_1_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 2)
            {
                Legend_2_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 3)
            {
                Legend_3_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 4)
            {
                Legend_4_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 5)
            {
                Legend_5_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 6)
            {
                Legend_6_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 7)
            {
                Legend_7_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 8)
            {
                Legend_8_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 10)
            {
                Legend_10_Vertical.SetActive(false);
                Executor = true;
            }
            if (Show_Mode_old == 12)
            {
                Legend_12_Vertical.SetActive(false);
                Executor = true;
            }
            //用nn-5 为14 和物理r过程核素
            if (Show_Mode_old == 14 || Show_Mode_old == 15 || Show_Mode_old == 16 || Show_Mode_old == 17 || Show_Mode_old == 18 || Show_Mode_old == 19)
            {
                //竖着的图例和横着的一样
                Legend_14_Vertical.SetActive(false);
                Executor = true;
            }
        }
    }

    public void macrography_view()
    {
        // Above MinScale the zoom-out is started and then carried on by Update; the recentering
        // blocks below act only when the map is already at its floor.
        if ((Nuclide_Map.GetComponent<Zoom>().scale > Nuclide_Map.GetComponent<Zoom>().MinScale))
        {
            to_macrography = true;
        }
        // The landscape floor is 0.12 rather than MinScale, matching the clamp in
        // Scale_to_macrography_view.
        if (Screen.width >= Screen.height && (Nuclide_Map.GetComponent<Zoom>().scale <= 0.12f))
        {
            to_macrography = false;
            int Nd = Center_N;
            int Zd = Center_Z;
            float Chu_x = MainCamera.transform.position.x - Nuclide_Map.transform.position.x;
            float Chu_y = MainCamera.transform.position.y - Nuclide_Map.transform.position.y;
            // The starting offset cancels, so the camera ends at the map position plus (Center_N -
            // 20) times scale in x and (Center_Z - 10) times scale in y; with 140, 130 and scale
            // 0.12 that is 14.4 and 14.4.
            Chu_x = Chu_x + (20 - Nd) * Nuclide_Map.transform.GetComponent<Zoom>().scale;
            Chu_y = Chu_y + (10 - Zd) * Nuclide_Map.transform.GetComponent<Zoom>().scale;

            // Only x and y change; the camera's z, and so its distance to the map, stays put.
            MainCamera.transform.position = new Vector3(MainCamera.transform.position.x - Chu_x, MainCamera.transform.position.y - Chu_y, MainCamera.transform.position.z);
        }
        // Portrait floor; in landscape, if MinScale equals the scale, this repeats the block above
        // and lands on the same position, since it depends only on the map position and scale.
        if (Nuclide_Map.GetComponent<Zoom>().scale == Nuclide_Map.GetComponent<Zoom>().MinScale)
        {
            int Nd = Center_N;
            int Zd = Center_Z;
            float Chu_x = MainCamera.transform.position.x - Nuclide_Map.transform.position.x;
            float Chu_y = MainCamera.transform.position.y - Nuclide_Map.transform.position.y;
            Chu_x = Chu_x + (20 - Nd) * Nuclide_Map.transform.GetComponent<Zoom>().scale;
            Chu_y = Chu_y + (10 - Zd) * Nuclide_Map.transform.GetComponent<Zoom>().scale;

            MainCamera.transform.position = new Vector3(MainCamera.transform.position.x - Chu_x, MainCamera.transform.position.y - Chu_y, MainCamera.transform.position.z);
        }
    }

    private void Scale_to_macrography_view()
    {
        // One zoom step: the amount removed grows with the current scale, and the camera is then
        // moved so the map point under it stays under it.
        float This_scale = Nuclide_Map.GetComponent<Zoom>().scale;
        float Next_scale = This_scale;

        // Base step 0.15 while above the orientation's floor; the cuts above 3, 4 and 5 add up,
        // e.g. from 5.5 in landscape 0.15 + 0.25 + 0.3 + 0.4 = 1.1, giving 4.4.
        if (Screen.width < Screen.height && This_scale > Nuclide_Map.GetComponent<Zoom>().MinScale)
        {
            Next_scale = Next_scale - 0.15f;
        }
        if (Screen.width >= Screen.height && This_scale > 0.12f)
        {
            Next_scale = Next_scale - 0.15f;
        }
        if (This_scale > 3)
        {
            Next_scale = Next_scale - 0.25f;
        }
        if (This_scale > 4)
        {
            Next_scale = Next_scale - 0.3f;
        }
        if (This_scale > 5)
        {
            Next_scale = Next_scale - 0.4f;
        }

        // Clamping to the orientation's floor makes the stop checks below, which test equality and
        // at-most, reachable exactly.
        if (Screen.width < Screen.height)
        {
            Next_scale = Mathf.Clamp(Next_scale , Nuclide_Map.GetComponent<Zoom>().MinScale, Nuclide_Map.GetComponent<Zoom>().MaxScale);
        }
        if (Screen.width >= Screen.height)
        {
            Next_scale = Mathf.Clamp(Next_scale, 0.12f, Nuclide_Map.GetComponent<Zoom>().MaxScale);
        }

        Nuclide_Map.GetComponent<Zoom>().scale = Next_scale;

        // Nuclide labels are closed when the scale first goes below 0.95; NoText stops later steps
        // from calling Close_AllNuclideText again.
        if (Next_scale < 0.95 && Nuclide_Map.GetComponent<Zoom>().NoText == false)
        {
            Nuclide_Map.GetComponent<Zoom>().NoText = true;
            Nuclide_Map.GetComponent<Zoom>().Close_AllNuclideText();
        }


        Nuclide_Map.transform.localScale = new Vector3(Next_scale, Next_scale, Next_scale);


        // The camera's offset from the map is scaled by Next_scale / This_scale to keep the same
        // map point in view; e.g. an x offset of 10 going from scale 2 to 1.85 becomes 9.25, and z
        // shrinks the same way.
        float x = (MainCamera.transform.localPosition.x - Nuclide_Map.transform.localPosition.x) * Next_scale / This_scale;
        float y = (MainCamera.transform.localPosition.y - Nuclide_Map.transform.localPosition.y) * Next_scale / This_scale;
        float z = (MainCamera.transform.localPosition.z - Nuclide_Map.transform.localPosition.z) * Next_scale / This_scale;

        Vector3 NewPosition = new Vector3(Nuclide_Map.transform.localPosition.x + x, Nuclide_Map.transform.localPosition.y + y, Nuclide_Map.transform.localPosition.z + z);
        MainCamera.transform.localPosition= NewPosition;

        // Stopping here lets Update recenter the camera in this same frame through
        // macrography_view.
        if (Nuclide_Map.GetComponent<Zoom>().scale == Nuclide_Map.GetComponent<Zoom>().MinScale)
        {
            to_macrography=false;
        }
        if (Screen.width >= Screen.height && (Nuclide_Map.GetComponent<Zoom>().scale <= 0.12f))
        {
            to_macrography = false;
        }
    }


}
