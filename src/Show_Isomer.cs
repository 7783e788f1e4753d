/*
 * Fills three TextMesh labels of one isomer cell from the AME_Data entry at AME_Location on the
 * first Update. After that, on every frame it shows or hides the labels together, based on the
 * parent Show_Name's Display_Now and the grandparent Zoom's scale, but only when the parent's A is
 * above 0.
 */
using UnityEngine;

public class Show_Isomer : MonoBehaviour
{
    public GameObject User = null;
    public int AME_Location = -1;
    public int AME_Location_gs = -1;
    public bool ThisIsomer_Exist = false;
    public bool NO_TextInoformation = true;
    private bool Has_GetTextInfoemation = false;

    public GameObject Mark = null;
    public GameObject Mass = null;
    public GameObject Jpi = null;

    public TextMesh Text_Name_show = null;

    // 添加缓存避免重复查找
    private Show_Name cachedParentName;
    private Zoom cachedZoom;

    /// <summary>
    /// Mass gets the half-life, or HalfT_dT for entries not flagged stable, then Ex_dEx twice, then
    /// the first eight characters of DecayMode. It adds '...' when DecayMode is over 15 characters,
    /// so a 20-character mode shows 8 characters and '...' while a 12-character one shows only 8.
    /// DecayMode must have at least 8 characters.
    /// </summary>
    void GetTextInoformation()
    {
        Jpi.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].Jpi;

        Mark.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].isomers;
        string Show_HalfLongl = Creat_Nuclide_Map.AME_Data[AME_Location].half_life;
        if (!Creat_Nuclide_Map.AME_Data[AME_Location].stable) { Show_HalfLongl = Creat_Nuclide_Map.AME_Data[AME_Location].HalfT_dT; }
        Mass.transform.GetComponent<TextMesh>().text = Show_HalfLongl;
        Mass.transform.GetComponent<TextMesh>().text += "\nExc " + Creat_Nuclide_Map.AME_Data[AME_Location].Ex_dEx;
        Mass.transform.GetComponent<TextMesh>().text += "\n" + Creat_Nuclide_Map.AME_Data[AME_Location].Ex_dEx;

        string DecayMode_Show = "\n";
        char[] DecayMode_Source = Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode.ToCharArray();
        char[] DecayMode_Source_Show = new char[10];
        for (int i = 0; i < 8; i++)
        {
            DecayMode_Source_Show[i] = DecayMode_Source[i];
        }
        DecayMode_Show += string.Concat(DecayMode_Source_Show);
        if (Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode.Length > 15) { DecayMode_Show += "..."; }
        Mass.transform.GetComponent<TextMesh>().text += DecayMode_Show;
    }

    void Update()
    {
        if (NO_TextInoformation)
        {
            GetTextInoformation();
            NO_TextInoformation = false;
        }

        // 缓存组件查找
        if (cachedParentName == null)
            cachedParentName = transform.parent.GetComponent<Show_Name>();

        if (cachedZoom == null)
            cachedZoom = transform.parent.transform.parent.GetComponent<Zoom>();

        // Mass's active state stands for all three labels, so they switch together. At a scale of
        // exactly 3 with Display_Now true, neither branch runs and the labels keep their previous
        // state.
        if (cachedParentName.A > 0)
        {
            // 放大倍数小于3，隐藏所有同位素半衰期信息
            if (cachedZoom.scale < 3 || !cachedParentName.Display_Now)
            {
                if (Mass.transform.gameObject.activeSelf)
                {
                    Mass.transform.gameObject.SetActive(false);
                    Mark.transform.gameObject.SetActive(false);
                    Jpi.transform.gameObject.SetActive(false);
                }
            }

            //放大倍数大于3，恢复显示
            if (cachedParentName.Display_Now && cachedZoom.scale > 3)
            {
                if (!Mass.transform.gameObject.activeSelf)
                {
                    Mass.transform.gameObject.SetActive(true);
                    Mark.transform.gameObject.SetActive(true);
                    Jpi.transform.gameObject.SetActive(true);
                }
            }
        }
    }
}
