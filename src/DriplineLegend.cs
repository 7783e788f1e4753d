/*
 * Shows and hides named line objects under MapFather and keeps an on-screen legend of at most four
 * of them in step. Callers pass an integer code to Get_Dripline_Number, where the tens digit picks
 * one of four kinds (Sn, S2n, Sp, S2p) and the ones digit one of eight models, and each code maps
 * to one toggle method and one child name. Open codes sit in a four-slot first-in-first-out list,
 * and the oldest is evicted when a fifth arrives. After every change the method rebuilds legend
 * rows 1 to 4 with a per-slot material, depth, colour swatch and label. The public per-line flags
 * are the only record of visibility, so every toggle and lookup reads them.
 */
using UnityEngine;

/// <summary>
/// Expects at least six children on its own Transform. Children 0 and 5 frame the legend, and
/// children 1 to 4 are rows that each hold an Image at child 0 and a TextMeshProUGUI at child 1.
/// </summary>
public class DriplineLegend : MonoBehaviour
{
    /// <summary>
    /// Parent under which Transform.Find looks up each line by its exact name, such as "Sn Dripline
    /// (DZ28)". Find with a plain name checks direct children only, so the line objects must sit
    /// directly under it.
    /// </summary>
    public GameObject MapFather;
    public GameObject Display_Lise;
    /// <summary>
    /// Assigned by slot index, Material_1 to the line in slot 0 through Material_4 to slot 3, and
    /// also the source of each legend swatch colour.
    /// </summary>
    public Material Dripline_Material_1;
    public Material Dripline_Material_2;
    public Material Dripline_Material_3;
    public Material Dripline_Material_4;

    /// <summary>
    /// Number of filled slots in Dripline_Number_Opened, held at 4 or below by the open path.
    /// </summary>
    int DriplineNumber;
    int Dripline_HasOpenNumber;
    /// <summary>
    /// Open codes in the order they were opened, oldest at index 0, with -1 for empty slots. Filled
    /// slots stay packed at the front because both the open and close paths shift entries rather
    /// than leave gaps.
    /// </summary>
    int[] Dripline_Number_Opened = new int[4];

    bool[] Dripline_Number_Open_Old = new bool[50];


    //关闭或开启DZ28谱线开关

    public bool Dripline_DZ28_Sn_Open;
    /// <summary>
    /// Each flag in these groups of four, ordered Sn, S2n, Sp, S2p per model, mirrors whether the
    /// matching line object is active. Unity serializes public fields, so starting values come from
    /// the Inspector and must agree with each line's initial active state, because the toggles read
    /// only the flag. The DZ28 group answers to codes 1, 11, 21 and 31.
    /// </summary>
    public bool Dripline_DZ28_S2n_Open;
    public bool Dripline_DZ28_Sp_Open;
    public bool Dripline_DZ28_S2p_Open;


    /// <summary>
    /// ETFSI_2 group: codes 2, 12, 22 and 32.
    /// </summary>
    public bool Dripline_ETFSI_2_Sn_Open;
    public bool Dripline_ETFSI_2_S2n_Open;
    public bool Dripline_ETFSI_2_Sp_Open;
    public bool Dripline_ETFSI_2_S2p_Open;


    /// <summary>
    /// FRDM12 group: codes 3, 13, 23 and 33.
    /// </summary>
    public bool Dripline_FRDM12_Sn_Open;
    public bool Dripline_FRDM12_S2n_Open;
    public bool Dripline_FRDM12_Sp_Open;
    public bool Dripline_FRDM12_S2p_Open;


    /// <summary>
    /// FRDM95 group: codes 4, 14, 24 and 34.
    /// </summary>
    public bool Dripline_FRDM95_Sn_Open;
    public bool Dripline_FRDM95_S2n_Open;
    public bool Dripline_FRDM95_Sp_Open;
    public bool Dripline_FRDM95_S2p_Open;


    /// <summary>
    /// HFB27 group: codes 5, 15, 25 and 35.
    /// </summary>
    public bool Dripline_HFB27_Sn_Open;
    public bool Dripline_HFB27_S2n_Open;
    public bool Dripline_HFB27_Sp_Open;
    public bool Dripline_HFB27_S2p_Open;


    /// <summary>
    /// KTUY05 group: codes 6, 16, 26 and 36.
    /// </summary>
    public bool Dripline_KTUY05_Sn_Open;
    public bool Dripline_KTUY05_S2n_Open;
    public bool Dripline_KTUY05_Sp_Open;
    public bool Dripline_KTUY05_S2p_Open;


    /// <summary>
    /// RMF group: codes 7, 17, 27 and 37.
    /// </summary>
    public bool Dripline_RMF_Sn_Open;
    public bool Dripline_RMF_S2n_Open;
    public bool Dripline_RMF_Sp_Open;
    public bool Dripline_RMF_S2p_Open;


    /// <summary>
    /// WS4 group: codes 8, 18, 28 and 38.
    /// </summary>
    public bool Dripline_WS4_Sn_Open;
    public bool Dripline_WS4_S2n_Open;
    public bool Dripline_WS4_Sp_Open;
    public bool Dripline_WS4_S2p_Open;



