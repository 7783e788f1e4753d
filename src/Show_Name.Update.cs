/*
 * Each frame, while a nuclide square is displayed and checked, picks which of its text children
 * are visible from the parent Zoom's scale and the user's show mode. For show modes below 10 it
 * also sizes and places the mass text and the state children, depending on how many isomers are
 * shown. After that it keeps the UserRecord marker in step with the square's AME_Data entry.
 * Get_UserInputValue reads a user text file of records and fills the User-Set panel of one isomer
 * row when a record matches this nuclide and marker.
 */
using System;
using UnityEngine;
using UnityEngine.InputSystem;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.Networking;
using UnityEngine.UI;
using Unity.VisualScripting;
using System.IO;
using UnityEngine.SceneManagement;


public partial class Show_Name : MonoBehaviour, IPointerClickHandler
{
    /// <summary>
    /// When true, Update skips all text layout and the user-record sync, and
    /// Zoom.Close_AllNuclideText passes over this square.
    /// </summary>
    public bool NoTxetInformation = true;

    public float Location_SelectOld = -0.5f;

    public void Update()
    {
        // The parent must exist because its Zoom component is read on nearly every line below;
        // both flags must be set for any layout work.
        if (gameObject.transform.parent != null && Display_Now == true && Examine_IsomerSquare == true)
        {
            // Show modes below 10 use the full layout with spin-parity, mass and isomer
            // sub-squares; modes 10 and up are handled in the next block.
            if (User.Show_Mode < 10 && gameObject.transform.parent.GetComponent<Zoom>().NoText == false && NoTxetInformation == false)
            {
                // Layout with no isomer split: Mass_Self goes to (-0.55, -0.01, 0) at scale (1.8,
                // 1.8, 1). The write is skipped while the fifth child of the shown state child
                // already has x scale 1.8.
                if ((Isomer_showNumber == 0 || User_obj.GetComponent<User>().Showing_Isomer == false) && gameObject.transform.GetChild(Isomer_showNumber).gameObject.transform.GetChild(4).localScale.x != 1.8f)
                {
                    Vector3 Mass_pos = new Vector3(0, 0, 0);
                    Mass_pos.x = -0.55f;
                    Mass_pos.z = 0;
                    Vector3 Mass_scale = new Vector3(0, 0, 0);
                    Mass_scale.x = 1.8f;
                    Mass_scale.y = 1.8f;
                    Mass_scale.z = 1f;

                    Mass_pos.y = -0.01f;
                    Mass_Self.transform.localPosition = Mass_pos;
                    Mass_Self.transform.localScale = Mass_scale;
                }
                // One isomer shown: Mass_Self is narrowed to (1.2, 1.5) near the centre, and child
                // 0 is shrunk to about half size and moved to the lower left at z -0.1.
                if (Isomer_showNumber == 1 && User_obj.GetComponent<User>().Showing_Isomer == true)
                {
                    Vector3 Mass_pos = new Vector3(0, 0, 0);
                    Mass_pos.x = 0.015f;
                    Mass_pos.z = 0;
                    Vector3 Mass_scale = new Vector3(0, 0, 0);
                    Mass_scale.x = 1.2f;
                    Mass_scale.y = 1.5f;
                    Mass_scale.z = 1f;

                    Mass_pos.y = -0.01f;
                    Mass_Self.transform.localPosition = Mass_pos;
                    Mass_Self.transform.localScale = Mass_scale;

                    // The two vectors are reused as scratch values for child 0 once Mass_Self has
                    // been set.
                    Mass_scale.x = 0.48f;
                    Mass_scale.y = 0.49f;
                    Mass_scale.z = 1f;
                    GameObject child_object = gameObject.transform.GetChild(0).gameObject;
                    child_object.transform.localScale = Mass_scale;
                    Mass_pos.x = -0.25f;
                    Mass_pos.y = -0.245f;
                    Mass_pos.z = -0.1f;
                    child_object.transform.localPosition = Mass_pos;
                }
                // Two isomers shown: Mass_Self moves right and down at scale 0.8, and children 0
                // and 1 get the same narrow scale (0.325, 0.47) side by side at x -0.332 and x 0.
                if (Isomer_showNumber == 2 && User_obj.GetComponent<User>().Showing_Isomer == true)
                {
                    Vector3 Mass_pos = new Vector3(0, 0, 0);
                    Mass_pos.x = 0.218f;
                    Mass_pos.z = 0;
                    Vector3 Mass_scale = new Vector3(0, 0, 0);
                    Mass_scale.x = 0.8f;
                    Mass_scale.y = 0.8f;
                    Mass_scale.z = 1f;

                    Mass_pos.y = -0.15f;
                    Mass_Self.transform.localPosition = Mass_pos;
                    Mass_Self.transform.localScale = Mass_scale;

                    // y and z are set once here and shared by both children; only x changes
                    // between them.
                    Mass_pos.y = -0.247f;
                    Mass_pos.z = -0.1f;

                    Mass_scale.x = 0.325f;
                    Mass_scale.y = 0.47f;
                    Mass_scale.z = 1f;

                    GameObject child_object = gameObject.transform.GetChild(0).gameObject;
                    child_object.transform.localScale = Mass_scale;
                    Mass_pos.x = -0.332f;
                    child_object.transform.localPosition = Mass_pos;

                    child_object = gameObject.transform.GetChild(1).gameObject;
                    child_object.transform.localScale = Mass_scale;
                    Mass_pos.x = 0f;
                    child_object.transform.localPosition = Mass_pos;
                }

                // Zoom scale is split into three bands: above 3, from above 1.7 up to 3, and 1.7
                // or less. The two upper bands do the same work.
                if (gameObject.transform.parent.GetComponent<Zoom>().scale > 3)
                {
                    // The guard lets the SetActive calls run once per change into this band rather
                    // than every frame.
                    if (Name_Self.activeSelf == false || Name_Lage_Self.activeSelf == true)
                    {
                        Name_Self.SetActive(true);
                        A_Text_Self.SetActive(true);
                        n_Text_Self.SetActive(true);
                        Jpi_Self.SetActive(true);
                        Mass_Self.SetActive(true);
                        // The uncertain-isomer marker follows the Unclear_Isomer flag of this
                        // square's AME_Data entry.
                        UncertainIsomer_Self.SetActive(Creat_Nuclide_Map.AME_Data[AME_Location].Unclear_Isomer);
                        Name_Lage_Self.SetActive(false);
                        A_Text_Lage_Self.gameObject.SetActive(false);
                    }
                }

                if (gameObject.transform.parent.GetComponent<Zoom>().scale > 1.7 && gameObject.transform.parent.GetComponent<Zoom>().scale <= 3)
                {
                    if (Name_Self.activeSelf == false || Name_Lage_Self.activeSelf == true)
                    {
                        Name_Self.SetActive(true);
                        A_Text_Self.SetActive(true);
                        n_Text_Self.SetActive(true);
                        Jpi_Self.SetActive(true);
                        Mass_Self.SetActive(true);
                        UncertainIsomer_Self.SetActive(Creat_Nuclide_Map.AME_Data[AME_Location].Unclear_Isomer);
                        Name_Lage_Self.SetActive(false);
                        A_Text_Lage_Self.gameObject.SetActive(false);
                    }
                }

                // At 1.7 or below, only the large name and large mass-number text stay visible,
                // and the shown state child is switched back on first.
                if (gameObject.transform.parent.GetComponent<Zoom>().scale <= 1.7)
                {
                    if (gameObject.transform.GetChild(Isomer_showNumber).gameObject.activeSelf == false)
                    {
                        gameObject.transform.GetChild(Isomer_showNumber).gameObject.SetActive(true);
                    }
                    if (Name_Self.activeSelf == true || Name_Lage_Self.activeSelf == false)
                    {
                        Name_Self.SetActive(false);
                        A_Text_Self.SetActive(false);
                        n_Text_Self.SetActive(false);
                        Jpi_Self.SetActive(false);
                        Mass_Self.SetActive(false);
                        UncertainIsomer_Self.SetActive(false);

                        Name_Lage_Self.SetActive(true);
                        A_Text_Lage_Self.gameObject.SetActive(true);
                    }
                }
            }

            // Model show modes ignore isomer layout. At scale 1.7 or more they show the name, A
            // and n texts, hide spin-parity and the uncertain marker, and show the mass only when
            // the entry has that model's mass. Unlike the block above, these run every frame with
            // no guard. At exactly 1.7 this block shows the detailed texts, while the
            // mode-below-10 block shows the large name.
            if (User.Show_Mode >= 10 && gameObject.transform.parent.GetComponent<Zoom>().NoText == false && NoTxetInformation == false)
            {
                if (gameObject.transform.parent.GetComponent<Zoom>().scale >= 1.7)
                {
                    // Mass_Self is hidden first so the checks below only turn it back on. Modes
                    // 10, 12 and 14 to 19 each map to one Has_..._Mass flag. Any other mode from
                    // 10 up, such as 11 or 13, leaves it hidden. For example, mode 15 with
                    // Has_DZ28_Mass false keeps the mass off.
                    Mass_Self.SetActive(false);
                    if (User.Show_Mode == 10 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM12_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 12 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_HFB27_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 14 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_KTUY05_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 15 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_DZ28_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 16 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_WS4_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 17 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_RMF_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 18 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_ETFSI_2_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }
                    if (User.Show_Mode == 19 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM95_Mass == true)
                    {
                        Mass_Self.SetActive(true);
                    }

                    Name_Self.SetActive(true);
                    A_Text_Self.SetActive(true);
                    n_Text_Self.SetActive(true);
                    Jpi_Self.SetActive(false);
                    UncertainIsomer_Self.SetActive(false);

                    Name_Lage_Self.SetActive(false);
                    A_Text_Lage_Self.gameObject.SetActive(false);
                }

                // Below 1.7 the large-name layout is applied unconditionally each frame.
                if (gameObject.transform.parent.GetComponent<Zoom>().scale < 1.7)
                { 
                    gameObject.transform.GetChild(Isomer_showNumber).gameObject.SetActive(true);
                    Name_Lage_Self.SetActive(true);
                    A_Text_Lage_Self.gameObject.SetActive(true);
                    Name_Self.SetActive(false);
                    A_Text_Self.SetActive(false);
                    n_Text_Self.SetActive(false);
                    Jpi_Self.SetActive(false);
                    Mass_Self.SetActive(false);
                    UncertainIsomer_Self.SetActive(false);
                }
            }
        }
        // This sits outside the display guard, so it runs every frame for every square that
        // carries text information. That square needs a NuclideInformation(Clone) child that has a
        // UserRecord child.
        if (NoTxetInformation == false)
        {
            bool Has_User_Record_Now = Creat_Nuclide_Map.AME_Data[AME_Location].HasUser_Value;//¸Ö½î¿ÉÏÔÊ¾¼ÇÂ¼
            GameObject AME_Value = transform.Find("NuclideInformation(Clone)").transform.Find("UserRecord").gameObject;
            // Comparing first avoids calling SetActive when nothing changed.
            if (AME_Value.activeSelf != Has_User_Record_Now)
            {
                AME_Value.SetActive(Has_User_Record_Now);
            }
        }
    }

