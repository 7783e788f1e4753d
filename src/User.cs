/*
 * Runs the top-level interface of a nuclide chart scene. Start sets the frame-rate cap and shows
 * either the landscape panels or their "_Vertical" portrait copies. Each frame, Update restores
 * the frame rate after a burst, swaps layouts when the mobile aspect ratio changes, closes detail
 * windows after a screen resize, and keeps a number overlay in step with the map's Zoom component;
 * desktop builds then poll keyboard shortcuts in HotKey, which forwards them to components on
 * other objects. The toggle methods cycle shared static filter states and recolour each paired
 * landscape and portrait button together.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Unity.Mathematics;

public class User : MonoBehaviour
{
    /// <summary>
    /// Selects the mobile path (30 fps cap, layout driven by orientation, no LoadData button) or
    /// the desktop path (10 fps cap, keyboard shortcuts through HotKey).
    /// </summary>
    public bool Mobile_Version;
    public bool MacOs;
    public float Speed = 10;
    /// <summary>
    /// Parent of the chart cells. Update reads its Zoom component's NoText flag for the number
    /// overlay, and ShoworHide_Isomer scans its direct children for Show_Name.
    /// </summary>
    public GameObject MapFather;
    public GameObject Obj_BackGround;
    public GameObject Obj_Canvas;
    public GameObject Obj_Legend;
    public GameObject obj_show_Number;
    public GameObject AboutNucleus;
    public GameObject AboutNucleus_Vertical;
    public GameObject PeriodicTable;
    public GameObject PeriodicTable_Vertical;
    public GameObject ModeDisplay;
    public GameObject ModeDisplay_Vertical;
    public GameObject LeftButton;
    public GameObject LeftButton_Vertical;
    public GameObject RightButton;
    public GameObject RightButton_Vertical;
    public GameObject LeftBottomButton;
    public GameObject LeftBottomButton_Vertical;
    public GameObject RightBottomButton;
    public GameObject RightBottomButton_Vertical;
    public GameObject ShowDetail;                          
    public GameObject ShowDetail_Vertical;                          
    public GameObject MoreInformarion;
    public GameObject MoreInformarion_Vertical;
    public GameObject MagnicNumber_N;
    public GameObject MagnicNumber_P;
    public GameObject Obj_About_Note;
    public GameObject Obj_Help_Note;
    public GameObject Canvas_obj;
    public GameObject Quickly_position;
    public GameObject Quickly_position2;
    public GameObject SPE_Note;
    public GameObject SPE_Note_Vertical;
    public GameObject PaperMark_Note;
    public GameObject PaperMark_Note_Vertical;
    public GameObject Esc_obj;
    public GameObject WebWarning_obj;
    public Vector3 UserInput;
    /// <summary>
    /// Written into the "Version" Text of every legend child, both detail panels and the help
    /// note's info panel by Get_VersionNumber.
    /// </summary>
    private string Version_Inf = "Version: 2.0.7";
    public float Zoom_now;
    /// <summary>
    /// Mode_LegendMax is static, so it already holds 50 when these instance arrays are built;
    /// changing it later does not resize them. Start sets every entry to true.
    /// </summary>
    public bool[] Show_Mode_Child = new bool[Mode_LegendMax];
    /// <summary>
    /// Flags legend entries that are currently disabled. Show_or_Hide clears each flagged index and
    /// restores that entry's colour from Color_old at the same index.
    /// </summary>
    public bool[] Mode_Disable = new bool[Mode_LegendMax];
    public int Language_Show;
    public bool MoreInformation_isActive;
    public bool DetailLise_isActive;
    public bool QuicklyPosition_isActive;
    /// <summary>
    /// Reset to 0 by Show_or_Hide and by every step of the parity toggles.
    /// </summary>
    public int showIonNumber;
    /// <summary>
    /// Mirrors whether obj_show_Number is active, so Update calls SetActive only when Zoom.NoText
    /// actually changes.
    /// </summary>
    private bool show_IonNumber;
    /// <summary>
    /// While true, Update adds up frame time and, once past the threshold, re-applies the
    /// platform's normal frame-rate cap and clears this flag.
    /// </summary>
    public bool Preventing_accidental_contact;
    /// <summary>
    /// Cleared when Update force-closes an open detail panel after a screen-size change.
    /// </summary>
    public bool SecondaryInterface_Has_Open;
    /// <summary>
    /// While true, HotKey ignores the letter and digit shortcuts, and Return runs the
    /// quick-position lookup instead.
    /// </summary>
    public bool InputText_Now;
    /// <summary>
    /// Saved legend colours by index; Show_or_Hide copies Color_old[i] back onto entry i when that
    /// entry is re-enabled.
    /// </summary>
    public Color[] Color_old = new Color[Mode_LegendMax];
    /// <summary>
    /// Desktop frame-rate cap. It also sets Update's wait before the cap is restored: 1/10 + 0.2 =
    /// 0.3 seconds.
    /// </summary>
    private int Min_FPS = 10;
    private int Mobile_FPS = 30;
    /// <summary>
    /// Height times 100 divided by width, in integer maths. For example, a 1080 wide by 2340 high
    /// screen gives 234000 / 1080 = 216. Update re-lays out the panels only when this value
    /// changes.
    /// </summary>
    private int Screen_HW_Rate;
    /// <summary>
    /// Seconds accumulated while Preventing_accidental_contact is true; reset to 0 when the cap is
    /// restored.
    /// </summary>
    private float Time_fllow;
    public GameObject Obj_proton;
    public GameObject Obj_proton_Vertical;
    public GameObject Obj_neutron;
    public GameObject Obj_neutron_Vertical;
    public GameObject Obj_MNL;
    public GameObject Obj_MNL_Vertical;
    public GameObject Button_Isomer;
    public GameObject Button_Isomer_Vertical;

    public static bool Windows = true;
    public static int Show_Mode = 0;
    public static int Mode_LegendMax = 50;
    /// <summary>
    /// Change counter that only grows: each step of either parity toggle increments it once.
    /// </summary>
    public static int Refresh_Show_Mode = 0;
    /// <summary>
    /// Proton parity filter, cycled 0 → 1 → 2 → 0 by Change_Z_odd_even. The buttons label 0 as
    /// All-Z, 1 as Odd-Z and 2 as Even-Z.
    /// </summary>
    public static int Z_odd_even = 0;
    /// <summary>
    /// Neutron parity filter, cycled 0 → 1 → 2 → 0 by Change_n_odd_even. The buttons label the
    /// values All-n, Odd-n and Even-n.
    /// </summary>
    public static int N_odd_even = 0;
    /// <summary>
    /// Static, so every instance shares it; ShoworHide_MagicNumber flips it and sets the lines'
    /// alpha to match.
    /// </summary>
    public static bool Showing_MagicNumber = true;
    public static bool Select_Mode = false;
    /// <summary>
    /// While true, HotKey skips the letter and digit shortcuts; Return and Escape handling still
    /// run.
    /// </summary>
    public static bool UnPointer_Mode = false;

    private void Start()
    {
        //帧数限制
        if (Mobile_Version == false) { Application.targetFrameRate = Min_FPS;}
        if (Mobile_Version == true) 
        { 
            Application.targetFrameRate = Mobile_FPS;
            // The path RightBottomButton/Draw-Tool/LoadData must exist, because Find returns null
            // for a missing child and the next call would then throw.
            RightBottomButton.transform.Find("Draw-Tool").Find("LoadData").gameObject.SetActive(false);
        }


        //开局位置设置
        obj_show_Number.SetActive(false);
        ShowDetail.SetActive(false);
        ShowDetail_Vertical.SetActive(false);
        // Children 1 and 2 of the help note start hidden.
        Obj_Help_Note.transform.GetChild(1).gameObject.SetActive(false);
        Obj_Help_Note.transform.GetChild(2).gameObject.SetActive(false);
        // Every legend entry starts visible and not disabled.
        for (int i = 0; i < Mode_LegendMax; i++) 
        { 
            Show_Mode_Child[i] = true;
            Mode_Disable[i] = false;
        }

        Get_VersionNumber();

        // The portrait copies are hidden first. Desktop builds skip the mobile block below, so
        // they keep the landscape panels as set in the scene.
        ModeDisplay_Vertical.SetActive(false);
        AboutNucleus_Vertical.SetActive(false);
        PeriodicTable_Vertical.SetActive(false);
        LeftButton_Vertical.SetActive(false);
        RightButton_Vertical.SetActive(false);
        LeftBottomButton_Vertical.SetActive(false);
        RightBottomButton_Vertical.SetActive(false);


        // Same layout choice that Update makes. Storing Screen_HW_Rate here stops Update from
        // repeating it until the ratio changes.
        if (Mobile_Version == true)
        {
            Screen_HW_Rate = Screen.height * 100 / Screen.width;
            //定义宽高
            if (Screen.height > Screen.width)
            {
                ModeDisplay_Vertical.SetActive(true);
                PeriodicTable_Vertical.SetActive(true);
                AboutNucleus_Vertical.SetActive(true);
                LeftButton_Vertical.SetActive(true);
                RightButton_Vertical.SetActive(true);
                LeftBottomButton_Vertical.SetActive(true);
                RightBottomButton_Vertical.SetActive(true);
                //竖屏移动
                if (Mobile_Version == true)
                {
                    ModeDisplay.SetActive(false);
                    PeriodicTable.SetActive(false);
                    AboutNucleus.SetActive(false);
                    LeftButton.SetActive(false);
                    RightButton.SetActive(false);
                    LeftBottomButton.SetActive(false);
                    RightBottomButton.SetActive(false);
                }
            }
            // A square screen (height equal to width) matches neither branch, so the portrait
            // copies stay hidden and the landscape panels keep their scene state.
            if (Screen.height < Screen.width)
            {
                ModeDisplay.SetActive(true);
                PeriodicTable.SetActive(true);
                AboutNucleus.SetActive(true);
                LeftButton.SetActive(true);
                RightButton.SetActive(true);
                LeftBottomButton.SetActive(true);
                RightBottomButton.SetActive(true);
                if (Mobile_Version == true)
                {
                    ModeDisplay_Vertical.SetActive(false);
                    AboutNucleus_Vertical.SetActive(false);
                    PeriodicTable_Vertical.SetActive(false);
                    LeftButton_Vertical.SetActive(false);
                    RightButton_Vertical.SetActive(false);
                    LeftBottomButton_Vertical.SetActive(false);
                    RightBottomButton_Vertical.SetActive(false);
                }
            }
        }
        WebWarning_obj.SetActive(false);
    }

    /// <summary>
    /// Each target is reached by child name, so a legend child without a "Version" descendant makes
    /// Find return null and the assignment throw.
    /// </summary>
    private void Get_VersionNumber()
    {
        // i holds the child count and j walks from 0 to count - 1.
        for (int i = Obj_Legend.transform.childCount, j = 0; j < i; j++)
        {
            Obj_Legend.transform.GetChild(j).transform.Find("Version").GetComponent<Text>().text = Version_Inf;
        }
        ShowDetail.transform.Find("Version").GetComponent<Text>().text = Version_Inf;
        MoreInformarion.transform.Find("Version").GetComponent<Text>().text = Version_Inf;
        // This Text is reached through this object's own Canvas child, not through a serialized
        // field.
        transform.Find("Canvas").Find("Note-AboutAME-Help").Find("AME_Infor").Find("Panel").Find("Version").GetComponent<Text>().text = Version_Inf;

    }

    /// <summary>
    /// Runs four independent checks each frame, in this order: frame-rate restore, mobile
    /// orientation relayout, closing panels after a resize, and syncing the number overlay with the
    /// zoom level. Desktop builds then poll shortcuts.
    /// </summary>
    void Update()
    {
        if (Preventing_accidental_contact == true)
        {
            Time_fllow += Time.deltaTime;
            // With Min_FPS at 10 the threshold is 0.1 + 0.2 = 0.3 s. Because 0.2 is a double
            // literal, the comparison is done in double.
            if (Time_fllow > (1f / Min_FPS + 0.2))
            {
                // Restores the same cap that Start chose for the platform.
                if (Mobile_Version == false)
                {
                    Application.targetFrameRate = Min_FPS;
                }
                if (Mobile_Version == true)
                {
                    Application.targetFrameRate = Mobile_FPS;
                }
                Preventing_accidental_contact = false;
                Time_fllow = 0;
            }
        }
        //横竖屏视图切换
        if(Mobile_Version ==  true)
        {
            //修改数值比
            if (Screen_HW_Rate != (Screen.height * 100) / Screen.width)
            {
                // Integer division ignores small size changes. At width 1080, heights 2340 and
                // 2341 both give 216, so no relayout happens between them.
                Screen_HW_Rate = Screen.height * 100 / Screen.width;
                //定义宽高
                if (Screen.height > Screen.width)
                {
                    ModeDisplay_Vertical.SetActive(true);
                    PeriodicTable_Vertical.SetActive(true);
                    AboutNucleus_Vertical.SetActive(true);
                    LeftButton_Vertical.SetActive(true);
                    RightButton_Vertical.SetActive(true);
                    LeftBottomButton_Vertical.SetActive(true);
                    RightBottomButton_Vertical.SetActive(true);
                    if (Mobile_Version == true)
                    {
                        ModeDisplay.SetActive(false);
                        PeriodicTable.SetActive(false);
                        AboutNucleus.SetActive(false);
                        LeftButton.SetActive(false);
                        RightButton.SetActive(false);
                        LeftBottomButton.SetActive(false);
                        RightBottomButton.SetActive(false);
                    }
                }
                if (Screen.height < Screen.width)
                {
                    ModeDisplay.SetActive(true);
                    PeriodicTable.SetActive(true);
                    AboutNucleus.SetActive(true);
                    LeftButton.SetActive(true);
                    RightButton.SetActive(true);
                    LeftBottomButton.SetActive(true);
                    RightBottomButton.SetActive(true);
                    if (Mobile_Version == true)
                    {
                        ModeDisplay_Vertical.SetActive(false);
                        AboutNucleus_Vertical.SetActive(false);
                        PeriodicTable_Vertical.SetActive(false);
                        LeftButton_Vertical.SetActive(false);
                        RightButton_Vertical.SetActive(false);
                        LeftBottomButton_Vertical.SetActive(false);
                        RightBottomButton_Vertical.SetActive(false);
                    }
                }
            }
        }

        //窗口化后关闭窗口
        if(Screen.width != ShowDetail.GetComponent<Show_Detail>().Screen_W_Old || Screen.height != ShowDetail.GetComponent<Show_Detail>().Screen_H_Old || Screen.width != ShowDetail_Vertical.GetComponent<Show_Detail>().Screen_W_Old || Screen.height != ShowDetail_Vertical.GetComponent<Show_Detail>().Screen_H_Old)
        {
            // Any width or height that differs from the size last stored in either Show_Detail
            // closes the help note, and then closes each open detail panel together with its
            // MoreInformation panel.
            Obj_Help_Note.transform.GetComponent<Note_Button>().Close_Note();
            // NoDetail false means this panel is showing. Setting NoDetail back to true keeps the
            // Show_Detail state in step with the hidden Display_obj.
            if (ShowDetail.GetComponent<Show_Detail>().NoDetail == false)
            {
                ShowDetail.GetComponent<Show_Detail>().NoDetail = true;
                ShowDetail.GetComponent<Show_Detail>().Display_obj.SetActive(false);
                MoreInformarion.GetComponent<MoreInformation>().is_Open = false;
                MoreInformarion.SetActive(false);
                SecondaryInterface_Has_Open = false;
            }
            if (ShowDetail_Vertical.GetComponent<Show_Detail>().NoDetail == false)
            {
                ShowDetail_Vertical.GetComponent<Show_Detail>().NoDetail = true;
                ShowDetail_Vertical.GetComponent<Show_Detail>().Display_obj.SetActive(false);
                MoreInformarion_Vertical.GetComponent<MoreInformation>().is_Open = false;
                MoreInformarion_Vertical.SetActive(false);
                SecondaryInterface_Has_Open = false;
            }
            // Storing the new size in both components keeps this block from firing again until the
            // next resize. Both are written even when only one of them differed.
            ShowDetail.GetComponent<Show_Detail>().Screen_W_Old = Screen.width;
            ShowDetail.GetComponent<Show_Detail>().Screen_H_Old = Screen.height;
            ShowDetail_Vertical.GetComponent<Show_Detail>().Screen_W_Old = Screen.width;
            ShowDetail_Vertical.GetComponent<Show_Detail>().Screen_H_Old = Screen.height;
        }
        //在核素图缩放到一定程度将显示数字隐藏
        if(show_IonNumber == false && MapFather.GetComponent<Zoom>().NoText == true)
        {
            // The overlay turns on when Zoom reports NoText and off when NoText clears. The
            // show_IonNumber guard limits SetActive to one call per transition.
            obj_show_Number.SetActive(true);
            show_IonNumber = true;
        }
        if(show_IonNumber == true && MapFather.GetComponent<Zoom>().NoText == false)
        {
            obj_show_Number.SetActive(false);
            show_IonNumber = false;
        }
        //网页类快捷键

        if (Mobile_Version == false)
        {
            // Keyboard polling runs only on non-mobile builds.
            HotKey();
        }
    }

    /// <summary>
    /// Shortcuts fall into three groups. Letter and digit keys work only when no text input is
    /// active and UnPointer_Mode is off; Return works only while text input is active; Escape is
    /// checked always.
    /// </summary>
    void HotKey()
    {
        //网页热键
        if (InputText_Now == false && UnPointer_Mode == false)
        {

            // Set when N answers the exit prompt, so that the same N press does not also cycle the
            // neutron filter further down.
            bool ESC_OFF = false;
            //退出
            if (Esc_obj.transform.GetComponent<Note_Button>().Note_detial_Open == true)
            {
                // Y and N act as answers only while the exit note is open; Y calls ExitProgram on
                // that note.
                if (Input.GetKeyDown(KeyCode.Y)) { Esc_obj.transform.GetComponent<Note_Button>().ExitProgram(); }
                if (Input.GetKeyDown(KeyCode.N))
                {
                    Esc_obj.transform.GetComponent<Note_Button>().Close_Note();
                    ESC_OFF = true;
                }
            }

            //帮助
            if (Input.GetKeyDown(KeyCode.H))
            {
                // The guard lets only one branch run. Without it, a note opened by the first
                // branch would read as open in the second and be closed in the same key press.
                bool help_fenzhi = false;
                if (Obj_Help_Note.transform.GetComponent<Note_Button>().Note_detial_Open == false && help_fenzhi == false)
                {
                    Obj_Help_Note.transform.GetComponent<Note_Button>().Open_Note();
                    help_fenzhi = true;
                }
                if (Obj_Help_Note.transform.GetComponent<Note_Button>().Note_detial_Open == true && help_fenzhi == false)
                {
                    Obj_Help_Note.transform.GetComponent<Note_Button>().Close_Note();
                    help_fenzhi = true;
                }
            }

            //关于
            if (Input.GetKeyDown(KeyCode.A))
            {
                // Same single-branch guard as the help toggle, applied to the About note.
                bool about_fenzhi = false;
                if (Obj_About_Note.transform.GetComponent<Note_Button>().Note_detial_Open == false && about_fenzhi == false)
                {
                    Obj_About_Note.transform.GetComponent<Note_Button>().Open_Note();
                    about_fenzhi = true;
                }
                if (Obj_About_Note.transform.GetComponent<Note_Button>().Note_detial_Open == true && about_fenzhi == false)
                {
                    Obj_About_Note.transform.GetComponent<Note_Button>().Close_Note();
                    about_fenzhi = true;
                }
            }

            //图例
            if (Input.GetKeyDown(KeyCode.L))
            {
                // L calls Legend_Dispaly on Canvas_obj's Legend component.
                Canvas_obj.transform.GetComponent<Legend>().Legend_Dispaly();
            }

            //模式
            if (Input.GetKeyDown(KeyCode.D))
            {
                // D calls Creat_ModeMenu on Canvas_obj's DisPlay_Mode component.
                Canvas_obj.transform.GetComponent<DisPlay_Mode>().Creat_ModeMenu();
            }

            //表格
            if (Input.GetKeyDown(KeyCode.S))
            {
                // S calls the same Creat_periodic_table method that Escape calls when
                // Table_of_elements reports Has_Opened.
                Canvas_obj.transform.GetComponent<Table_of_elements>().Creat_periodic_table();

            }

            // P steps the proton parity filter through the same method the buttons use.
            if (Input.GetKeyDown(KeyCode.P))
            {
                Change_Z_odd_even();
            }

            //中子数图
            if (Input.GetKeyDown(KeyCode.N) && ESC_OFF == false)
            {
                // Skipped in the frame when N has just closed the exit prompt.
                Change_n_odd_even();
            }
            //显示微观
            if (Input.GetKeyDown(KeyCode.G))
            {
                // G calls macrography_view on the Legend component.
                Canvas_obj.transform.GetComponent<Legend>().macrography_view();
            }
            //幻数线
            if (Input.GetKeyDown(KeyCode.M))
            {
                // M toggles the magic-number lines and their buttons.
                ShoworHide_MagicNumber();
            }
            //显示同质异能素
            if (Input.GetKeyDown(KeyCode.I))
            {
                ShoworHide_Isomer();
            }
            //换图底色
            if (Input.GetKeyDown(KeyCode.B))
            {
                // B calls Open_Close_ColorPalette on the background's BackDrop_ColorChange
                // component.
                Obj_BackGround.GetComponent<BackDrop_ColorChange>().Open_Close_ColorPalette();
            }



            //快捷键切换
            //单个高亮(0)
            if (Input.GetKeyDown(KeyCode.Alpha1))
            {
                // Digit keys 1 to 7 map to ModeChangeto_0 to ModeChangeto_6 on Obj_Canvas's
                // DisPlay_Mode. The L, D and S keys go through Canvas_obj instead.
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_0();
            }
            //主图集高亮(1)
            if (Input.GetKeyDown(KeyCode.Alpha2))
            {
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_1();
            }
            //衰变模式(2)
            if (Input.GetKeyDown(KeyCode.Alpha3))
            {
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_2();
            }
            //选区变色(3)
            if (Input.GetKeyDown(KeyCode.Alpha4))
            {
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_3();
            }
            //丰度(4)
            if (Input.GetKeyDown(KeyCode.Alpha5))
            {
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_4();
            }
            //半衰期(5)
            if (Input.GetKeyDown(KeyCode.Alpha6))
            {
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_5();
            }
            //通道(6)
            if (Input.GetKeyDown(KeyCode.Alpha7))
            {
                Obj_Canvas.GetComponent<DisPlay_Mode>().ModeChangeto_6();
            }
        }

        //快速定位
        if (InputText_Now == true)
        {
            // The orientation decides which quick-position box handles Return. On a square screen
            // neither box runs.
            if (Input.GetKeyDown(KeyCode.Return) && Screen.width > Screen.height)
            {
                Quickly_position.GetComponent<Quickly_Position>().PositionNuclide();
            }
            if (Input.GetKeyDown(KeyCode.Return) && Screen.width < Screen.height)
            {
                Quickly_position2.GetComponent<Quickly_Position>().PositionNuclide();
            }
        }

        //ESC热键
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // esc_fenzhi makes Escape close only the first open item in this order: help, about,
            // paper-mark notes, SPE notes, more-information panels, detail panels, periodic table.
            // If none of these is open and the exit note is closed, Escape opens the exit note.
            bool esc_fenzhi = false;

            if (Obj_Help_Note.transform.GetComponent<Note_Button>().Note_detial_Open == true && esc_fenzhi == false)
            {
                Obj_Help_Note.transform.GetComponent<Note_Button>().Close_Note();
                esc_fenzhi = true;
            }

            if (Obj_About_Note.transform.GetComponent<Note_Button>().Note_detial_Open == true && esc_fenzhi == false)
            {
                Obj_About_Note.transform.GetComponent<Note_Button>().Close_Note();
                esc_fenzhi = true;
            }
            if (PaperMark_Note.transform.GetComponent<Note_Button>().Note_detial_Open == true && esc_fenzhi == false)
            {
                PaperMark_Note.transform.GetComponent<Note_Button>().Close_Note();
                esc_fenzhi = true;
            }
            if (PaperMark_Note_Vertical.transform.GetComponent<Note_Button>().Note_detial_Open == true && esc_fenzhi == false)
            {
                PaperMark_Note_Vertical.transform.GetComponent<Note_Button>().Close_Note();
                esc_fenzhi = true;
            }
            if (SPE_Note.transform.GetComponent<Note_Button>().Note_detial_Open == true && esc_fenzhi == false)
            {
                SPE_Note.transform.GetComponent<Note_Button>().Close_Note();
                esc_fenzhi = true;
            }
            if (SPE_Note_Vertical.transform.GetComponent<Note_Button>().Note_detial_Open == true && esc_fenzhi == false)
            {
                SPE_Note_Vertical.transform.GetComponent<Note_Button>().Close_Note();
                esc_fenzhi = true;
            }

            if (MoreInformarion.GetComponent<MoreInformation>().is_Open == true && esc_fenzhi == false)
            {
                MoreInformarion.GetComponent<MoreInformation>().is_Open = false;
                MoreInformarion.SetActive(false);
                esc_fenzhi = true;
            }
            if (MoreInformarion_Vertical.GetComponent<MoreInformation>().is_Open == true && esc_fenzhi == false)
            {
                MoreInformarion_Vertical.GetComponent<MoreInformation>().is_Open = false;
                MoreInformarion_Vertical.SetActive(false);
                esc_fenzhi = true;
            }
            if (ShowDetail.GetComponent<Show_Detail>().NoDetail == false && esc_fenzhi == false)
            {
                ShowDetail.GetComponent<Show_Detail>().Hidden_Display();
                esc_fenzhi = true;
            }
            if (ShowDetail_Vertical.GetComponent<Show_Detail>().NoDetail == false && esc_fenzhi == false)
            {
                ShowDetail_Vertical.GetComponent<Show_Detail>().Hidden_Display();
                esc_fenzhi = true;
            }
            if (Canvas_obj.GetComponent<Table_of_elements>().Has_Opened == true && esc_fenzhi == false)
            {
                Canvas_obj.transform.GetComponent<Table_of_elements>().Creat_periodic_table();
                esc_fenzhi = true;
            }
            if (Esc_obj.transform.GetComponent<Note_Button>().Note_detial_Open == false && esc_fenzhi == false)
            {
                Esc_obj.transform.GetComponent<Note_Button>().Open_Note();
                esc_fenzhi = true;
            }

            // Clears IMGUI keyboard focus on every Escape press.
            UnityEngine.GUI.FocusControl(null);
            // GetKeyDown is still true in this frame, so this runs only when no branch above
            // fired, which happens when the exit note was already open. A second Escape on the
            // exit prompt therefore quits.
            if (Input.GetKeyDown(KeyCode.Escape) && esc_fenzhi == false)
            {
                Debug.Log("Quit");
                Application.Quit();
            }
        }
    }

    /// <summary>
    /// Re-enables every legend entry flagged in Mode_Disable for the legend that Mode_number
    /// selects. Each entry gets its saved colour and a white label, and then its flag is cleared.
    /// </summary>
    public void Show_or_Hide(int Mode_number)
    {
        int Mode_number3 = Mode_number;
        // Values past the last legend are clamped to it. With 8 legend children, Mode_number 1000
        // selects child 7.
        if (Mode_number3 > Obj_Legend.transform.childCount - 1)
        {
            Mode_number3 = Obj_Legend.transform.childCount - 1;
        }
        Debug.Log(Obj_Legend.transform.GetChild(Mode_number3).name);
        // The loop runs over a fixed 50 indices, matching Mode_LegendMax. Flags are cleared for
        // every index, but colours are restored only for indices below the chosen legend's
        // childCount.
        for (int i = 0; i < 50; i++)
        {
            if(Mode_Disable[i] == true)
            {
                Show_Mode_Child[i] = true;

                if (i < Obj_Legend.transform.GetChild(Mode_number3).transform.childCount) 
                { 
                    int a = i;
                    // For Mode_number 1000 the entries are addressed in reverse: flag i maps to
                    // child 20 - i, so flag 0 → child 20 and flag 5 → child 15.
                    if (Mode_number == 1000) { a = 20 - i; }
                    Debug.Log(Obj_Legend.transform.GetChild(Mode_number3).transform.GetChild(a).transform.name);
                    Obj_Legend.transform.GetChild(Mode_number3).transform.GetChild(a).transform.GetComponent<Image>().color = Color_old[i];
                    Obj_Legend.transform.GetChild(Mode_number3).transform.GetChild(a).transform.GetChild(0).transform.GetComponent<Text>().color = Color.white;
                }
                Mode_Disable[i] = false;
            }
        }
        showIonNumber = 0;
    }

    /// <summary>
    /// Advances Z_odd_even one step and recolours both proton buttons: dark red labelled Odd-Z,
    /// dark green labelled Even-Z, or black labelled All-Z.
    /// </summary>
    public void Change_Z_odd_even()
    {
        // The switch flag keeps later checks from seeing the value just set. Without it, starting
        // from 0 would run all three branches in turn and end back at 0.
        bool Z_odd_even_swiches = false;
        if (Z_odd_even == 0 && Z_odd_even_swiches == false)
        {
            Z_odd_even_swiches = true;
            showIonNumber = 0;
            Z_odd_even = 1;
            Obj_proton.transform.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
            Obj_proton.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Odd-Z";
            Obj_proton_Vertical.transform.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
            Obj_proton_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Odd-Z";
            // Every step increments Refresh_Show_Mode exactly once.
            Refresh_Show_Mode++;

            
        }
        if (Z_odd_even == 1 && Z_odd_even_swiches == false)
        {
            Z_odd_even_swiches = true;
            showIonNumber = 0;
            Z_odd_even = 2;
            // Green uses the same 75/255 channel level as the red of the odd state.
            Obj_proton.transform.GetComponent<Image>().color = new Color(0f / 255f, 75F / 255f, 0f / 255f);
            Obj_proton.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Even-Z";
            Obj_proton_Vertical.transform.GetComponent<Image>().color = new Color(0f / 255f, 75f / 255f, 0f / 255f);
            Obj_proton_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Even-Z";
            Refresh_Show_Mode++;
        }
        if (Z_odd_even == 2 && Z_odd_even_swiches == false)
        {
            showIonNumber = 0;
            Z_odd_even_swiches = true;
            Z_odd_even = 0;
            // The All-Z state shows a black button.
            Obj_proton.transform.GetComponent<Image>().color = new Color(0, 0f / 255f, 0f / 255f);
            Obj_proton.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "All-Z";
            Obj_proton_Vertical.transform.GetComponent<Image>().color = new Color(0f / 255f, 0f / 255f, 0f / 255f);
            Obj_proton_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "All-Z";
            Refresh_Show_Mode++;
        }
    }

    /// <summary>
    /// Same three-step cycle as Change_Z_odd_even, applied to N_odd_even and the neutron buttons,
    /// with the same colours.
    /// </summary>
    public void Change_n_odd_even()
    {
        // Like the proton switch flag, it makes each call advance exactly one step.
        bool N_odd_even_swiches = false;

        if (N_odd_even == 0 && N_odd_even_swiches == false)
        {
            showIonNumber = 0;
            N_odd_even_swiches = true;
            N_odd_even = 1;
                Obj_neutron.transform.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
                Obj_neutron.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Odd-n";
                Obj_neutron_Vertical.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
                Obj_neutron_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Odd-n";
            Refresh_Show_Mode++;
        }
        if (N_odd_even == 1 && N_odd_even_swiches == false)
        {
            showIonNumber = 0;
            N_odd_even_swiches = true;
            N_odd_even = 2;
            Obj_neutron.transform.GetComponent<Image>().color = new Color(0f / 255f, 75F / 255f, 0f / 255f);
            Obj_neutron.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Even-n";
            Obj_neutron_Vertical.transform.GetComponent<Image>().color = new Color(0f / 255f, 75F / 255f, 0f / 255f);
            Obj_neutron_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "Even-n";
            Refresh_Show_Mode++;
        }
        if (N_odd_even == 2 && N_odd_even_swiches == false)
        {
            showIonNumber = 0;
            N_odd_even_swiches = true;
            N_odd_even = 0;
            Obj_neutron.transform.GetComponent<Image>().color = new Color(0f / 255f, 0f / 255f, 0f / 255f);
            Obj_neutron.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "All-n";
            Obj_neutron_Vertical.transform.GetComponent<Image>().color = new Color(0f / 255f, 0f / 255f, 0f / 255f);
            Obj_neutron_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "All-n";
            Refresh_Show_Mode++;
        }
    }

    /// <summary>
    /// Flips Showing_MagicNumber. The lines are hidden by setting CanvasGroup alpha to 0, not by
    /// deactivating them, so their objects stay active.
    /// </summary>
    public void ShoworHide_MagicNumber()
    {
        // Stops the second branch from undoing the first branch within the same call.
        bool Have_HiddenorShow = false;
        if (Showing_MagicNumber == true && Have_HiddenorShow == false)
        {
            MagnicNumber_N.transform.GetComponent<CanvasGroup>().alpha = 0;
            MagnicNumber_P.transform.GetComponent<CanvasGroup>().alpha = 0;
            Showing_MagicNumber = false;
            Obj_MNL.transform.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
            Obj_MNL.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "M.N.L.OFF";
            Obj_MNL_Vertical.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
            Obj_MNL_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "M.N.L.OFF";
            Have_HiddenorShow = true;
        }
        if (Showing_MagicNumber == false && Have_HiddenorShow == false)
        {
            MagnicNumber_N.transform.GetComponent<CanvasGroup>().alpha = 1;
            MagnicNumber_P.transform.GetComponent<CanvasGroup>().alpha = 1;
            Showing_MagicNumber = true;
            Obj_MNL.transform.GetComponent<Image>().color = new Color(0f / 255f, 75F / 255f, 0f / 255f);
            Obj_MNL.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "M.N.L.ON";
            Obj_MNL_Vertical.transform.GetComponent<Image>().color = new Color(0f / 255f, 75f / 255f, 0f / 255f);
            Obj_MNL_Vertical.transform.GetChild(0).transform.GetComponent<TextMeshProUGUI>().text = "M.N.L.ON";
            Have_HiddenorShow = true;
        }
    }

    /// <summary>
    /// Per instance, unlike Showing_MagicNumber, which is static.
    /// </summary>
    public bool Showing_Isomer = true;
    /// <summary>
    /// Walks MapFather's direct children that carry Show_Name. Isomer_showNumber 1 toggles child 0,
    /// 2 toggles children 0 and 1, and any other value leaves the cell alone. The buttons then turn
    /// dark red with "isomer OFF" or dark green with "isomer".
    /// </summary>
    public void ShoworHide_Isomer()
    {
        // The same single-branch guard as in ShoworHide_MagicNumber.
        bool Have_HiddenorShow = false;
        if (Showing_Isomer == true && Have_HiddenorShow == false)
        {
            for(int i = 0; i < MapFather.transform.childCount; i++)
            {
                if (MapFather.transform.GetChild(i).GetComponent<Show_Name>() != null)
                {
                    // A cell with setting 2 needs at least two children, otherwise GetChild(1)
                    // throws.
                    int Isomer_showSettings = MapFather.transform.GetChild(i).GetComponent<Show_Name>().Isomer_showNumber;
                    if(Isomer_showSettings == 1) { MapFather.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(false); }
                    if(Isomer_showSettings == 2) 
                    { 
                        MapFather.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(false);
                        MapFather.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(false);
                    }
                }
            }
            // The buttons are recoloured after the loop, so a throw inside the loop leaves them
            // and Showing_Isomer unchanged.
            Button_Isomer.transform.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
            Button_Isomer.transform.GetChild(0).transform.GetComponent<Text>().text = "isomer OFF";
            Button_Isomer_Vertical.transform.GetComponent<Image>().color = new Color(75f / 255f, 0f / 255f, 0f / 255f);
            Button_Isomer_Vertical.transform.GetChild(0).transform.GetComponent<Text>().text = "isomer OFF";
            Showing_Isomer = false;
            Have_HiddenorShow = true;
        }
        if (Showing_Isomer == false && Have_HiddenorShow == false)
        {
            // Mirror of the hiding loop: the same children are reactivated for settings 1 and 2.
            for (int i = 0; i < MapFather.transform.childCount; i++)
            {
                if (MapFather.transform.GetChild(i).GetComponent<Show_Name>() != null)
                {
                    int Isomer_showSettings = MapFather.transform.GetChild(i).GetComponent<Show_Name>().Isomer_showNumber;
                    if (Isomer_showSettings == 1) { MapFather.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(true); }
                    if (Isomer_showSettings == 2)
                    {
                        MapFather.transform.GetChild(i).gameObject.transform.GetChild(0).gameObject.SetActive(true);
                        MapFather.transform.GetChild(i).gameObject.transform.GetChild(1).gameObject.SetActive(true);
                    }
                }
            }
            Button_Isomer.transform.GetComponent<Image>().color = new Color(0f / 255f, 75F / 255f, 0f / 255f);
            Button_Isomer.transform.GetChild(0).transform.GetComponent<Text>().text = "isomer";
            Button_Isomer_Vertical.transform.GetComponent<Image>().color = new Color(0f / 255f, 75f / 255f, 0f / 255f);
            Button_Isomer_Vertical.transform.GetChild(0).transform.GetComponent<Text>().text = "isomer";
            Showing_Isomer = true;
            Have_HiddenorShow = true;
        }
    }
}
