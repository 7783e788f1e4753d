/*
 * Drives the menus that choose how the nuclide map is drawn and which dripline overlays it shows.
 * The mode-change methods first tell the shared User component to undo the previous mode, then
 * store the new mode in the static User.Show_Mode, reset the legend flags and rebuild the map. The
 * dripline methods do no drawing: each reads an open flag held by the DriplineLegend component and
 * asks that component to flip it. Open/closed bools on this object mirror the active state of each
 * menu panel, and most toggles test the bool rather than the panel. Update watches the screen's
 * height-to-width ratio and closes any open mode menu when it changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class DisPlay_Mode : MonoBehaviour
{
    /// <summary>
    /// Both the User component and the Creat_Nuclide_Map component are fetched from this object on
    /// every call that needs them (Start, the mode changes, the isomer scan and the BE read), so
    /// both components must sit on it.
    /// </summary>
    public GameObject UserSet;        //设置
    public GameObject NuclideMap;        //核素图
    /// <summary>
    /// Its DriplineLegend component owns the per-line flags such as Dripline_DZ28_Sn_Open; the
    /// ShowOrHide_S* methods here only read those flags, and Get_Dripline_Number is the only call
    /// this class makes to change them.
    /// </summary>
    public GameObject DriplineLegend; //滴线图图例
    /// <summary>
    /// Shown and hidden by Creat_ModeMenu; the mode-change methods also hide it, mode 3 only once
    /// its isomer scan has succeeded.
    /// </summary>
    public GameObject ModeMenu;       //界面模式菜单
    /// <summary>
    /// Toggled by Open_TheoreticalModel and forced hidden by Start and by the closing branch of
    /// Creat_ModeMenu.
    /// </summary>
    public GameObject TheoreticalModel;       //理论模型菜单
    /// <summary>
    /// Hidden in Start on the mobile build; no method in this class shows it again.
    /// </summary>
    public GameObject Theory_Mode;       //理论模型开关
    public GameObject Help_obj;

    public Vector3 Creat_Location;

    /// <summary>
    /// Must stay in step with ModeMenu's active state: the toggle decides what to do from this flag
    /// alone, so changing one without the other makes the next click act opposite to what is on
    /// screen.
    /// </summary>
    public bool Has_Opened;        //标识是否已打开模式菜单
    /// <summary>
    /// Mirrors TheoreticalModel's active state; the mode-change methods call Open_TheoreticalModel
    /// only when it is true, which makes that call a close.
    /// </summary>
    public bool TheoreticalModel_Opened;        //标识是否已打开理论模型菜单

    /// <summary>
    /// Has its own flag and its own toggle; opening or closing this menu does not affect ModeMenu,
    /// and the reverse holds too.
    /// </summary>
    public GameObject ModeMenu_Vertical;
    public bool Has_Opened_Vertical;        //标识是否已打开模式菜单

    
    /// <summary>
    /// Static, so it is shared by every instance and starts at 0. It holds the value handed to
    /// User.Show_or_Hide at the start of the next mode change, which is normally the mode just set,
    /// except that modes 10 to 19 store a different number.
    /// </summary>
    public static int ModeNUmber_Old;
    public GameObject Marginal_0;//显示模式0的按钮：仅窄边窗口有效
    public GameObject Marginal_1;//显示模式1的按钮：仅窄边窗口有效
    public GameObject Marginal_2;//显示模式2的按钮：仅窄边窗口有效
    public GameObject Marginal_3;//显示模式3的按钮：仅窄边窗口有效
    public GameObject Marginal_4;//显示模式4的按钮：仅窄边窗口有效
    /// <summary>
    /// Height times 100, divided by width in integer arithmetic, so the fraction is dropped: a
    /// 1920x1080 window gives 108000 / 1920 = 56, and a 1080x1920 window gives 177. Update compares
    /// this snapshot with the current value to notice a change of aspect.
    /// </summary>
    private int Screen_HW_Rate;

    //滴线图
    public bool Dripline_DZ28_Open;
    /// <summary>
    /// Each Dripline_&lt;model&gt;_Open flag, including the DZ28 one declared just above, mirrors
    /// whether that model's "Sn-S2n-Sp-S2p" child object is active; only the matching
    /// ShowOrHide_Dripline_&lt;model&gt; method sets it and the object together.
    /// </summary>
    public bool Dripline_ETFSI_2_Open;
    public bool Dripline_FRDM12_Open;
    public bool Dripline_FRDM95_Open;
    public bool Dripline_HFB27_Open;
    public bool Dripline_KTUY05_Open;
    public bool Dripline_RMF_Open;
    public bool Dripline_WS4_Open;

    //理论模型菜单
    public GameObject Menu_3rd_1;
    /// <summary>
    /// Menu_3rd_1 to Menu_3rd_8 are the eight submenus that the Open_TheoreticalModel3rd_n methods
    /// open one at a time.
    /// </summary>
    public GameObject Menu_3rd_2;
    public GameObject Menu_3rd_3;
    public GameObject Menu_3rd_4;
    public GameObject Menu_3rd_5;
    public GameObject Menu_3rd_6;
    public GameObject Menu_3rd_7;
    public GameObject Menu_3rd_8;

    /// <summary>
    /// After any Open_TheoreticalModel3rd_n call at most one of these flags is true, and
    /// Open_TheoreticalModel clears them all; each flag must match the active state of the Menu_3rd
    /// object with the same number.
    /// </summary>
    private bool Open3rd_1;
    private bool Open3rd_2;
    private bool Open3rd_3;
    private bool Open3rd_4;
    private bool Open3rd_5;
    private bool Open3rd_6;
    private bool Open3rd_7;
    private bool Open3rd_8;




    // Start is called before the first frame update
    void Start()
    {
        // Taking the ratio snapshot before anything else stops Update from seeing a change on the
        // first frame. The menus are then hidden and their flags cleared, whatever state the scene
        // was saved in.
        Screen_HW_Rate = (Screen.height * 100) / Screen.width;
        ModeMenu.SetActive(false);
        ModeMenu_Vertical.SetActive(false);
        Has_Opened = false;
        TheoreticalModel.SetActive(false);
        TheoreticalModel_Opened = false;
        // On the mobile build the theory-model switch and the help object are hidden for the whole
        // session.
        if (UserSet.GetComponent<User>().Mobile_Version)//手机版
        {
            Theory_Mode.SetActive(false);
            Help_obj.SetActive(false);
        }
    }

    public void Creat_ModeMenu()            //当前窗口比例宽大于高
    {
        // Toggle for the landscape mode menu. The local operated flag lets only one of the two
        // branches run per call: the first branch sets Has_Opened to true, so without the flag the
        // second branch would match at once and close the menu again in the same click.
        bool operated = false;
        //点击生成并打开模式菜单
        if (Has_Opened == false && operated == false)
        {
            // Refreshing the snapshot when opening means Update compares against the ratio at
            // which the menu was shown, so only a later resize closes it.
            Screen_HW_Rate = (Screen.height * 100) / Screen.width;
            Has_Opened = true;
            ModeMenu.SetActive(true);
            operated = true;
        }
        //点击关闭模式下拉菜单
        if (Has_Opened == true && operated == false)
        {
            Has_Opened = false;
            ModeMenu.SetActive(false);
            // Closing the mode menu also closes the theory-model panel. The Open3rd flags are left
            // as they are; Open_TheoreticalModel clears them the next time the panel opens.
            TheoreticalModel_Opened = false;
            TheoreticalModel.SetActive(false);
            Screen_HW_Rate = (Screen.height * 100) / Screen.width;

            // Only the FRDM12, HFB27 and KTUY05 dripline submenus are collapsed here. Each call
            // happens only while its flag is true, so the toggle takes its closing branch and
            // leaves the flag false; the other five models keep their state.
            if(Dripline_FRDM12_Open)
            {
                ShowOrHide_Dripline_FRDM12();
            }
            if (Dripline_HFB27_Open)
            {
                ShowOrHide_Dripline_HFB27();
            }
            if (Dripline_KTUY05_Open)
            {
                ShowOrHide_Dripline_KTUY05();
            }

            operated = true;
        }

    }

    public void Creat_ModeMenu_Vertical() //当前窗口比例高大于宽
    {
        // Same open/close toggle for the portrait menu, using Has_Opened_Vertical. The closing
        // branch does not touch the theory panel or any dripline submenu.
        bool operated = false;
        //点击生成并打开模式菜单
        if (Has_Opened_Vertical == false && operated == false)
        {
            Screen_HW_Rate = (Screen.height * 100) / Screen.width;
            Has_Opened_Vertical = true;
            ModeMenu_Vertical.SetActive(true);
            operated = true;
        }
        //点击关闭模式下拉菜单
        if (Has_Opened_Vertical == true && operated == false)
        {
            Has_Opened_Vertical = false;
            ModeMenu_Vertical.SetActive(false);
            Screen_HW_Rate = (Screen.height * 100) / Screen.width;
            operated = true;
        }

    }
    // Update is called once per frame
    void Update()
    {
        //比例改变后，模式菜单自动回到弹出前最初位置
        if (Screen_HW_Rate != (Screen.height * 100) / Screen.width)
        {
            // Runs only on a frame where the integer ratio differs from the snapshot, for example
            // 56 becoming 177 when the window turns from 1920x1080 to 1080x1920. With a flag true,
            // each toggle takes its closing branch, and both toggles refresh the snapshot, so this
            // block fires once per change. If neither menu is open, nothing refreshes the
            // snapshot, and the test stays true each frame with no effect until a menu is opened.
            if (Has_Opened == true)
            {
                Creat_ModeMenu();
            }
            if (Has_Opened_Vertical == true)
            {
                Creat_ModeMenu_Vertical();   
            }
        }

    }

    //滴线图开关
    //DZ28 Sn
    public void ShowOrHide_Sn_Dripline_DZ28()
    {
        // Reads the legend's flag and asks the legend for the opposite state with
        // Get_Dripline_Number(code, bool). The flag is read again for the second test, after the
        // first call may have flipped it; operated stops that second test from undoing the first
        // branch. The codes follow a fixed pattern: model index 1 to 8 (DZ28, ETFSI_2, FRDM12,
        // FRDM95, HFB27, KTUY05, RMF, WS4), plus 0 for Sn, 10 for S2n, 20 for Sp and 30 for S2p.
        // For example, FRDM12 S2p is 3 + 30 = 33.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(1, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(1, false);
        }
    }
    //DZ28 S2n
    public void ShowOrHide_S2n_Dripline_DZ28()
    {
        // DZ28 S2n: index 1 plus the S2n offset 10 gives 11.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(11, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(11, false);
        }
    }
    //DZ28 Sp
    public void ShowOrHide_Sp_Dripline_DZ28()
    {
        // DZ28 Sp: 1 + 20 = 21.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(21, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(21, false);
        }
    }
    //DZ28 S2p
    public void ShowOrHide_S2p_Dripline_DZ28()
    {
        // DZ28 S2p: 1 + 30 = 31.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(31, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_DZ28_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(31, false);
        }
    }
    //DZ28
    public void ShowOrHide_Dripline_DZ28()
    {
        // Shows or hides this model's "Sn-S2n-Sp-S2p" child, found by walking a fixed chain of
        // child names from this object's transform on every call. Transform.Find returns null when
        // a name is missing, so renaming or moving any object on that path makes the chained call
        // throw. The flag is set together with SetActive so the two stay in step.
        bool operated = false;

        if (Dripline_DZ28_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("DZ28").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_DZ28_Open = true;
        }

        if (Dripline_DZ28_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("DZ28").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_DZ28_Open = false;
        }
    }

    //ETFSI_2 Sn
    public void ShowOrHide_Sn_Dripline_ETFSI_2()
    {
        // ETFSI_2 uses model index 2, so its codes are 2, 12, 22 and 32.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(2, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(2, false);
        }
    }
    //ETFSI_2 S2n
    public void ShowOrHide_S2n_Dripline_ETFSI_2()
    {
        // 2 + 10 = 12 for ETFSI_2 S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(12, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(12, false);
        }
    }
    //ETFSI_2 Sp
    public void ShowOrHide_Sp_Dripline_ETFSI_2()
    {
        // 2 + 20 = 22 for ETFSI_2 Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(22, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(22, false);
        }
    }
    //ETFSI_2 S2p
    public void ShowOrHide_S2p_Dripline_ETFSI_2()
    {
        // 2 + 30 = 32 for ETFSI_2 S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(32, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_ETFSI_2_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(32, false);
        }
    }
    //ETFSI_2
    public void ShowOrHide_Dripline_ETFSI_2()
    {
        // Same lookup path as DZ28 with the "ETFSI_2" segment; its flag is the only state kept on
        // this object for it.
        bool operated = false;

        if (Dripline_ETFSI_2_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("ETFSI_2").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_ETFSI_2_Open = true;
        }

        if (Dripline_ETFSI_2_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("ETFSI_2").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_ETFSI_2_Open = false;
        }
    }

    //FRDM12 Sn
    public void ShowOrHide_Sn_Dripline_FRDM12()
    {
        // FRDM12 uses model index 3: codes 3, 13, 23, 33.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(3, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(3, false);
        }
    }
    //FRDM12 S2n
    public void ShowOrHide_S2n_Dripline_FRDM12()
    {
        // 3 + 10 = 13 for FRDM12 S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(13, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(13, false);
        }
    }
    //FRDM12 Sp
    public void ShowOrHide_Sp_Dripline_FRDM12()
    {
        // 3 + 20 = 23 for FRDM12 Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(23, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(23, false);
        }
    }
    //FRDM12 S2p
    public void ShowOrHide_S2p_Dripline_FRDM12()
    {
        // 3 + 30 = 33 for FRDM12 S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(33, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM12_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(33, false);
        }
    }
    //FRDM12
    public void ShowOrHide_Dripline_FRDM12()
    {
        // Besides the button, Creat_ModeMenu calls this while the flag is true, so it collapses
        // the submenu whenever the mode menu is closed.
        bool operated = false;

        if (Dripline_FRDM12_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("FRDM12").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_FRDM12_Open = true;
        }

        if (Dripline_FRDM12_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("FRDM12").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_FRDM12_Open = false;
        }
    }

    //FRDM95 Sn
    public void ShowOrHide_Sn_Dripline_FRDM95()
    {
        // FRDM95 uses model index 4: codes 4, 14, 24, 34.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(4, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(4, false);
        }
    }
    //FRDM95 S2n
    public void ShowOrHide_S2n_Dripline_FRDM95()
    {
        // 4 + 10 = 14 for FRDM95 S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(14, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(14, false);
        }
    }
    //FRDM95 Sp
    public void ShowOrHide_Sp_Dripline_FRDM95()
    {
        // 4 + 20 = 24 for FRDM95 Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(24, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(24, false);
        }
    }
    //FRDM95 S2p
    public void ShowOrHide_S2p_Dripline_FRDM95()
    {
        // 4 + 30 = 34 for FRDM95 S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(34, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_FRDM95_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(34, false);
        }
    }
    //FRDM95
    public void ShowOrHide_Dripline_FRDM95()
    {
        // Same path pattern with the "FRDM95" segment; closing the mode menu leaves this submenu
        // as it is.
        bool operated = false;

        if (Dripline_FRDM95_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("FRDM95").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_FRDM95_Open = true;
        }

        if (Dripline_FRDM95_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("FRDM95").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_FRDM95_Open = false;
        }
    }

    //HFB27 Sn
    public void ShowOrHide_Sn_Dripline_HFB27()
    {
        // HFB27 uses model index 5: codes 5, 15, 25, 35.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(5, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(5, false);
        }
    }
    //HFB27 S2n
    public void ShowOrHide_S2n_Dripline_HFB27()
    {
        // 5 + 10 = 15 for HFB27 S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(15, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(15, false);
        }
    }
    //HFB27 Sp
    public void ShowOrHide_Sp_Dripline_HFB27()
    {
        // 5 + 20 = 25 for HFB27 Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(25, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(25, false);
        }
    }
    //HFB27 S2p
    public void ShowOrHide_S2p_Dripline_HFB27()
    {
        // 5 + 30 = 35 for HFB27 S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(35, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_HFB27_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(35, false);
        }
    }
    //HFB27
    public void ShowOrHide_Dripline_HFB27()
    {
        // Also called from Creat_ModeMenu's closing branch, only while the flag is true, so that
        // call always hides the submenu.
        bool operated = false;

        if (Dripline_HFB27_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("HFB27").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_HFB27_Open = true;
        }

        if (Dripline_HFB27_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("HFB27").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_HFB27_Open = false;
        }
    }

    //KTUY05 Sn
    public void ShowOrHide_Sn_Dripline_KTUY05()
    {
        // KTUY05 uses model index 6: codes 6, 16, 26, 36.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(6, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(6, false);
        }
    }
    //KTUY05 S2n
    public void ShowOrHide_S2n_Dripline_KTUY05()
    {
        // 6 + 10 = 16 for KTUY05 S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(16, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(16, false);
        }
    }
    //KTUY05 Sp
    public void ShowOrHide_Sp_Dripline_KTUY05()
    {
        // 6 + 20 = 26 for KTUY05 Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(26, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(26, false);
        }
    }
    //KTUY05 S2p
    public void ShowOrHide_S2p_Dripline_KTUY05()
    {
        // 6 + 30 = 36 for KTUY05 S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(36, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_KTUY05_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(36, false);
        }
    }
    //KTUY05
    public void ShowOrHide_Dripline_KTUY05()
    {
        // Also collapsed by Creat_ModeMenu when the mode menu closes while this flag is true.
        bool operated = false;

        if (Dripline_KTUY05_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("KTUY05").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_KTUY05_Open = true;
        }

        if (Dripline_KTUY05_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("KTUY05").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_KTUY05_Open = false;
        }
    }

    //RMF Sn
    public void ShowOrHide_Sn_Dripline_RMF()
    {
        // RMF uses model index 7: codes 7, 17, 27, 37.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(7, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(7, false);
        }
    }
    //RMF S2n
    public void ShowOrHide_S2n_Dripline_RMF()
    {
        // 7 + 10 = 17 for RMF S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(17, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(17, false);
        }
    }
    //RMF Sp
    public void ShowOrHide_Sp_Dripline_RMF()
    {
        // 7 + 20 = 27 for RMF Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(27, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(27, false);
        }
    }
    //RMF S2p
    public void ShowOrHide_S2p_Dripline_RMF()
    {
        // 7 + 30 = 37 for RMF S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(37, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_RMF_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(37, false);
        }
    }
    //RMF
    public void ShowOrHide_Dripline_RMF()
    {
        // Same path pattern with the "RMF" segment; its state survives the mode menu being closed.
        bool operated = false;

        if (Dripline_RMF_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("RMF").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_RMF_Open = true;
        }

        if (Dripline_RMF_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("RMF").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_RMF_Open = false;
        }
    }

    //WS4 Sn
    public void ShowOrHide_Sn_Dripline_WS4()
    {
        // WS4 uses model index 8: codes 8, 18, 28, 38.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_Sn_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(8, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_Sn_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(8, false);
        }
    }
    //WS4 S2n
    public void ShowOrHide_S2n_Dripline_WS4()
    {
        // 8 + 10 = 18 for WS4 S2n.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_S2n_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(18, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_S2n_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(18, false);
        }
    }
    //WS4 Sp
    public void ShowOrHide_Sp_Dripline_WS4()
    {
        // 8 + 20 = 28 for WS4 Sp.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_Sp_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(28, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_Sp_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(28, false);
        }
    }
    //WS4 S2p
    public void ShowOrHide_S2p_Dripline_WS4()
    {
        // 8 + 30 = 38 for WS4 S2p.
        bool operated = false;

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_S2p_Open == false && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(38, true);
        }

        if (DriplineLegend.GetComponent<DriplineLegend>().Dripline_WS4_S2p_Open == true && operated == false)
        {
            operated = true;
            DriplineLegend.GetComponent<DriplineLegend>().Get_Dripline_Number(38, false);
        }
    }
    //WS4
    public void ShowOrHide_Dripline_WS4()
    {
        // Same path pattern with the "WS4" segment; the flag and the child's active state change
        // together.
        bool operated = false;

        if (Dripline_WS4_Open == false && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("WS4").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(true);
            Dripline_WS4_Open = true;
        }

        if (Dripline_WS4_Open == true && operated == false)
        {
            operated = true;
            transform.Find("LeftBottomButton").transform.Find("ModeMenu").transform.Find("theory").transform.Find("TheoryMode").transform.Find("WS4").transform.Find("3rd").transform.Find("Dripline").transform.Find("Sn-S2n-Sp-S2p").gameObject.SetActive(false);
            Dripline_WS4_Open = false;
        }
    }




    //设置显示模式 0
    public void ModeChangeto_0()
    {
        // Each mode change runs the same steps. It closes the theory panel if it is open, lets
        // User.Show_or_Hide act on the previous mode, stores the new mode in both User.Show_Mode
        // and ModeNUmber_Old, and clears showIonNumber. It then closes the mode menu, marks every
        // legend entry visible and rebuilds the map. The rebuild comes last, so it sees the new
        // mode and the reset legend.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // This call must come before Show_Mode is overwritten, because it is handed the previous
        // mode, and on the first switch that value is 0.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 0;
        // Stored here so the next mode change hands this mode to Show_or_Hide.
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            // Sets indices 0 to Mode_LegendMax - 1; if Mode_LegendMax is 0 or less, the loop does
            // nothing. The array must be at least that long.
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        // A static call on Creat_Nuclide_Map, so it needs no reference to the component on
        // UserSet.
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }


    //设置显示模式 1
    public void ModeChangeto_1()
    {
        // Same sequence as mode 0, with 1 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 1.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 1;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 2
    public void ModeChangeto_2()
    {
        // Same sequence, with 2 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 2.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 2;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 3
    public void ModeChangeto_3()
    {
        // Mode 3 differs from the others: it switches only if the isomer data is available,
        // scanning it on first use.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Runs even when the switch below does not happen, so the previous mode is acted on either
        // way.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);

        //批量生成时，如果没有读取过同质异能素，则现行读取
        if (!UserSet.transform.GetComponent<Creat_Nuclide_Map>().IsomerScaned)
        {
            // The scan runs only while IsomerScaned is false; later calls skip it, and the flag is
            // tested again below.
            UserSet.transform.GetComponent<Creat_Nuclide_Map>().IsomersNumber_Scan();
        }

        //如果读取过或者刚读取完
        if (UserSet.transform.GetComponent<Creat_Nuclide_Map>().IsomerScaned)
        {
            // If the scan did not set IsomerScaned, this block is skipped. Show_Mode,
            // ModeNUmber_Old and the legend stay as they were and the mode menu stays open.
            User.Show_Mode = 3;
            ModeNUmber_Old = User.Show_Mode;
            UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

            Has_Opened = false;
            ModeMenu.SetActive(false);
            //初始化初始化Mode图例
            for (int i = 0; i < User.Mode_LegendMax; i++)
            {
                UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
            }
        }

        // Outside the guarded block, so the map is rebuilt even when mode 3 was not entered.
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 4
    public void ModeChangeto_4()
    {
        // Same sequence, with 4 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 4.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 4;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 5
    public void ModeChangeto_5()
    {
        // Same sequence, with 5 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 5.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 5;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 6
    public void ModeChangeto_6()
    {
        //如果没有读取过BE数据，则先行读取
        if (!UserSet.transform.GetComponent<Creat_Nuclide_Map>().HasRead_BE)
        {
            // Mode 6 loads the BE data on first use, before any menu changes; HasRead_BE keeps
            // later switches from reading it again.
            UserSet.transform.GetComponent<Creat_Nuclide_Map>().Read_BE();
        }

        // Same closing step as the other modes, run after the BE data is present.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 6.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 6;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 7
    public void ModeChangeto_7()
    {
        // Same sequence, with 7 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 7.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 7;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 8
    public void ModeChangeto_8()
    {
        // Same sequence, with 8 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // Receives the previous mode before Show_Mode becomes 8.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 8;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 1000
    public void ModeChangeto_1000()
    {
        // Same sequence, with 1000 as the new mode; the next switch hands 1000 to Show_or_Hide.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        // Any code that branches on Show_Mode has to treat 1000 as its own case.
        User.Show_Mode = 1000;
        ModeNUmber_Old = User.Show_Mode;
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);
        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 10
    public void ModeChangeto_10()
    {
        // Modes 10 to 19 add one step: the isomer display is turned off before the mode changes.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        // ShoworHide_Isomer is called only while Showing_Isomer is true, so it is expected to
        // leave it false; if it were already false, nothing happens.
        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        // Still receives the previous mode, exactly as in the lower modes.
        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 10;
        ModeNUmber_Old = User.Show_Mode;

        // This overwrites the value just stored, so the next mode change hands 9, not 10, to
        // Show_or_Hide. Example: switching from mode 10 to mode 2 calls Show_or_Hide(9), then
        // stores 2.
        ModeNUmber_Old = 9;//Mode *菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号
        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        // Show_Mode is still 10 here, so the map is rebuilt for mode 10 even though ModeNUmber_Old
        // is 9.
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }
    //设置显示模式 12
    public void ModeChangeto_12()
    {
        // Same steps as mode 10, with 12 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 12;
        ModeNUmber_Old = User.Show_Mode;

        // Mode 12 leaves 10 for the next switch, so Show_or_Hide is later given 10 while Show_Mode
        // is 12.
        ModeNUmber_Old = 10;//Mode *菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }
    //设置显示模式 14
    public void ModeChangeto_14()
    {
        // Same steps, with 14 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 14;
        ModeNUmber_Old = User.Show_Mode;

        // Modes 14 to 19 all leave 11 here, so whichever of them was last active, the next switch
        // passes 11 to Show_or_Hide.
        ModeNUmber_Old = 11;//Mode #菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 15
    public void ModeChangeto_15()
    {
        // Same steps, with 15 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 15;
        ModeNUmber_Old = User.Show_Mode;

        // Leaves 11, like the other modes from 14 to 19.
        ModeNUmber_Old = 11;//Mode #菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 16
    public void ModeChangeto_16()
    {
        // Same steps, with 16 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 16;
        ModeNUmber_Old = User.Show_Mode;

        // Leaves 11, like the other modes from 14 to 19.
        ModeNUmber_Old = 11;//Mode #菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }

    //设置显示模式 17
    public void ModeChangeto_17()
    {
        // Same steps, with 17 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 17;
        ModeNUmber_Old = User.Show_Mode;

        // Leaves 11, like the other modes from 14 to 19.
        ModeNUmber_Old = 11;//Mode #菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }
    //设置显示模式 18
    public void ModeChangeto_18()
    {
        // Same steps, with 18 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 18;
        ModeNUmber_Old = User.Show_Mode;

        // Leaves 11, like the other modes from 14 to 19.
        ModeNUmber_Old = 11;//Mode #菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }
    //设置显示模式 19
    public void ModeChangeto_19()
    {
        // Same steps, with 19 as the new mode.
        if (TheoreticalModel_Opened == true)
        {
            Open_TheoreticalModel();
        }

        if (UserSet.transform.GetComponent<User>().Showing_Isomer == true)
        {
            // Turns the isomer display off only while it is showing.
            UserSet.transform.GetComponent<User>().ShoworHide_Isomer();
        }

        UserSet.transform.GetComponent<User>().Show_or_Hide(ModeNUmber_Old);
        User.Show_Mode = 19;
        ModeNUmber_Old = User.Show_Mode;

        // Leaves 11, like the other modes from 14 to 19.
        ModeNUmber_Old = 11;//Mode #菜单不影响之前的模式
        UserSet.gameObject.GetComponent<User>().showIonNumber = 0;//清空批量加载的Ion编号

        Has_Opened = false;
        ModeMenu.SetActive(false);

        //初始化初始化Mode图例
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            UserSet.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        Creat_Nuclide_Map.BuildNuclideMapWithGraphic();
    }
    //理论模型
    public void Open_TheoreticalModel()
    {
        //理论模型菜单关闭
        Open3rd_1 = false;
        // All eight submenus are closed on every call, whether the panel is opening or closing, so
        // the panel always opens with none expanded. The mode-change methods rely on this when
        // they call this method to close the panel.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Open/close toggle on TheoreticalModel_Opened; operated stops the second branch from
        // reversing the first in the same call.
        if (TheoreticalModel_Opened == false && operated == false)
        {
            TheoreticalModel_Opened = true;
            TheoreticalModel.SetActive(true);
            operated = true;
        }
        if (TheoreticalModel_Opened == true && operated == false)
        {
            TheoreticalModel_Opened = false;
            TheoreticalModel.SetActive(false);
            operated = true;
        }
    }
    //理论模型
    public void Open_TheoreticalModel3rd_1()
    {
        //理论模型菜单关闭     
        Open3rd_2 = false;
        // Closes the other seven submenus first, then toggles submenu 1 from its own flag, which
        // is left untouched above. Clicking 1 while 2 is open closes 2 and opens 1; clicking 1
        // again closes it, leaving none open.
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false); 
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_1; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_1 == false && operated == false)
        {
            Open3rd_1 = true;
            Menu_3rd_1.SetActive(true);
            operated = true;
        }
        if (Open3rd_1 == true && operated == false)
        {
            Open3rd_1 = false;
            Menu_3rd_1.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_2()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes every submenu except 2, then toggles 2 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_2; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_2 == false && operated == false)
        {
            Open3rd_2 = true;
            Menu_3rd_2.SetActive(true);
            operated = true;
        }
        if (Open3rd_2 == true && operated == false)
        {
            Open3rd_2 = false;
            Menu_3rd_2.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_3()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes every submenu except 3, then toggles 3 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_3; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_3 == false && operated == false)
        {
            Open3rd_3 = true;
            Menu_3rd_3.SetActive(true);
            operated = true;
        }
        if (Open3rd_3 == true && operated == false)
        {
            Open3rd_3 = false;
            Menu_3rd_3.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_4()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes every submenu except 4, then toggles 4 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_4; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_4 == false && operated == false)
        {
            Open3rd_4 = true;
            Menu_3rd_4.SetActive(true);
            operated = true;
        }
        if (Open3rd_4 == true && operated == false)
        {
            Open3rd_4 = false;
            Menu_3rd_4.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_5()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes every submenu except 5, then toggles 5 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_5; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_5 == false && operated == false)
        {
            Open3rd_5 = true;
            Menu_3rd_5.SetActive(true);
            operated = true;
        }
        if (Open3rd_5 == true && operated == false)
        {
            Open3rd_5 = false;
            Menu_3rd_5.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_6()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes every submenu except 6, then toggles 6 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_6; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_6 == false && operated == false)
        {
            Open3rd_6 = true;
            Menu_3rd_6.SetActive(true);
            operated = true;
        }
        if (Open3rd_6 == true && operated == false)
        {
            Open3rd_6 = false;
            Menu_3rd_6.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_7()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes every submenu except 7, then toggles 7 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_8 = false;
        Menu_3rd_8.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_7; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_7 == false && operated == false)
        {
            Open3rd_7 = true;
            Menu_3rd_7.SetActive(true);
            operated = true;
        }
        if (Open3rd_7 == true && operated == false)
        {
            Open3rd_7 = false;
            Menu_3rd_7.SetActive(false);
            operated = true;
        }
    }

    //理论模型
    public void Open_TheoreticalModel3rd_8()
    {
        //理论模型菜单关闭     
        Open3rd_1 = false;
        // Closes submenus 1 to 7, then toggles submenu 8 from its own flag.
        Menu_3rd_1.SetActive(false);
        Open3rd_2 = false;
        Menu_3rd_2.SetActive(false);
        Open3rd_3 = false;
        Menu_3rd_3.SetActive(false);
        Open3rd_4 = false;
        Menu_3rd_4.SetActive(false);
        Open3rd_5 = false;
        Menu_3rd_5.SetActive(false);
        Open3rd_6 = false;
        Menu_3rd_6.SetActive(false);
        Open3rd_7 = false;
        Menu_3rd_7.SetActive(false);
        //点击 理论模型设置
        bool operated = false;
        // Toggle on Open3rd_8; operated stops the closing branch from undoing the opening in the
        // same call.
        if (Open3rd_8 == false && operated == false)
        {
            Open3rd_8 = true;
            Menu_3rd_8.SetActive(true);
            operated = true;
        }
        if (Open3rd_8 == true && operated == false)
        {
            Open3rd_8 = false;
            Menu_3rd_8.SetActive(false);
            operated = true;
        }
    }
}