    /// <summary>
    /// Looks in UserInput_NP.txt under the persistent data path for a record matching this square's
    /// A and Z and the given marker, and shows it in the User-Set panel of isomer row i_isomer. The
    /// result is true in every case.
    /// </summary>
    private bool Get_UserInputValue(string Maker, int i_isomer)
    {
        string filePath = Path.Combine(Application.persistentDataPath, "UserInput_NP.txt");
        string[] lines;
        try
        {
            // A missing file is created empty, and any exception while creating or reading it
            // leaves an empty line array, so the panel just stays hidden.
            if (!File.Exists(filePath))
            {
                File.WriteAllText(filePath, "", System.Text.Encoding.UTF8);
            }
            lines = File.ReadAllLines(filePath);
        }
        catch (Exception)
        {
            lines = new string[0];
        }

        int lineCount = lines.Length;
        // i_isomer counts from 1: i_isomer 1 reads child 0 of Isomer_Lise. A portrait screen
        // (width < height) uses the vertical panel instead.
        GameObject User_set_Object = Show_Allotropic_state.transform.Find("Isomer_Lise").transform.GetChild(i_isomer - 1).Find("User-Set").gameObject;
        if (Screen.width < Screen.height)
        {
            User_set_Object = ShowAllotropic_Vertical.transform.Find("Isomer_Lise").transform.GetChild(i_isomer - 1).Find("User-Set").gameObject;
        }

        // Hidden first so the panel appears only when a matching record is found below.
        User_set_Object.SetActive(false);

        if (lineCount >= 1)
        {
            for (int i = 0; i < lines.Length; i++)
            {
                // Blank lines and lines whose trimmed text starts with # are skipped.
                if (!string.IsNullOrWhiteSpace(lines[i]) && !lines[i].Trim().StartsWith("#"))
                {
                    string line = lines[i];
                    // Fields are separated by exactly three spaces in the order A, Z, marker,
                    // energy, half-life, notes. A matching line is read up to its sixth field.
                    string[] fields = line.Split(new string[] { "   " }, StringSplitOptions.None);

                    int number_A, Code_z;
                    // A number that fails to parse becomes 0, so such a line can only match a
                    // square with A or Z of 0.
                    int.TryParse(fields[0], out number_A);
                    int.TryParse(fields[1], out Code_z);
                    // The marker is compared with ordinal string equality, so case and extra
                    // spaces matter.
                    if (number_A == A && Code_z == Z && fields[2] == Maker)
                    {
                        User_set_Object.SetActive(true);
                        User_set_Object.transform.Find("Energy-user").GetComponent<TextMeshProUGUI>().text = fields[3];
                        User_set_Object.transform.Find("HalfLife-user").GetComponent<TextMeshProUGUI>().text = fields[4];
                        User_set_Object.transform.Find("Notes-user").GetComponent<TextMeshProUGUI>().text = fields[5];
                        // The first matching line wins; later duplicates are ignored.
                        break;
                    }
                }
            }
        }

        return true;
    }
}