    // Start is called before the first frame update
    void Start()
    {
        // Legend children 0 to 5 start hidden and appear only after Get_Dripline_Number records at
        // least one code.
        this.transform.GetChild(0).gameObject.SetActive(false);
        this.transform.GetChild(1).gameObject.SetActive(false);
        this.transform.GetChild(2).gameObject.SetActive(false);
        this.transform.GetChild(3).gameObject.SetActive(false);
        this.transform.GetChild(4).gameObject.SetActive(false);
        this.transform.GetChild(5).gameObject.SetActive(false);

        // Starts with no slots filled; every slot is set to -1, and the eviction, reopen and
        // legend loops skip any slot not greater than zero.
        DriplineNumber = 0;
        for (int i = 0; i < 4; i++)
        {
            Dripline_Number_Opened[i] = -1;

        }
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Opens the line for OpenNumber when CloseOrOpen is true, or closes it when false, then
    /// rebuilds the legend from the slot list. Example: with slots [3,12,21,34] full, opening 5
    /// hides FRDM12 Sn (code 3), shifts to [12,21,34,34], writes 5 into slot 3 to give
    /// [12,21,34,5], and shows HFB27 Sn. Closing 21 then hides DZ28 Sp, shifts from slot 1 to give
    /// [12,34,5,-1], and drops the count to 3.
    /// </summary>
    public void Get_Dripline_Number(int OpenNumber, bool CloseOrOpen)
    {
        if (CloseOrOpen)
        {
            // When the list is full, the oldest code in slot 0 is evicted so the new code can take
            // slot 3.
            if (DriplineNumber >= 4)
            {
                // Eviction hides the oldest line only if its flag is still open. Each ShowOrHide
                // method flips state, so calling it on a line that is already hidden would show it
                // instead.
                if (Dripline_Number_Opened[0] > 0)
                {
                    // The loop runs once, for slot 0 only.
                    for (int i = 0; i < 1; i++)
                    {
                        // Codes 1 to 8 select the Sn line of DZ28, ETFSI_2, FRDM12, FRDM95, HFB27,
                        // KTUY05, RMF and WS4 in that order. The later groups reuse the same model
                        // order with 10, 20 and 30 added.
                        if (Dripline_Number_Opened[i] == 1 && Dripline_DZ28_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_DZ28();
                        }
                        if (Dripline_Number_Opened[i] == 2 && Dripline_ETFSI_2_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_ETFSI_2();
                        }
                        if (Dripline_Number_Opened[i] == 3 && Dripline_FRDM12_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_FRDM12();
                        }
                        if (Dripline_Number_Opened[i] == 4 && Dripline_FRDM95_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_FRDM95();
                        }
                        if (Dripline_Number_Opened[i] == 5 && Dripline_HFB27_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_HFB27();
                        }
                        if (Dripline_Number_Opened[i] == 6 && Dripline_KTUY05_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_KTUY05();
                        }
                        if (Dripline_Number_Opened[i] == 7 && Dripline_RMF_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_RMF();
                        }
                        if (Dripline_Number_Opened[i] == 8 && Dripline_WS4_Sn_Open)
                        {
                            ShowOrHide_Sn_Dripline_WS4();
                        }


                        // Codes 11 to 18 select the S2n lines, in the same model order.
                        if (Dripline_Number_Opened[i] == 11 && Dripline_DZ28_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_DZ28();
                        }
                        if (Dripline_Number_Opened[i] == 12 && Dripline_ETFSI_2_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_ETFSI_2();
                        }
                        if (Dripline_Number_Opened[i] == 13 && Dripline_FRDM12_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_FRDM12();
                        }
                        if (Dripline_Number_Opened[i] == 14 && Dripline_FRDM95_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_FRDM95();
                        }
                        if (Dripline_Number_Opened[i] == 15 && Dripline_HFB27_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_HFB27();
                        }
                        if (Dripline_Number_Opened[i] == 16 && Dripline_KTUY05_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_KTUY05();
                        }
                        if (Dripline_Number_Opened[i] == 17 && Dripline_RMF_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_RMF();
                        }
                        if (Dripline_Number_Opened[i] == 18 && Dripline_WS4_S2n_Open)
                        {
                            ShowOrHide_S2n_Dripline_WS4();
                        }



                        // Codes 21 to 28 select the Sp lines.
                        if (Dripline_Number_Opened[i] == 21 && Dripline_DZ28_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_DZ28();
                        }
                        if (Dripline_Number_Opened[i] == 22 && Dripline_ETFSI_2_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_ETFSI_2();
                        }
                        if (Dripline_Number_Opened[i] == 23 && Dripline_FRDM12_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_FRDM12();
                        }
                        if (Dripline_Number_Opened[i] == 24 && Dripline_FRDM95_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_FRDM95();
                        }
                        if (Dripline_Number_Opened[i] == 25 && Dripline_HFB27_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_HFB27();
                        }
                        if (Dripline_Number_Opened[i] == 26 && Dripline_KTUY05_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_KTUY05();
                        }
                        if (Dripline_Number_Opened[i] == 27 && Dripline_RMF_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_RMF();
                        }
                        if (Dripline_Number_Opened[i] == 28 && Dripline_WS4_Sp_Open)
                        {
                            ShowOrHide_Sp_Dripline_WS4();
                        }



                        // Codes 31 to 38 select the S2p lines; any other positive code matches no
                        // branch and toggles nothing.
                        if (Dripline_Number_Opened[i] == 31 && Dripline_DZ28_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_DZ28();
                        }
                        if (Dripline_Number_Opened[i] == 32 && Dripline_ETFSI_2_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_ETFSI_2();
                        }
                        if (Dripline_Number_Opened[i] == 33 && Dripline_FRDM12_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_FRDM12();
                        }
                        if (Dripline_Number_Opened[i] == 34 && Dripline_FRDM95_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_FRDM95();
                        }
                        if (Dripline_Number_Opened[i] == 35 && Dripline_HFB27_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_HFB27();
                        }
                        if (Dripline_Number_Opened[i] == 36 && Dripline_KTUY05_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_KTUY05();
                        }
                        if (Dripline_Number_Opened[i] == 37 && Dripline_RMF_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_RMF();
                        }
                        if (Dripline_Number_Opened[i] == 38 && Dripline_WS4_S2p_Open)
                        {
                            ShowOrHide_S2p_Dripline_WS4();
                        }

                    }



                }
                // The shift drops slot 0 and leaves slot 3 duplicated in slot 2 until slot 3 is
                // overwritten just below.
                for (int i = 1; i < 4; i++) //将原数组向前移位
                {
                    Dripline_Number_Opened[i - 1] = Dripline_Number_Opened[i];
                }

                // Setting the count to 3 first makes the write land in the last slot, and the
                // increment restores 4. That also keeps the following DriplineNumber < 4 branch
                // from adding the same code a second time.
                DriplineNumber = 3;
                Dripline_Number_Opened[DriplineNumber] = OpenNumber; //将新的继续数组最后一位开始添加
                DriplineNumber++;
            }

            // With a free slot, the code is appended after the existing ones, so slot order stays
            // oldest to newest. Nothing checks for duplicates, so a code already listed takes a
            // further slot.
            if (DriplineNumber < 4)
            {
                Dripline_Number_Opened[DriplineNumber] = OpenNumber;
                DriplineNumber++;
            }
            // Every filled slot is revisited, not just the new one. Lines already open are skipped
            // by the negated flag test, so only the new line, or a listed line hidden through a
            // direct toggle call, gets shown.
            for (int i = 0; i < DriplineNumber; i++)
            {

                // Empty slots holding -1 are skipped.
                if (Dripline_Number_Opened[i] > 0)
                {
                    // Same code-to-method table as the eviction block, but guarded by the flag
                    // being closed, so the toggle always moves the line to shown.
                    if (Dripline_Number_Opened[i] == 1 && !Dripline_DZ28_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_DZ28();
                    }
                    if (Dripline_Number_Opened[i] == 2 && !Dripline_ETFSI_2_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_ETFSI_2();
                    }
                    if (Dripline_Number_Opened[i] == 3 && !Dripline_FRDM12_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_FRDM12();
                    }
                    if (Dripline_Number_Opened[i] == 4 && !Dripline_FRDM95_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_FRDM95();
                    }
                    if (Dripline_Number_Opened[i] == 5 && !Dripline_HFB27_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_HFB27();
                    }
                    if (Dripline_Number_Opened[i] == 6 && !Dripline_KTUY05_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_KTUY05();
                    }
                    if (Dripline_Number_Opened[i] == 7 && !Dripline_RMF_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_RMF();
                    }
                    if (Dripline_Number_Opened[i] == 8 && !Dripline_WS4_Sn_Open)
                    {
                        ShowOrHide_Sn_Dripline_WS4();
                    }


                    // S2n codes 11 to 18, shown if currently hidden.
                    if (Dripline_Number_Opened[i] == 11 && !Dripline_DZ28_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_DZ28();
                    }
                    if (Dripline_Number_Opened[i] == 12 && !Dripline_ETFSI_2_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_ETFSI_2();
                    }
                    if (Dripline_Number_Opened[i] == 13 && !Dripline_FRDM12_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_FRDM12();
                    }
                    if (Dripline_Number_Opened[i] == 14 && !Dripline_FRDM95_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_FRDM95();
                    }
                    if (Dripline_Number_Opened[i] == 15 && !Dripline_HFB27_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_HFB27();
                    }
                    if (Dripline_Number_Opened[i] == 16 && !Dripline_KTUY05_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_KTUY05();
                    }
                    if (Dripline_Number_Opened[i] == 17 && !Dripline_RMF_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_RMF();
                    }
                    if (Dripline_Number_Opened[i] == 18 && !Dripline_WS4_S2n_Open)
                    {
                        ShowOrHide_S2n_Dripline_WS4();
                    }



                    // Sp codes 21 to 28, shown if currently hidden.
                    if (Dripline_Number_Opened[i] == 21 && !Dripline_DZ28_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_DZ28();
                    }
                    if (Dripline_Number_Opened[i] == 22 && !Dripline_ETFSI_2_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_ETFSI_2();
                    }
                    if (Dripline_Number_Opened[i] == 23 && !Dripline_FRDM12_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_FRDM12();
                    }
                    if (Dripline_Number_Opened[i] == 24 && !Dripline_FRDM95_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_FRDM95();
                    }
                    if (Dripline_Number_Opened[i] == 25 && !Dripline_HFB27_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_HFB27();
                    }
                    if (Dripline_Number_Opened[i] == 26 && !Dripline_KTUY05_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_KTUY05();
                    }
                    if (Dripline_Number_Opened[i] == 27 && !Dripline_RMF_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_RMF();
                    }
                    if (Dripline_Number_Opened[i] == 28 && !Dripline_WS4_Sp_Open)
                    {
                        ShowOrHide_Sp_Dripline_WS4();
                    }



                    // S2p codes 31 to 38, shown if currently hidden.
                    if (Dripline_Number_Opened[i] == 31 && !Dripline_DZ28_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_DZ28();
                    }
                    if (Dripline_Number_Opened[i] == 32 && !Dripline_ETFSI_2_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_ETFSI_2();
                    }
                    if (Dripline_Number_Opened[i] == 33 && !Dripline_FRDM12_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_FRDM12();
                    }
                    if (Dripline_Number_Opened[i] == 34 && !Dripline_FRDM95_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_FRDM95();
                    }
                    if (Dripline_Number_Opened[i] == 35 && !Dripline_HFB27_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_HFB27();
                    }
                    if (Dripline_Number_Opened[i] == 36 && !Dripline_KTUY05_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_KTUY05();
                    }
                    if (Dripline_Number_Opened[i] == 37 && !Dripline_RMF_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_RMF();
                    }
                    if (Dripline_Number_Opened[i] == 38 && !Dripline_WS4_S2p_Open)
                    {
                        ShowOrHide_S2p_Dripline_WS4();
                    }
                }
            }


        }
        // Close path: find the code's slot, hide its line if it is open, and compact the list.
        if (!CloseOrOpen)
        {
            // Stays -1 when the code is not listed. In that case the slots, count and lines are
            // left unchanged and only the legend is rebuilt below.
            int FetchNumber = -1;
            // The loop does not stop at the first match, so if a code sits in two slots the later
            // slot is the one removed.
            for (int i = 0; i < 4; i++)
            {
                if (Dripline_Number_Opened[i] == OpenNumber)
                {
                    FetchNumber = i;
                }
            }

            if (FetchNumber >= 0)
            {
                int j = FetchNumber;
                // Each branch toggles only when the flag is open, so closing a line that is
                // already hidden does not show it again.
                if (Dripline_Number_Opened[j] == 1 && Dripline_DZ28_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_DZ28();
                }
                if (Dripline_Number_Opened[j] == 2 && Dripline_ETFSI_2_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_ETFSI_2();
                }
                if (Dripline_Number_Opened[j] == 3 && Dripline_FRDM12_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_FRDM12();
                }
                if (Dripline_Number_Opened[j] == 4 && Dripline_FRDM95_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_FRDM95();
                }
                if (Dripline_Number_Opened[j] == 5 && Dripline_HFB27_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_HFB27();
                }
                if (Dripline_Number_Opened[j] == 6 && Dripline_KTUY05_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_KTUY05();
                }
                if (Dripline_Number_Opened[j] == 7 && Dripline_RMF_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_RMF();
                }
                if (Dripline_Number_Opened[j] == 8 && Dripline_WS4_Sn_Open)
                {
                    ShowOrHide_Sn_Dripline_WS4();
                }


                // S2n codes 11 to 18, hidden if currently open.
                if (Dripline_Number_Opened[j] == 11 && Dripline_DZ28_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_DZ28();
                }
                if (Dripline_Number_Opened[j] == 12 && Dripline_ETFSI_2_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_ETFSI_2();
                }
                if (Dripline_Number_Opened[j] == 13 && Dripline_FRDM12_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_FRDM12();
                }
                if (Dripline_Number_Opened[j] == 14 && Dripline_FRDM95_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_FRDM95();
                }
                if (Dripline_Number_Opened[j] == 15 && Dripline_HFB27_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_HFB27();
                }
                if (Dripline_Number_Opened[j] == 16 && Dripline_KTUY05_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_KTUY05();
                }
                if (Dripline_Number_Opened[j] == 17 && Dripline_RMF_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_RMF();
                }
                if (Dripline_Number_Opened[j] == 18 && Dripline_WS4_S2n_Open)
                {
                    ShowOrHide_S2n_Dripline_WS4();
                }



                // Sp codes 21 to 28, hidden if currently open.
                if (Dripline_Number_Opened[j] == 21 && Dripline_DZ28_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_DZ28();
                }
                if (Dripline_Number_Opened[j] == 22 && Dripline_ETFSI_2_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_ETFSI_2();
                }
                if (Dripline_Number_Opened[j] == 23 && Dripline_FRDM12_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_FRDM12();
                }
                if (Dripline_Number_Opened[j] == 24 && Dripline_FRDM95_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_FRDM95();
                }
                if (Dripline_Number_Opened[j] == 25 && Dripline_HFB27_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_HFB27();
                }
                if (Dripline_Number_Opened[j] == 26 && Dripline_KTUY05_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_KTUY05();
                }
                if (Dripline_Number_Opened[j] == 27 && Dripline_RMF_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_RMF();
                }
                if (Dripline_Number_Opened[j] == 28 && Dripline_WS4_Sp_Open)
                {
                    ShowOrHide_Sp_Dripline_WS4();
                }



                // S2p codes 31 to 38, hidden if currently open.
                if (Dripline_Number_Opened[j] == 31 && Dripline_DZ28_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_DZ28();
                }
                if (Dripline_Number_Opened[j] == 32 && Dripline_ETFSI_2_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_ETFSI_2();
                }
                if (Dripline_Number_Opened[j] == 33 && Dripline_FRDM12_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_FRDM12();
                }
                if (Dripline_Number_Opened[j] == 34 && Dripline_FRDM95_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_FRDM95();
                }
                if (Dripline_Number_Opened[j] == 35 && Dripline_HFB27_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_HFB27();
                }
                if (Dripline_Number_Opened[j] == 36 && Dripline_KTUY05_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_KTUY05();
                }
                if (Dripline_Number_Opened[j] == 37 && Dripline_RMF_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_RMF();
                }
                if (Dripline_Number_Opened[j] == 38 && Dripline_WS4_S2p_Open)
                {
                    ShowOrHide_S2p_Dripline_WS4();
                }
            }
            // Compaction runs only for a found code; every slot after it moves down one place.
            if (FetchNumber >= 0)
            {
                for (int k = FetchNumber; k < 3; k++) //将原数组向前移位
                {
                    Dripline_Number_Opened[k] = Dripline_Number_Opened[k + 1];
                }

                DriplineNumber -= 1;
                // The copy loop moves slot 3 into slot 2 but leaves slot 3 itself, so slot 3 is
                // cleared here to keep the packed-with-trailing-minus-one layout.
                Dripline_Number_Opened[3] = -1; //清空数组最后一位
            }
        }
        if (DriplineNumber <= 0)//当开启显示的谱线为0时隐藏原子核图例
        {
            this.transform.GetChild(0).gameObject.SetActive(false);
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(false);
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(false);
            this.transform.GetChild(5).gameObject.SetActive(false);
        }
        if (DriplineNumber > 0)//将当前开启的谱线添加给原子核图例
        {
            // Children 0 and 5 stay visible whenever any code is listed. Rows 1 to 4 are hidden
            // first and re-shown only for filled slots, so a removed row disappears.
            this.transform.GetChild(0).gameObject.SetActive(true);
            this.transform.GetChild(5).gameObject.SetActive(true);
            this.transform.GetChild(1).gameObject.SetActive(false);
            this.transform.GetChild(2).gameObject.SetActive(false);
            this.transform.GetChild(3).gameObject.SetActive(false);
            this.transform.GetChild(4).gameObject.SetActive(false);
            // Row i, from 1 to 4, corresponds to slot i-1, and this array collects the line
            // Transform found for each row.
            Transform[] Dripline_name = new Transform[4];
            // The i <= 4 bound keeps the index within the four rows and four slots.
            for (int i = 1; i <= DriplineNumber && i <= 4; i++)
            {
                // The row is activated before its contents are set, so a filled slot always gets a
                // visible row.
                this.transform.GetChild(i).gameObject.SetActive(true);
                // A row's Transform is found only when its slot holds a positive code whose flag
                // is open. Each listed slot is expected to meet this, because the material,
                // position and text steps below use the found Transform directly.
                if (Dripline_Number_Opened[i - 1] > 0)
                {


                    int index = i - 1;
                    // Lookup names follow the pattern kind, " Dripline ", then the model in
                    // parentheses. They must match the child names under MapFather exactly, the
                    // same strings the toggle methods use.
                    if (Dripline_Number_Opened[index] == 1 && Dripline_DZ28_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (DZ28)");
                    }
                    if (Dripline_Number_Opened[index] == 2 && Dripline_ETFSI_2_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (ETFSI_2)");

                    }
                    if (Dripline_Number_Opened[index] == 3 && Dripline_FRDM12_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (FRDM12)");

                    }
                    if (Dripline_Number_Opened[index] == 4 && Dripline_FRDM95_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (FRDM95)");

                    }
                    if (Dripline_Number_Opened[index] == 5 && Dripline_HFB27_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (HFB27)");

                    }
                    if (Dripline_Number_Opened[index] == 6 && Dripline_KTUY05_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (KTUY05)");

                    }
                    if (Dripline_Number_Opened[index] == 7 && Dripline_RMF_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (RMF)");

                    }
                    if (Dripline_Number_Opened[index] == 8 && Dripline_WS4_Sn_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sn Dripline (WS4)");

                    }

                    // S2n names for codes 11 to 18.
                    if (Dripline_Number_Opened[index] == 11 && Dripline_DZ28_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (DZ28)");


                    }
                    if (Dripline_Number_Opened[index] == 12 && Dripline_ETFSI_2_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (ETFSI_2)");


                    }
                    if (Dripline_Number_Opened[index] == 13 && Dripline_FRDM12_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (FRDM12)");


                    }
                    if (Dripline_Number_Opened[index] == 14 && Dripline_FRDM95_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (FRDM95)");


                    }
                    if (Dripline_Number_Opened[index] == 15 && Dripline_HFB27_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (HFB27)");


                    }
                    if (Dripline_Number_Opened[index] == 16 && Dripline_KTUY05_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (KTUY05)");


                    }
                    if (Dripline_Number_Opened[index] == 17 && Dripline_RMF_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (RMF)");


                    }
                    if (Dripline_Number_Opened[index] == 18 && Dripline_WS4_S2n_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2n Dripline (WS4)");


                    }



                    // Sp names for codes 21 to 28.
                    if (Dripline_Number_Opened[index] == 21 && Dripline_DZ28_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (DZ28)");


                    }
                    if (Dripline_Number_Opened[index] == 22 && Dripline_ETFSI_2_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (ETFSI_2)");


                    }
                    if (Dripline_Number_Opened[index] == 23 && Dripline_FRDM12_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (FRDM12)");


                    }
                    if (Dripline_Number_Opened[index] == 24 && Dripline_FRDM95_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (FRDM95)");


                    }
                    if (Dripline_Number_Opened[index] == 25 && Dripline_HFB27_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (HFB27)");


                    }
                    if (Dripline_Number_Opened[index] == 26 && Dripline_KTUY05_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (KTUY05)");


                    }
                    if (Dripline_Number_Opened[index] == 27 && Dripline_RMF_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (RMF)");


                    }
                    if (Dripline_Number_Opened[index] == 28 && Dripline_WS4_Sp_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("Sp Dripline (WS4)");


                    }


                    // S2p names for codes 31 to 38.
                    if (Dripline_Number_Opened[index] == 31 && Dripline_DZ28_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (DZ28)");


                    }
                    if (Dripline_Number_Opened[index] == 32 && Dripline_ETFSI_2_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (ETFSI_2)");


                    }
                    if (Dripline_Number_Opened[index] == 33 && Dripline_FRDM12_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (FRDM12)");


                    }
                    if (Dripline_Number_Opened[index] == 34 && Dripline_FRDM95_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (FRDM95)");


                    }
                    if (Dripline_Number_Opened[index] == 35 && Dripline_HFB27_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (HFB27)");


                    }
                    if (Dripline_Number_Opened[index] == 36 && Dripline_KTUY05_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (KTUY05)");


                    }
                    if (Dripline_Number_Opened[index] == 37 && Dripline_RMF_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (RMF)");


                    }
                    if (Dripline_Number_Opened[index] == 38 && Dripline_WS4_S2p_Open)
                    {
                        Dripline_name[i - 1] = MapFather.transform.Find("S2p Dripline (WS4)");


                    }
                }
                // Slot position, not the code, decides the material: slot 0 always gets
                // Material_1. When the list shifts, each line is therefore recoloured to match its
                // new slot.
                if (i - 1 == 0)
                {
                    Dripline_name[i - 1].GetComponent<LineRenderer>().material = Dripline_Material_1;

                    // Each slot gets its own z value, -0.310, -0.311, -0.312 and -0.313 for slots
                    // 0 to 3, while x and y are kept. No two listed lines share a depth.
                    Dripline_name[i - 1].position = new Vector3(Dripline_name[i - 1].position.x, Dripline_name[i - 1].position.y, -0.310f);
                }
                if (i - 1 == 1)
                {
                    Dripline_name[i - 1].GetComponent<LineRenderer>().material = Dripline_Material_2;

                    Dripline_name[i - 1].position = new Vector3(Dripline_name[i - 1].position.x, Dripline_name[i - 1].position.y, -0.3110f);
                }
                if (i - 1 == 2)
                {
                    Dripline_name[i - 1].GetComponent<LineRenderer>().material = Dripline_Material_3;

                    Dripline_name[i - 1].position = new Vector3(Dripline_name[i - 1].position.x, Dripline_name[i - 1].position.y, -0.3120f);
                }
                if (i - 1 == 3)
                {
                    Dripline_name[i - 1].GetComponent<LineRenderer>().material = Dripline_Material_4;
                    Dripline_name[i - 1].position = new Vector3(Dripline_name[i - 1].position.x, Dripline_name[i - 1].position.y, -0.3130f);
                }

                // The swatch copies the material colour just assigned above, so this step must
                // follow the slot branches.
                this.transform.GetChild(i).GetChild(0).GetComponent<UnityEngine.UI.Image>().color = Dripline_name[i - 1].GetComponent<LineRenderer>().material.color;
                // The row label shows the found object's name, for example "S2n Dripline
                // (ETFSI_2)" for code 12.
                this.transform.GetChild(i).GetChild(1).GetComponent<TMPro.TextMeshProUGUI>().text = Dripline_name[i - 1].name;

            }
        }

    }

    /// <summary>
    /// Hides the six legend children only. The slot list, count, flags and line objects are kept,
    /// and the next Get_Dripline_Number call shows the legend again from that state.
    /// </summary>
    public void Close_DriplineLegend()
    {
        this.transform.GetChild(0).gameObject.SetActive(false);
        this.transform.GetChild(1).gameObject.SetActive(false);
        this.transform.GetChild(2).gameObject.SetActive(false);
        this.transform.GetChild(3).gameObject.SetActive(false);
        this.transform.GetChild(4).gameObject.SetActive(false);
        this.transform.GetChild(5).gameObject.SetActive(false);
    }



    /// <summary>
    /// Flips the "Sn Dripline (DZ28)" child of MapFather and its flag; code 1 routes here. NotOK
    /// records that the first branch ran, so the second branch does not undo the change in the same
    /// call. The flag, not the object's active state, decides the direction, so the two must agree.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_DZ28()//控制DZ28 Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_DZ28_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (DZ28)").gameObject.SetActive(true);
            Dripline_DZ28_Sn_Open = true;
        }
        if (Dripline_DZ28_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (DZ28)").gameObject.SetActive(false);
            Dripline_DZ28_Sn_Open = false;
        }
    }
    /// <summary>
    /// Code 11 routes here. The same two-branch flip as above, on "S2n Dripline (DZ28)" and its
    /// flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_DZ28()//控制DZ28 S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_DZ28_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (DZ28)").gameObject.SetActive(true);
            Dripline_DZ28_S2n_Open = true;
        }
        if (Dripline_DZ28_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (DZ28)").gameObject.SetActive(false);
            Dripline_DZ28_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 21 routes here. Flips "Sp Dripline (DZ28)"; NotOK again keeps it to one change per
    /// call.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_DZ28()//控制DZ28 Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_DZ28_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (DZ28)").gameObject.SetActive(true);
            Dripline_DZ28_Sp_Open = true;
        }
        if (Dripline_DZ28_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (DZ28)").gameObject.SetActive(false);
            Dripline_DZ28_Sp_Open = false;
        }
    }
    /// <summary>
    /// Code 31 routes here. Flips "S2p Dripline (DZ28)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_DZ28()//控制DZ28 S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_DZ28_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (DZ28)").gameObject.SetActive(true);
            Dripline_DZ28_S2p_Open = true;
        }
        if (Dripline_DZ28_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (DZ28)").gameObject.SetActive(false);
            Dripline_DZ28_S2p_Open = false;
        }
    }



    /// <summary>
    /// Code 2 routes here. Flips "Sn Dripline (ETFSI_2)". Being public, it can also be called from
    /// outside, which changes the flag without touching the slot list.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_ETFSI_2()//控制ETFSI_2 Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_ETFSI_2_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (ETFSI_2)").gameObject.SetActive(true);
            Dripline_ETFSI_2_Sn_Open = true;
        }
        if (Dripline_ETFSI_2_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (ETFSI_2)").gameObject.SetActive(false);
            Dripline_ETFSI_2_Sn_Open = false;
        }
    }
    /// <summary>
    /// Code 12 routes here. Flips "S2n Dripline (ETFSI_2)" and its flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_ETFSI_2()//控制ETFSI_2 S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_ETFSI_2_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (ETFSI_2)").gameObject.SetActive(true);
            Dripline_ETFSI_2_S2n_Open = true;
        }
        if (Dripline_ETFSI_2_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (ETFSI_2)").gameObject.SetActive(false);
            Dripline_ETFSI_2_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 22 routes here. Flips "Sp Dripline (ETFSI_2)" and its flag.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_ETFSI_2()//控制ETFSI_2 Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_ETFSI_2_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (ETFSI_2)").gameObject.SetActive(true);
            Dripline_ETFSI_2_Sp_Open = true;
        }
        if (Dripline_ETFSI_2_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (ETFSI_2)").gameObject.SetActive(false);
            Dripline_ETFSI_2_Sp_Open = false;
        }
    }
    /// <summary>
    /// Code 32 routes here. Flips "S2p Dripline (ETFSI_2)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_ETFSI_2()//控制ETFSI_2 S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_ETFSI_2_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (ETFSI_2)").gameObject.SetActive(true);
            Dripline_ETFSI_2_S2p_Open = true;
        }
        if (Dripline_ETFSI_2_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (ETFSI_2)").gameObject.SetActive(false);
            Dripline_ETFSI_2_S2p_Open = false;
        }
    }


    /// <summary>
    /// Code 3 routes here. Flips "Sn Dripline (FRDM12)"; unlike most toggles it is private, so it
    /// is reachable only from inside this class.
    /// </summary>
    void ShowOrHide_Sn_Dripline_FRDM12()//控制FRDM12模型谱线下拉菜单的Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM12_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (FRDM12)").gameObject.SetActive(true);
            Dripline_FRDM12_Sn_Open = true;
        }
        if (Dripline_FRDM12_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (FRDM12)").gameObject.SetActive(false);
            Dripline_FRDM12_Sn_Open = false;
        }
    }

    /// <summary>
    /// Code 13 routes here. Private; flips "S2n Dripline (FRDM12)" and its flag.
    /// </summary>
    void ShowOrHide_S2n_Dripline_FRDM12()//控制FRDM12模型谱线下拉菜单的S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM12_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (FRDM12)").gameObject.SetActive(true);
            Dripline_FRDM12_S2n_Open = true;
        }
        if (Dripline_FRDM12_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (FRDM12)").gameObject.SetActive(false);
            Dripline_FRDM12_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 23 routes here. Private; flips "Sp Dripline (FRDM12)" and its flag.
    /// </summary>
    void ShowOrHide_Sp_Dripline_FRDM12()//控制FRDM12模型谱线下拉菜单的Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM12_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (FRDM12)").gameObject.SetActive(true);
            Dripline_FRDM12_Sp_Open = true;
        }
        if (Dripline_FRDM12_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (FRDM12)").gameObject.SetActive(false);
            Dripline_FRDM12_Sp_Open = false;
        }
    }

    /// <summary>
    /// Code 33 routes here. Private; flips "S2p Dripline (FRDM12)" and its flag.
    /// </summary>
    void ShowOrHide_S2p_Dripline_FRDM12()//控制FRDM12模型谱线下拉菜单的S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM12_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (FRDM12)").gameObject.SetActive(true);
            Dripline_FRDM12_S2p_Open = true;
        }
        if (Dripline_FRDM12_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (FRDM12)").gameObject.SetActive(false);
            Dripline_FRDM12_S2p_Open = false;
        }
    }

    /// <summary>
    /// Code 4 routes here. Flips "Sn Dripline (FRDM95)" and its flag.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_FRDM95()//控制FRDM95模型谱线下拉菜单的Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM95_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (FRDM95)").gameObject.SetActive(true);
            Dripline_FRDM95_Sn_Open = true;
        }
        if (Dripline_FRDM95_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (FRDM95)").gameObject.SetActive(false);
            Dripline_FRDM95_Sn_Open = false;
        }
    }

    /// <summary>
    /// Code 14 routes here. Flips "S2n Dripline (FRDM95)" and its flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_FRDM95()//控制FRDM95模型谱线下拉菜单的S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM95_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (FRDM95)").gameObject.SetActive(true);
            Dripline_FRDM95_S2n_Open = true;
        }
        if (Dripline_FRDM95_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (FRDM95)").gameObject.SetActive(false);
            Dripline_FRDM95_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 24 routes here. Flips "Sp Dripline (FRDM95)" and its flag.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_FRDM95()//控制FRDM95模型谱线下拉菜单的Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM95_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (FRDM95)").gameObject.SetActive(true);
            Dripline_FRDM95_Sp_Open = true;
        }
        if (Dripline_FRDM95_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (FRDM95)").gameObject.SetActive(false);
            Dripline_FRDM95_Sp_Open = false;
        }
    }

    /// <summary>
    /// Code 34 routes here. Flips "S2p Dripline (FRDM95)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_FRDM95()//控制FRDM95模型谱线下拉菜单的S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_FRDM95_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (FRDM95)").gameObject.SetActive(true);
            Dripline_FRDM95_S2p_Open = true;
        }
        if (Dripline_FRDM95_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (FRDM95)").gameObject.SetActive(false);
            Dripline_FRDM95_S2p_Open = false;
        }
    }





    /// <summary>
    /// Code 5 routes here. Flips "Sn Dripline (HFB27)" and its flag.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_HFB27()//控制HFB27模型谱线下拉菜单的Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_HFB27_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (HFB27)").gameObject.SetActive(true);
            Dripline_HFB27_Sn_Open = true;
        }
        if (Dripline_HFB27_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (HFB27)").gameObject.SetActive(false);
            Dripline_HFB27_Sn_Open = false;
        }
    }

    /// <summary>
    /// Code 15 routes here. Flips "S2n Dripline (HFB27)" and its flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_HFB27()//控制HFB27模型谱线下拉菜单的S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_HFB27_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (HFB27)").gameObject.SetActive(true);
            Dripline_HFB27_S2n_Open = true;
        }
        if (Dripline_HFB27_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (HFB27)").gameObject.SetActive(false);
            Dripline_HFB27_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 25 routes here. Flips "Sp Dripline (HFB27)" and its flag.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_HFB27()//控制HFB27模型谱线下拉菜单的Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_HFB27_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (HFB27)").gameObject.SetActive(true);
            Dripline_HFB27_Sp_Open = true;
        }
        if (Dripline_HFB27_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (HFB27)").gameObject.SetActive(false);
            Dripline_HFB27_Sp_Open = false;
        }
    }

    /// <summary>
    /// Code 35 routes here. Flips "S2p Dripline (HFB27)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_HFB27()//控制HFB27模型谱线下拉菜单的S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_HFB27_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (HFB27)").gameObject.SetActive(true);
            Dripline_HFB27_S2p_Open = true;
        }
        if (Dripline_HFB27_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (HFB27)").gameObject.SetActive(false);
            Dripline_HFB27_S2p_Open = false;
        }
    }



    /// <summary>
    /// Code 6 routes here. Flips "Sn Dripline (KTUY05)" and its flag.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_KTUY05()//控制KTUY05模型谱线下拉菜单的Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_KTUY05_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (KTUY05)").gameObject.SetActive(true);
            Dripline_KTUY05_Sn_Open = true;
        }
        if (Dripline_KTUY05_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (KTUY05)").gameObject.SetActive(false);
            Dripline_KTUY05_Sn_Open = false;
        }
    }

    /// <summary>
    /// Code 16 routes here. Flips "S2n Dripline (KTUY05)" and its flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_KTUY05()//控制KTUY05模型谱线下拉菜单的S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_KTUY05_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (KTUY05)").gameObject.SetActive(true);
            Dripline_KTUY05_S2n_Open = true;
        }
        if (Dripline_KTUY05_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (KTUY05)").gameObject.SetActive(false);
            Dripline_KTUY05_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 26 routes here. Flips "Sp Dripline (KTUY05)" and its flag.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_KTUY05()//控制KTUY05模型谱线下拉菜单的Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_KTUY05_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (KTUY05)").gameObject.SetActive(true);
            Dripline_KTUY05_Sp_Open = true;
        }
        if (Dripline_KTUY05_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (KTUY05)").gameObject.SetActive(false);
            Dripline_KTUY05_Sp_Open = false;
        }
    }

    /// <summary>
    /// Code 36 routes here. Flips "S2p Dripline (KTUY05)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_KTUY05()//控制KTUY05模型谱线下拉菜单的S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_KTUY05_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (KTUY05)").gameObject.SetActive(true);
            Dripline_KTUY05_S2p_Open = true;
        }
        if (Dripline_KTUY05_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (KTUY05)").gameObject.SetActive(false);
            Dripline_KTUY05_S2p_Open = false;
        }
    }



    /// <summary>
    /// Code 7 routes here. Flips "Sn Dripline (RMF)" and its flag.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_RMF()//控制RMF模型谱线下拉菜单的Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_RMF_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (RMF)").gameObject.SetActive(true);
            Dripline_RMF_Sn_Open = true;
        }
        if (Dripline_RMF_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (RMF)").gameObject.SetActive(false);
            Dripline_RMF_Sn_Open = false;
        }
    }

    /// <summary>
    /// Code 17 routes here. Flips "S2n Dripline (RMF)" and its flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_RMF()//控制RMF模型谱线下拉菜单的S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_RMF_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (RMF)").gameObject.SetActive(true);
            Dripline_RMF_S2n_Open = true;
        }
        if (Dripline_RMF_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (RMF)").gameObject.SetActive(false);
            Dripline_RMF_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 27 routes here. Flips "Sp Dripline (RMF)" and its flag.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_RMF()//控制RMF模型谱线下拉菜单的Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_RMF_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (RMF)").gameObject.SetActive(true);
            Dripline_RMF_Sp_Open = true;
        }
        if (Dripline_RMF_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (RMF)").gameObject.SetActive(false);
            Dripline_RMF_Sp_Open = false;
        }
    }

    /// <summary>
    /// Code 37 routes here. Flips "S2p Dripline (RMF)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_RMF()//控制RMF模型谱线下拉菜单的S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_RMF_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (RMF)").gameObject.SetActive(true);
            Dripline_RMF_S2p_Open = true;
        }
        if (Dripline_RMF_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (RMF)").gameObject.SetActive(false);
            Dripline_RMF_S2p_Open = false;
        }
    }



    /// <summary>
    /// Code 8 routes here. Flips "Sn Dripline (WS4)" and its flag.
    /// </summary>
    public void ShowOrHide_Sn_Dripline_WS4()//控制WS4模型谱线下拉菜单的Sn谱线展示
    {
        bool NotOK = false;
        if (!Dripline_WS4_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (WS4)").gameObject.SetActive(true);
            Dripline_WS4_Sn_Open = true;
        }
        if (Dripline_WS4_Sn_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sn Dripline (WS4)").gameObject.SetActive(false);
            Dripline_WS4_Sn_Open = false;
        }
    }

    /// <summary>
    /// Code 18 routes here. Flips "S2n Dripline (WS4)" and its flag.
    /// </summary>
    public void ShowOrHide_S2n_Dripline_WS4()//控制WS4模型谱线下拉菜单的S2n谱线展示
    {
        bool NotOK = false;
        if (!Dripline_WS4_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (WS4)").gameObject.SetActive(true);
            Dripline_WS4_S2n_Open = true;
        }
        if (Dripline_WS4_S2n_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2n Dripline (WS4)").gameObject.SetActive(false);
            Dripline_WS4_S2n_Open = false;
        }
    }
    /// <summary>
    /// Code 28 routes here. Flips "Sp Dripline (WS4)" and its flag.
    /// </summary>
    public void ShowOrHide_Sp_Dripline_WS4()//控制WS4模型谱线下拉菜单的Sp谱线展示
    {
        bool NotOK = false;
        if (!Dripline_WS4_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (WS4)").gameObject.SetActive(true);
            Dripline_WS4_Sp_Open = true;
        }
        if (Dripline_WS4_Sp_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("Sp Dripline (WS4)").gameObject.SetActive(false);
            Dripline_WS4_Sp_Open = false;
        }
    }

    /// <summary>
    /// Code 38, the highest code any table in this class handles, routes here. Flips "S2p Dripline
    /// (WS4)" and its flag.
    /// </summary>
    public void ShowOrHide_S2p_Dripline_WS4()//控制WS4模型谱线下拉菜单的S2p谱线展示
    {
        bool NotOK = false;
        if (!Dripline_WS4_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (WS4)").gameObject.SetActive(true);
            Dripline_WS4_S2p_Open = true;
        }
        if (Dripline_WS4_S2p_Open && !NotOK)
        {
            NotOK = true;
            MapFather.transform.Find("S2p Dripline (WS4)").gameObject.SetActive(false);
            Dripline_WS4_S2p_Open = false;
        }
    }
}
