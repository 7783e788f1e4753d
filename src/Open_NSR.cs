/*
 * Turns a stored reference key for the nuclide shown in MoreInformation into an NSR key-number
 * search link, then either shows it in a text box or opens it in a browser. Every path rebuilds
 * the key the same way: ASCII letters and digits are copied after two reserved slots, and the
 * key's first two digits choose a 19 or 20 prefix for those slots. Paper_Location sets DATASOURCE
 * and PAPERNUMBER and then calls Get_NNDCWeb before it shows this window, so those fields are
 * meant to be set before the other methods here run. open_PrimaryURL and Return_toLast both hide
 * the window when they finish.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
public class Open_NSR : MonoBehaviour
{
    [Header("储存空间")]
    public GameObject Storage_Space;
    [Header("更多信息物体")]
    public GameObject MoreInformation;
    public int AMELOCATION;
    /// <summary>
    /// Chooses where the key is read from. Zero or more picks the row of Source_paper that is read
    /// together with PAPERNUMBER. -1 picks entry PAPERNUMBER of Data_source_nsr. Any other value
    /// leaves Get_NNDCWeb with an empty link and gives open_PrimaryURL nothing to open.
    /// </summary>
    public int DATASOURCE;
    /// <summary>
    /// Column in Source_paper, or index in Data_source_nsr when DATASOURCE is -1. Paper_Location's
    /// Send_SecondInf buttons set it to 0 through 4.
    /// </summary>
    public int PAPERNUMBER;
    public void open_URL_0()
    {
        // The nuclide index is read from the MoreInformation component at call time.
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        bool IFOPENURL = false;
        //转化为字符组
        char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[0].ToCharArray();
        //修改
        char[] afters_char = new char[8];
        //遍历修改后字符
        int i = 2;

        //获取年份数字
        int NUMBER = -1;//初始化

        // Keeps only ASCII letters and digits, in order, from slot 2 onward, and drops spaces,
        // dots and other marks. The buffer has room for six such characters, and i ends as 2 plus
        // the number copied.
        for (int j = 0; j < pre_char.Length; j++)
        {
            if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z')||(pre_char[j] >= '0' && pre_char[j] <= '9'))
            {
                afters_char[i] = pre_char[j];
                i++;
            }
        }
        //获取年份数
        NUMBER = -1;
        // When the first two characters are both digits they form a two-digit year. Otherwise
        // NUMBER stays -1 and no prefix is written.
        if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
        {
            int v1 = (int)char.GetNumericValue(pre_char[0]);
            int v2 = (int)char.GetNumericValue(pre_char[1]);
            NUMBER = v1 * 10 + v2;
        }
        // Two-digit years 29 to 99 get 19 and years 01 to 28 get 20. For example, key 85Ab12
        // becomes 1985Ab12 and 12Xy34 becomes 2012Xy34. A key starting with 00 matches neither
        // branch in this method, so nothing opens.
        if (NUMBER >= 29)
        {
            afters_char[0] = '1';
            afters_char[1] = '9';
            IFOPENURL = true;
        }
        if (NUMBER < 29 & NUMBER > 0)
        {
            afters_char[0] = '2';
            afters_char[1] = '0';
            IFOPENURL = true;
        }
        string afters_str = new string(afters_char);
        string url = sourcestr + afters_str;
        // The link opens only when a prefix was written and exactly six characters were copied (i
        // == 8), so the key sent is always eight characters long.
        if (IFOPENURL && i == 8)
        {
            Application.OpenURL(url);
        }
    }
    //Android下请求打开网页（data_source_nsr第二个数据解析作为超连接）
    public void open_URL_1()
    {
        // Same steps as open_URL_0, applied to the second Data_source_nsr entry (index 1).
        // open_URL_2 to open_URL_4 repeat them for indexes 2 to 4.
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        bool IFOPENURL = false;
        //转化为字符组
        char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[1].ToCharArray();
        //修改
        char[] afters_char = new char[8];
        //遍历修改后字符
        int i = 2;


        for (int j = 0; j < pre_char.Length; j++)
        {
            if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= '0' && pre_char[j] <= '9') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z'))
            {
                afters_char[i] = pre_char[j];
                i++;
            }
            if (pre_char[j] == '.')
            {
                IFOPENURL = false;
            }
        }
        int NUMBER = -1;
        if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
        {
            int v1 = (int)char.GetNumericValue(pre_char[0]);
            int v2 = (int)char.GetNumericValue(pre_char[1]);
            NUMBER = v1 * 10 + v2;
        }
        if (NUMBER >= 29)
        {
            afters_char[0] = '1';
            afters_char[1] = '9';
            IFOPENURL = true;
        }
        if (NUMBER < 29 & NUMBER > 0)
        {
            afters_char[0] = '2';
            afters_char[1] = '0';
            IFOPENURL = true;
        }
        string afters_str = new string(afters_char);
        string url = sourcestr + afters_str;
        // As in open_URL_0, the link is opened only when there is a prefix and exactly six
        // characters were copied.
        if (IFOPENURL && i == 8)
        {
            Application.OpenURL(url);
        }
    }
    //Android下请求打开网页（data_source_nsr第三个数据解析作为超连接）
    public void open_URL_2()
    {
        // Reads index 2, so Data_source_nsr must hold at least three entries for this nuclide.
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        bool IFOPENURL = false;
        //转化为字符组
        char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[2].ToCharArray();
        //修改
        char[] afters_char = new char[8];
        //遍历修改后字符
        int i = 2;


        for (int j = 0; j < pre_char.Length; j++)
        {
            if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= '0' && pre_char[j] <= '9') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z'))
            {
                afters_char[i] = pre_char[j];
                i++;
            }
            if (pre_char[j] == '.')
            {
                IFOPENURL = false;
            }
        }
        int NUMBER = -1;
        if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
        {
            int v1 = (int)char.GetNumericValue(pre_char[0]);
            int v2 = (int)char.GetNumericValue(pre_char[1]);
            NUMBER = v1 * 10 + v2;
        }
        if (NUMBER >= 29)
        {
            afters_char[0] = '1';
            afters_char[1] = '9';
            IFOPENURL = true;
        }
        if (NUMBER < 29 & NUMBER > 0)
        {
            afters_char[0] = '2';
            afters_char[1] = '0';
            IFOPENURL = true;
        }
        string afters_str = new string(afters_char);
        string url = sourcestr + afters_str;
        if (IFOPENURL && i == 8)
        {
            Application.OpenURL(url);
        }
    }
    //Android下请求打开网页（data_source_nsr第四个数据解析作为超连接）
    public void open_URL_3()
    {
        // Reads index 3, so Data_source_nsr must hold at least four entries for this nuclide.
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        bool IFOPENURL = false;
        //转化为字符组
        char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[3].ToCharArray();
        //修改
        char[] afters_char = new char[8];
        //遍历修改后字符
        int i = 2;


        for (int j = 0; j < pre_char.Length; j++)
        {
            if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= '0' && pre_char[j] <= '9') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z'))
            {
                afters_char[i] = pre_char[j];
                i++;
            }
            if (pre_char[j] == '.')
            {
                IFOPENURL = false;
            }
        }
        int NUMBER = -1;
        if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
        {
            int v1 = (int)char.GetNumericValue(pre_char[0]);
            int v2 = (int)char.GetNumericValue(pre_char[1]);
            NUMBER = v1 * 10 + v2;
        }
        if (NUMBER >= 29)
        {
            afters_char[0] = '1';
            afters_char[1] = '9';
            IFOPENURL = true;
        }
        if (NUMBER < 29 & NUMBER > 0)
        {
            afters_char[0] = '2';
            afters_char[1] = '0';
            IFOPENURL = true;
        }
        string afters_str = new string(afters_char);
        string url = sourcestr + afters_str;
        if (IFOPENURL && i == 8)
        {
            Application.OpenURL(url);
        }
    }
    //Android下请求打开网页（data_source_nsr第五个数据解析作为超连接）
    public void open_URL_4()
    {
        // Reads index 4, the highest index any Send_SecondInf button sends, so five entries are
        // needed.
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        bool IFOPENURL = false;
        //转化为字符组
        char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[4].ToCharArray();
        //修改
        char[] afters_char = new char[8];
        //遍历修改后字符
        int i = 2;


        for (int j = 0; j < pre_char.Length; j++)
        {
            if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= '0' && pre_char[j] <= '9') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z'))
            {
                afters_char[i] = pre_char[j];
                i++;
            }
            if (pre_char[j] == '.')
            {
                IFOPENURL = false;
            }
        }
        int NUMBER = -1;
        if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
        {
            int v1 = (int)char.GetNumericValue(pre_char[0]);
            int v2 = (int)char.GetNumericValue(pre_char[1]);
            NUMBER = v1 * 10 + v2;
        }
        if (NUMBER >= 29)
        {
            afters_char[0] = '1';
            afters_char[1] = '9';
            IFOPENURL = true;
        }
        if (NUMBER < 29 & NUMBER > 0)
        {
            afters_char[0] = '2';
            afters_char[1] = '0';
            IFOPENURL = true;
        }
        string afters_str = new string(afters_char);
        string url = sourcestr + afters_str;
        if (IFOPENURL && i == 8)
        {
            Application.OpenURL(url);
        }
    }



    //IOS下请求打开网页（Source_paper数据解析作为链接）
    public void open_PrimaryURL()
    {
        // Opens the link chosen by DATASOURCE and PAPERNUMBER and then hides this window. The
        // Source_paper branch opens it through IOSURLOpener.OpenURL and the Data_source_nsr branch
        // through Application.OpenURL.
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        // Source_paper is indexed in two dimensions: DATASOURCE selects the row and PAPERNUMBER
        // the column.
        if (DATASOURCE >= 0)
        {
            bool IFOPENURL = false;
            //转化为字符组
            char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Source_paper[DATASOURCE, PAPERNUMBER].ToCharArray();
            //修改
            char[] afters_char = new char[8];
            //遍历修改后字符
            int i = 2;


            for (int j = 0; j < pre_char.Length; j++)
            {
                if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z') || (pre_char[j] >= '0' && pre_char[j] <= '9'))
                {
                    afters_char[i] = pre_char[j];
                    i++;
                }
            }
            int NUMBER = -1;
            if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
            {
                int v1 = (int)char.GetNumericValue(pre_char[0]);
                int v2 = (int)char.GetNumericValue(pre_char[1]);
                NUMBER = v1 * 10 + v2;
            }
            if (NUMBER >= 29)
            {
                afters_char[0] = '1';
                afters_char[1] = '9';
                IFOPENURL = true;
            }
            // Unlike open_URL_0 to open_URL_4, this method treats a leading 00 as a year and gives
            // it the 20 prefix.
            if (NUMBER < 29 & NUMBER >= 0)
            {
                afters_char[0] = '2';
                afters_char[1] = '0';
                IFOPENURL = true;
            }
            string afters_str = new string(afters_char);
            string url = sourcestr + afters_str;
            // Same gate as the numbered methods: a prefix and exactly six copied characters.
            if (IFOPENURL && i == 8)
            {
                IOSURLOpener.OpenURL(url);
            }
        }
        //请求打开网页（data_source_nsr数据解析作为链接）
        if (DATASOURCE == -1)
        {
            // The Data_source_nsr branch. -1 is the value that every Send_SecondInf button in
            // Paper_Location sends.
            bool IFOPENURL = false;
            //转化为字符组
            char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[PAPERNUMBER].ToCharArray();
            //修改
            char[] afters_char = new char[8];
            //遍历修改后字符
            int i = 2;


            for (int j = 0; j < pre_char.Length; j++)
            {
                if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z') || (pre_char[j] >= '0' && pre_char[j] <= '9'))
                {
                    afters_char[i] = pre_char[j];
                    i++;
                }
            }
            int NUMBER = -1;
            if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
            {
                int v1 = (int)char.GetNumericValue(pre_char[0]);
                int v2 = (int)char.GetNumericValue(pre_char[1]);
                NUMBER = v1 * 10 + v2;
            }
            if (NUMBER >= 29)
            {
                afters_char[0] = '1';
                afters_char[1] = '9';
                IFOPENURL = true;
            }
            if (NUMBER < 29 & NUMBER >= 0)
            {
                afters_char[0] = '2';
                afters_char[1] = '0';
                IFOPENURL = true;
            }
            string afters_str = new string(afters_char);
            string url = sourcestr + afters_str;
            if (IFOPENURL && i == 8)
            {
                Application.OpenURL(url);
            }
        }
        // Runs after both branches, so the window closes even when no link was opened or
        // DATASOURCE matched neither branch.
        gameObject.SetActive(false);
    }
    /// <summary>
    /// 获取NNDC网页链接
    /// </summary>
    public bool Get_NNDCWeb()
    {
        // Starts empty, so a DATASOURCE below -1 leaves the text box blank.
        string Nuclear_NNDC_Web_str = "";
        //设置通用网页链接框
        int GetAMELocation = MoreInformation.GetComponent<MoreInformation>().AME_Location;
        string sourcestr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";
        // Builds the same string as open_PrimaryURL but with no prefix or length check. The link
        // is therefore shown even in cases where open_PrimaryURL would not open it.
        if (DATASOURCE >= 0)
        {

            //转化为字符组
            char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Source_paper[DATASOURCE, PAPERNUMBER].ToCharArray();
            //修改
            char[] afters_char = new char[8];
            //遍历修改后字符
            //去掉链接头部
            int i = 2;


            for (int j = 0; j < pre_char.Length; j++)
            {
                if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z') || (pre_char[j] >= '0' && pre_char[j] <= '9'))
                {
                    afters_char[i] = pre_char[j];
                    i++;
                }
            }
            int NUMBER = -1;
            if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
            {
                int v1 = (int)char.GetNumericValue(pre_char[0]);
                int v2 = (int)char.GetNumericValue(pre_char[1]);
                NUMBER = v1 * 10 + v2;
            }
            //处理年份数（修正年份）
            if (NUMBER >= 29)
            {
                afters_char[0] = '1';
                afters_char[1] = '9';
            }
            if (NUMBER < 29 & NUMBER >= 0)
            {
                afters_char[0] = '2';
                afters_char[1] = '0';
            }
            // Slots that were never written keep the char default '\0' and stay in the string. For
            // example, a key with four alphanumeric characters leaves slots 6 and 7 as '\0', and a
            // key without two leading digits leaves slots 0 and 1 that way.
            string afters_str = new string(afters_char);
            Nuclear_NNDC_Web_str = sourcestr + afters_str;
        }
        if (DATASOURCE == -1)
        {
            //转化为字符组
            char[] pre_char = Creat_Nuclide_Map.AME_Data[GetAMELocation].Data_source_nsr[PAPERNUMBER].ToCharArray();
            //修改
            char[] afters_char = new char[8];
            //遍历修改后字符
            int i = 2;


            for (int j = 0; j < pre_char.Length; j++)
            {
                if ((pre_char[j] >= 'a' && pre_char[j] <= 'z') || (pre_char[j] >= 'A' && pre_char[j] <= 'Z') || (pre_char[j] >= '0' && pre_char[j] <= '9'))
                {
                    afters_char[i] = pre_char[j];
                    i++;
                }
            }
            int NUMBER = -1;
            if (pre_char[0] >= '0' && pre_char[0] <= '9' && pre_char[1] >= '0' && pre_char[1] <= '9')
            {
                int v1 = (int)char.GetNumericValue(pre_char[0]);
                int v2 = (int)char.GetNumericValue(pre_char[1]);
                NUMBER = v1 * 10 + v2;
            }
            if (NUMBER >= 29)
            {
                afters_char[0] = '1';
                afters_char[1] = '9';
            }
            if (NUMBER < 29 & NUMBER >= 0)
            {
                afters_char[0] = '2';
                afters_char[1] = '0';
            }
            string afters_str = new string(afters_char);
            Nuclear_NNDC_Web_str = sourcestr + afters_str;
        }
        // Writes the link into the TMP_InputField on the child named NNDC-Web. The method always
        // returns true.
        transform.Find("NNDC-Web").gameObject.GetComponent<TMP_InputField>().text = Nuclear_NNDC_Web_str;
        return true;
    }
    /// <summary>
    /// 返回上一级
    /// </summary>
    public void Return_toLast()
    {
        // Hides the window without opening anything. DATASOURCE and PAPERNUMBER keep their values
        // until Paper_Location writes them again.
        gameObject.SetActive(false);
    }
}
