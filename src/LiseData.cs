/*
 * Loads a fragment-production text file, whose path comes from a file dialog or is typed in, into
 * the shared Creat_Nuclide_Map.AME_Data table and colours a legend of up to 20 entries by decade
 * of rate. LoadAndParseFile clears earlier flags, reads the beam from the line at index 4 through
 * Get_MainBeam_Target and Lise_Brho from index 8, then passes the lines after "[Calculations]" to
 * Get_All_Fragment. Fragments the table lacks are appended with a new map cube.
 * Calculate_AllProduction turns rates into expected counts for an entered duration; with the
 * storage-ring panel open it then computes revolution times, their spreads and a scatter plot, in
 * that order. While that panel is open, Update keeps a centre revolution time current.
 */
using System;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public class LiseData : MonoBehaviour
{
    public GameObject User_obj;
    //=======================
    //EZ-Lisé基本信息
    public static string MainBeam_Ion;
    public static string Target_Ion;
    /// <summary>
    /// Set from the second token of the beam line; stays at its last value when a later file's beam
    /// line has three or fewer tokens.
    /// </summary>
    public static double MainBeam_Energy = 0;
    public static double Target_Density = 0;
    public static double Thickness = 0;
    /// <summary>
    /// Comes from the last token of the beam line, is copied into the ring panel's dP_P field when
    /// that panel opens, and enters SigmaT_Calculation as dP_P * 0.5 / 100.
    /// </summary>
    public static double dP_P = 0;
    /// <summary>
    /// Second-to-last token of the line at index 8; ReT_Calculation computes nothing while this is
    /// not positive.
    /// </summary>
    public static double Lise_Brho = 0;
    //=======================
    //产额读取
    private string loadedFilePath;
    /// <summary>
    /// Static so the instance field initializers below can use it to size the queue arrays; the
    /// queue has room for this many fragments per load.
    /// </summary>
    private static int Out_AMEInfor_Max = 1000;
    /// <summary>
    /// Queue of fragments whose element name matched a table entry but whose A did not: column 0 is
    /// A, column 1 is Z from the name match, column 2 is N = A − Z. Out_AMEInfor_Name and
    /// Out_AMEInfor_ProdRate (the raw rate text) share the row index, and Out_AMEInfor_number
    /// counts the rows.
    /// </summary>
    private int[,] Out_AMEInfor_AZN = new int[Out_AMEInfor_Max,3];
    private string[] Out_AMEInfor_Name = new string[Out_AMEInfor_Max];
    private string[] Out_AMEInfor_ProdRate = new string[Out_AMEInfor_Max];
    /// <summary>
    /// Guards the charge-slot counter increment and the queue append in Get_All_Fragment.
    /// </summary>
    private object myLock = new object();
    private int Out_AMEInfor_number;
    /// <summary>
    /// Start at opposite extremes so the first fragment's decade replaces both; LoadAndParseFile
    /// puts them back to these values before each parse.
    /// </summary>
    public static int Max_DegreeProdRate = -1000;
    public static int Min_DegreeProdRate = 100000;
    public static int Max_ProdExp = -1000;
    public static int Min_ProdExp = 0;
    /// <summary>
    /// Entered duration multiplied by 3600 and truncated, set on each Calculate_AllProduction.
    /// </summary>
    public static int ExpTime_Set = 0;
    //=======================
    // 图例相关变量
    public GameObject NuclideMap;
    public GameObject Cube_Obj;
    public GameObject LiseButton_Obj;
    public GameObject Legend_Obj;

    /// <summary>
    /// Local positions of legend entries "1" to "20", stored by Start at indices 1 to 20. Each
    /// legend rebuild offsets from these stored values, so repeated rebuilds do not accumulate
    /// shifts.
    /// </summary>
    private Vector3[] Legend_Location = new Vector3[30];
    /// <summary>
    /// Local scale of legend entry "1"; every legend rescale multiplies this base value.
    /// </summary>
    private double Scale_x;
    private double Scale_y;
    //===========================
    public GameObject LoadMenu_obj;        // 菜单面板对象
    public TMPro.TMP_InputField FilePath_Input;    // 从UI拖到Inspector的输入框

    private bool LoadMenu_Is_Open = false;
    //===================
    // 图纸计算模块
    public GameObject CalculationPlane_obj;
    //===========
    //  储存环参数
    //===========
    private bool CalculationPlane_Is_Open = false;
    private double Vc = 0.299792458;
    /// <summary>
    /// Ring length and gamma-t last used. Both ReTCenter_Calculation and ReT_Calculation write
    /// them, so once ReT_Calculation has read the same field values, the per-frame check sees no
    /// change and does not rewrite the centre time.
    /// </summary>
    private double Center_C_use;
    private double Center_Gammat_use;
    /// <summary>
    /// Value of the MeasError field, added to every computed spread.
    /// </summary>
    private double TOF_Error;
    private bool StorageRingPlane_Is_Open = false;
    // Start is called before the first frame update
    //----------------
    // 窗口打开读取相应的位置参数
    //----------------
    void Start()
    {
        // All panels start hidden; LiseButton_Obj appears only after a file with a
        // "[Calculations]" section is parsed.
        LoadMenu_obj.SetActive(false);
        LiseButton_Obj.SetActive(false);
        CalculationPlane_obj.SetActive(false);
        CalculationPlane_obj.transform.Find("StorageRing-Plane").gameObject.SetActive(false);
        // Entry "1" supplies the base scale used for all legend entries.
        GameObject Leg_tmp = Legend_Obj.transform.Find("1").gameObject;
        Scale_x = Leg_tmp.transform.localScale.x;
        Scale_y = Leg_tmp.transform.localScale.y;
        // Records the entries' local positions once, before any legend rebuild moves them.
        for (int i = 1; i <= 20; i++)
        {
            string i_str = i.ToString();
            Legend_Location[i].x = Legend_Obj.transform.Find(i_str).transform.localPosition.x;
            Legend_Location[i].y = Legend_Obj.transform.Find(i_str).transform.localPosition.y;
            Legend_Location[i].z = Legend_Obj.transform.Find(i_str).transform.localPosition.z;
        }

        // The scatter panel stays hidden until Draw_Sigma_ReT first shows it.
        CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        // Polls the ring-length and gamma-t fields each frame; the recomputation itself runs only
        // when either value has changed.
        if (StorageRingPlane_Is_Open)//存储环时获取测量值
        {
            ReTCenter_Calculation();
        }
    }
    private bool Read_LiseData()
    {
        return true;
    }
    //请求文件
    public void OpenFileDialog()
    {
        // 定义文件支持格式
        var extensions = new[]
        {
                new SFB.ExtensionFilter("Text Files", "txt", "lpp"),
                new SFB.ExtensionFilter("All Files", "*"),
        };

        // 显示文件选择器
        string[] paths = SFB.StandaloneFileBrowser.OpenFilePanel(
            "选择文本文件",  // 标题
            "",               // 默认路径
            extensions,       // 文件类型过滤
            false             // 是否允许多选
        );
        // 处理选择结果
        if (paths.Length > 0 && !string.IsNullOrEmpty(paths[0]))
        {
            // Only the input field is filled; LoadAndParseFile later reads the path back from it.
            FilePath_Input.text = paths[0];
        }
    }
    //找到并保存主束流信息
    public bool Get_MainBeam_Target(string str_Information)
    {
        // Token 0 carries the nuclide, token 1 the energy and the last token dP_P. With three or
        // fewer tokens nothing is read and the method still returns true.
        string[] Beam_information = str_Information.Split(new[] { ',', '=', '(', ')', '%', ';', ' ' }, StringSplitOptions.RemoveEmptyEntries);
        int MB_A;
        string MB_name;
        double double_tmp;
        if (Beam_information.Length > 3)
        {
            // Every digit anywhere in token 0 is concatenated into the mass number, so "58Ni"
            // gives A = 58; the buffer holds up to five digits.
            char[] Beam_tmp = Beam_information[0].ToCharArray();
            char[] number_tmp = new char[5];
            int index_Ch = 0;
            for (int j = 0; j < Beam_tmp.Length; j++)
            {
                if (Beam_tmp[j] <= '9' && Beam_tmp[j] >= '0')
                {
                    number_tmp[index_Ch] = Beam_tmp[j];
                    index_Ch++;
                }
            }
            int.TryParse(string.Concat(number_tmp), out MB_A);
            number_tmp = new char[3];
            index_Ch = 0;
            // Builds a name of at most two letters. The first letter is always taken; a second
            // letter other than 'x' is taken. For "58Ni" this gives "Ni". A third letter is never
            // taken, because neither branch accepts a letter once two are stored.
            for (int j = 0; j < Beam_tmp.Length; j++)
            {
                if ((Beam_tmp[j] >= 'a' && Beam_tmp[j] <= 'z') || (Beam_tmp[j] >= 'A' && Beam_tmp[j] <= 'Z'))
                {
                    if (index_Ch == 1)
                    {
                        if (Beam_tmp[j] == 'x')
                        {
                            // A second letter 'x' is kept only when the first letter is outside
                            // this list. After a listed first letter the scan stops, so "12Cx"
                            // yields "C".
                            if (number_tmp[0] != 'B' && number_tmp[0] != 'C' && number_tmp[0] != 'N' && number_tmp[0] != 'O' && number_tmp[0] != 'P' &&
                                number_tmp[0] != 'S' && number_tmp[0] != 'K' && number_tmp[0] != 'V' && number_tmp[0] != 'Y' && number_tmp[0] != 'I' &&
                                number_tmp[0] != 'H' && number_tmp[0] != 'W')
                            {
                                number_tmp[index_Ch] = Beam_tmp[j];
                                index_Ch++;
                            }

                            if (number_tmp[0] == 'B' || number_tmp[0] == 'C' || number_tmp[0] == 'N' || number_tmp[0] == 'O' || number_tmp[0] == 'P' ||
                                number_tmp[0] == 'S' || number_tmp[0] == 'K' || number_tmp[0] == 'V' || number_tmp[0] == 'Y' || number_tmp[0] == 'I' ||
                                number_tmp[0] == 'H' || number_tmp[0] == 'W')
                            {
                                break;
                            }
                        }
                        if (Beam_tmp[j] != 'x')
                        {
                            number_tmp[index_Ch] = Beam_tmp[j];
                            index_Ch++;
                        }
                    }
                    if (index_Ch == 0)
                    {
                        number_tmp[index_Ch] = Beam_tmp[j];
                        index_Ch++;
                    }
                }
            }
            // Removes the unused '\0' slots of the three-character buffer so the name compares
            // equal to table names.
            MB_name = string.Concat(number_tmp).Trim('\0', ' ', '\t');
            double.TryParse(Beam_information[1], out MainBeam_Energy);
            // Flags only the first non-isomer entry whose A and name both match; if none matches,
            // no entry is marked as the beam.
            for (int j = 0; j < Creat_Nuclide_Map.Data_Number; j++)
            {
                if (!Creat_Nuclide_Map.AME_Data[j].is_isomers && Creat_Nuclide_Map.AME_Data[j].A == MB_A && Creat_Nuclide_Map.AME_Data[j].Name == MB_name)
                {
                    Creat_Nuclide_Map.AME_Data[j].MainBeam_Ion = true;
                    break;
                }
            }

            double.TryParse(Beam_information[Beam_information.Length - 1], out double_tmp);
            dP_P = double_tmp;
        }

        return true;
    }
    //读取碎片信息
    public bool Get_All_Fragment(int i_start, int i_end, string[] allLines)
    {
        int MB_A;
        string MB_name;
        double double_tmp;
        for (int i_Line = i_start; i_Line < i_end; i_Line++)
        {
            // Each fragment line is split on commas, '=' and spaces. Only token 0 drives the work,
            // and tokens 7 and 8 are read while handling it.
            string[] CalcInform = allLines[i_Line].Split(new[] { ',', '=', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            for (int i_Part = 0; i_Part < CalcInform.Length; i_Part++)
            {
                if (i_Part == 0)//碎片名字
                {
                    char[] Beam_tmp = CalcInform[0].ToCharArray();
                    char[] number_tmp = new char[5];
                    int index_Ch = 0;
                    for (int j = 0; j < Beam_tmp.Length; j++)
                    {
                        if (Beam_tmp[j] <= '9' && Beam_tmp[j] >= '0')
                        {
                            number_tmp[index_Ch] = Beam_tmp[j];
                            index_Ch++;
                        }
                    }
                    // Same digit-and-letter extraction as in Get_MainBeam_Target, applied to the
                    // fragment's token 0.
                    int.TryParse(string.Concat(number_tmp), out MB_A);
                    number_tmp = new char[3];
                    index_Ch = 0;
                    for (int j = 0; j < Beam_tmp.Length; j++)
                    {
                        if ((Beam_tmp[j] >= 'a' && Beam_tmp[j] <= 'z') || (Beam_tmp[j] >= 'A' && Beam_tmp[j] <= 'Z'))
                        {
                            if (index_Ch == 1)
                            {
                                if (Beam_tmp[j] == 'x')
                                {
                                    if (number_tmp[0] != 'B' && number_tmp[0] != 'C' && number_tmp[0] != 'N' && number_tmp[0] != 'O' && number_tmp[0] != 'P' &&
                                        number_tmp[0] != 'S' && number_tmp[0] != 'K' && number_tmp[0] != 'V' && number_tmp[0] != 'Y' && number_tmp[0] != 'I' &&
                                        number_tmp[0] != 'H' && number_tmp[0] != 'W')
                                    {
                                        number_tmp[index_Ch] = Beam_tmp[j];
                                        index_Ch++;
                                    }
                                    if (number_tmp[0] == 'B' || number_tmp[0] == 'C' || number_tmp[0] == 'N' || number_tmp[0] == 'O' || number_tmp[0] == 'P' ||
                                        number_tmp[0] == 'S' || number_tmp[0] == 'K' || number_tmp[0] == 'V' || number_tmp[0] == 'Y' || number_tmp[0] == 'I' ||
                                        number_tmp[0] == 'H' || number_tmp[0] == 'W')
                                    {
                                        break;
                                    }
                                }
                                if (Beam_tmp[j] != 'x')
                                {
                                    number_tmp[index_Ch] = Beam_tmp[j];
                                    index_Ch++;
                                }
                            }
                            if (index_Ch == 0)
                            {
                                number_tmp[index_Ch] = Beam_tmp[j];
                                index_Ch++;
                            }
                        }
                    }
                    MB_name = string.Concat(number_tmp).Trim('\0', ' ', '\t');
                    // Stays −1 unless some non-isomer entry has this name. The queue below needs a
                    // positive Z, so unknown element names are dropped.
                    int MB_OrigZ = -1;
                    bool Frag_is_MB = false;
                    for (int i_Data = 0; i_Data < Creat_Nuclide_Map.Data_Number; i_Data++)
                    {
                        if (!Creat_Nuclide_Map.AME_Data[i_Data].is_isomers && Creat_Nuclide_Map.AME_Data[i_Data].Name == MB_name)
                        {
                            // Z is taken from every name match on the way up the table, so a
                            // fragment with an unlisted A still gets its element's Z for the
                            // queue.
                            MB_OrigZ = Creat_Nuclide_Map.AME_Data[i_Data].Z;
                            if (Creat_Nuclide_Map.AME_Data[i_Data].A == MB_A)
                            {
                                // The slot index is read before the increment, so the first line
                                // for a nuclide fills slot 0, the second slot 1, and so on. The
                                // counter stops at 5, so later lines keep writing slot 5 while
                                // still adding to the total.
                                int str_tmp_Integar = Creat_Nuclide_Map.AME_Data[i_Data].Charge_Number;
                                lock (myLock)
                                {
                                    if (Creat_Nuclide_Map.AME_Data[i_Data].Charge_Number < 5)
                                        Creat_Nuclide_Map.AME_Data[i_Data].Charge_Number++;
                                }
                                Frag_is_MB = true;

                                Creat_Nuclide_Map.AME_Data[i_Data].Fragment_Ion = true;
                                int int_tmp;
                                // Token 7 with its '+' removed is subtracted from Z; for Z = 28
                                // and "26+" the slot stores 2.
                                int.TryParse(CalcInform[7].Trim('+'), out int_tmp);
                                Creat_Nuclide_Map.AME_Data[i_Data].PossibleIon_Charge[str_tmp_Integar] = MB_OrigZ - int_tmp;
                                double.TryParse(CalcInform[8], out double_tmp);
                                Creat_Nuclide_Map.AME_Data[i_Data].IonProductionRate[str_tmp_Integar] = double_tmp;
                                // Rates from all lines for one nuclide sum here;
                                // LoadAndParseFile's legend and Calculate_AllProduction both work
                                // from this total.
                                Creat_Nuclide_Map.AME_Data[i_Data].Total_IonProductionRate += double_tmp;
                                break;
                            }
                        }
                    }
                    Debug.Log("i_Line: " + i_Line.ToString());
                    // Queues a fragment whose element is known but whose A has no entry;
                    // LoadAndParseFile adds it to the table after the whole parse.
                    if (!Frag_is_MB && MB_OrigZ > 0)
                    {
                        lock (myLock)
                        {
                            Out_AMEInfor_AZN[Out_AMEInfor_number, 0] = MB_A;
                            Out_AMEInfor_AZN[Out_AMEInfor_number, 1] = MB_OrigZ;
                            Out_AMEInfor_AZN[Out_AMEInfor_number, 2] = MB_A - MB_OrigZ;
                            Out_AMEInfor_Name[Out_AMEInfor_number] = MB_name;
                            Out_AMEInfor_ProdRate[Out_AMEInfor_number] = CalcInform[8];
                            Out_AMEInfor_number++;
                        }
                    }
                }

            }
        }

        return true;
    }

    //读文件，搜索需要的信息
    public void LoadAndParseFile()//碎片产生
    {
        // A path that does not exist returns before anything is reset, so the previous load stays
        // on display.
        string filePath = FilePath_Input.text;
        if (!System.IO.File.Exists(filePath))
        {
            return;
        }
        loadedFilePath = filePath;
        try
        {
            // Clears the queue and the decade range before parsing, so values from an earlier file
            // do not carry over.
            Out_AMEInfor_number = 0;
            Max_DegreeProdRate = -1000; Min_DegreeProdRate = 100000;
            //去掉以前读取到的信息
            for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
            {
                // Clears every non-isomer entry's flags, totals and charge-slot counts. Entries
                // appended by earlier loads remain in the table and are cleared too.
                if (!Creat_Nuclide_Map.AME_Data[i].is_isomers)
                {
                    Creat_Nuclide_Map.AME_Data[i].Total_IonProductionRate = 0;
                    Creat_Nuclide_Map.AME_Data[i].MainBeam_Ion = false;
                    Creat_Nuclide_Map.AME_Data[i].Fragment_Ion = false;
                    Creat_Nuclide_Map.AME_Data[i].Target_Ion = false;
                    Creat_Nuclide_Map.AME_Data[i].Charge_Number = 0;
                }
            }
            //读取并输出每一行

            int i_Calculation = 0;
            var allLines = System.IO.File.ReadAllLines(filePath);
            // With fewer than five lines the beam line is skipped. The line at index 8 is still
            // read below, and a short file throws there and lands in the catch after the reset
            // above.
            if (allLines.Length > 4)
                Get_MainBeam_Target(allLines[4]);
            //读取Brho
            string[] StorageRing_PP = allLines[8].Split(new[] { '=', ' ' }, StringSplitOptions.RemoveEmptyEntries);
            // Splitting on '=' and spaces takes the second-to-last token as Lise_Brho; if it does
            // not parse, Lise_Brho becomes 0.
            double.TryParse(StorageRing_PP[StorageRing_PP.Length - 2], out Lise_Brho);
            Debug.Log("dP_P: " + dP_P.ToString());
            Debug.Log("Brho: " + Lise_Brho.ToString());
            //找到碎片列表开始行
            for (int i_search = 0; i_search < allLines.Length; i_search++)
            {
                // A header found at index 0 leaves i_Calculation at 0, which the check below
                // treats the same as no header.
                if (allLines[i_search].Trim(new[] { ' ', '\t' }) == "[Calculations]") { i_Calculation = i_search; break; }
            }
            Debug.Log("i_Calculation = " + i_Calculation.ToString() + " " + allLines.Length.ToString());
            // Without a "[Calculations]" section, only the beam and Lise_Brho are updated; the
            // fragments, legend and display mode are left untouched.
            if (i_Calculation > 0)
            {
                string[] CalcInform = allLines[i_Calculation + 1].Split(new[] { ',', '=', ' ' }, StringSplitOptions.RemoveEmptyEntries);

                //调用线程读取不同线上数据
                int num_Thread = Environment.ProcessorCount - 1;
                if (num_Thread < 2) num_Thread = 2;
                int linesPerThread = (allLines.Length - i_Calculation - 1) / num_Thread;
                Task[] tasks = new Task[num_Thread];
                for (int i_Task = tasks.Length + 1; i_Task < tasks.Length; i_Task++)
                {
                    int start = (int)(i_Calculation + 1 + i_Task * linesPerThread);
                    int end = i_Task == tasks.Length - 1 ? allLines.Length : start + linesPerThread;

                    tasks[i_Task] = Task.Run(() => Get_All_Fragment(start, end, allLines));
                }
                //读取并输出每一行
                Get_All_Fragment(i_Calculation + 1, allLines.Length - 1, allLines);

                //补充不存在的碎片
                for (int i = 0; i < Out_AMEInfor_number; i++)
                {
                    // Rows with non-positive A or Z are skipped.
                    if (Out_AMEInfor_AZN[i, 0] > 0 && Out_AMEInfor_AZN[i, 1] > 0)
                    {
                        int A_frag = Out_AMEInfor_AZN[i, 0];
                        int Z_frag = Out_AMEInfor_AZN[i, 1];
                        int N_frag = Out_AMEInfor_AZN[i, 2];
                        int i_AME = Creat_Nuclide_Map.Data_Number;
                        bool is_AME = false;
                        // Searches from the last entry down to index 3001 for an entry with the
                        // same name and A. A fragment added by an earlier load is found here and
                        // reused, with no new cube.
                        for (int j = (Creat_Nuclide_Map.Data_Number - 1); j > 3000; j--)
                        {
                            if (!Creat_Nuclide_Map.AME_Data[j].is_isomers && Creat_Nuclide_Map.AME_Data[j].Name == Out_AMEInfor_Name[i] && Creat_Nuclide_Map.AME_Data[j].A == A_frag)
                            {
                                i_AME = j;
                                is_AME = true;
                                break;
                            }
                        }
                        if (!is_AME)
                        {
                            // Cube size follows the map's current zoom.
                            float size_Zoom = NuclideMap.transform.GetComponent<Zoom>().scale;
                            float size_x = 1.0f * size_Zoom;//核素图中晶体的长和宽
                            float size_y = 1.0f * size_Zoom;
                            float location_x = Creat_Nuclide_Map.NuclideMapCreat_Location.x + 200;//核素图中的晶体的(0,0)
                            float location_y = Creat_Nuclide_Map.NuclideMapCreat_Location.y;
                            //核素图中晶体的(0,0)
                            Vector3 position;
                            // The cube is placed by N on x and Z on y. With zoom 2, N = 30 and Z =
                            // 28, x is the map's x + (NuclideMapCreat_Location.x + 200) * 2 + 60 +
                            // 0.002, and y is the map's y + NuclideMapCreat_Location.y * 2 + 56.
                            position.x = NuclideMap.transform.position.x + location_x * size_Zoom + N_frag * size_x + 0.001f * size_Zoom;
                            position.y = NuclideMap.transform.position.y + location_y * size_Zoom + Z_frag * size_y;
                            position.z = 0;
                            GameObject CubeInstance = Instantiate(Cube_Obj, position, Quaternion.identity);
                            CubeInstance.SetActive(true);
                            // Shrinking by 0.05 leaves a gap between neighbouring cubes.
                            CubeInstance.transform.localScale = new Vector3((size_Zoom - 0.05f), (size_Zoom - 0.05f), 1);
                            // Reparenting keeps the world position just set, so the cube moves and
                            // zooms with the map afterwards.
                            CubeInstance.transform.parent = NuclideMap.transform;
                            // Points the cube at the slot the entry occupies, which is the new
                            // slot at the table's end.
                            CubeInstance.GetComponent<Show_Name>().A = A_frag;
                            CubeInstance.GetComponent<Show_Name>().Z = Z_frag;
                            CubeInstance.GetComponent<Show_Name>().AME_Location = i_AME;
                        }
                        Creat_Nuclide_Map.AME_Data[i_AME].NewNucleus = true;
                        Creat_Nuclide_Map.AME_Data[i_AME].Fragment_Ion = true;
                        Creat_Nuclide_Map.AME_Data[i_AME].A = A_frag;
                        Creat_Nuclide_Map.AME_Data[i_AME].Z = Z_frag;
                        Creat_Nuclide_Map.AME_Data[i_AME].Name = Out_AMEInfor_Name[i];
                        // For these entries Mass_dMass holds the production-rate text instead of a
                        // mass.
                        Creat_Nuclide_Map.AME_Data[i_AME].Mass_dMass = Out_AMEInfor_ProdRate[i];
                        Creat_Nuclide_Map.AME_Data[i_AME].half_life = " ";
                        Creat_Nuclide_Map.AME_Data[i_AME].HalfT_dT = " " + " ";
                        Creat_Nuclide_Map.AME_Data[i_AME].DecayMode = "unknown";
                        Creat_Nuclide_Map.AME_Data[i_AME].Jpi = "x";
                        Creat_Nuclide_Map.AME_Data[i_AME].stable = false;
                        Creat_Nuclide_Map.AME_Data[i_AME].isomers_number = 0;
                        Creat_Nuclide_Map.AME_Data[i_AME].is_isomers = false;
                        double double_tmp;
                        // Added to a total cleared in the reset, so a reused entry counts only
                        // this load's rate.
                        double.TryParse(Out_AMEInfor_ProdRate[i], out double_tmp);
                        Creat_Nuclide_Map.AME_Data[i_AME].Total_IonProductionRate += double_tmp;
                        // Data_Number grows only when the entry went into the slot past the end,
                        // so reused entries do not extend the table.
                        if (i_AME == Creat_Nuclide_Map.Data_Number) Creat_Nuclide_Map.Data_Number++;
                    }

                }
                //划分等级
                for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
                {
                    if (!Creat_Nuclide_Map.AME_Data[i].is_isomers && Creat_Nuclide_Map.AME_Data[i].Fragment_Ion)
                    {
                        // The decade is the floor of log10 of the total: 3.2e4 gives 4 and 0.05
                        // gives −2.
                        double double_tmp = Mathf.Log10(Mathf.Abs((float)Creat_Nuclide_Map.AME_Data[i].Total_IonProductionRate));
                        Creat_Nuclide_Map.AME_Data[i].Degree_IonProdRate = Mathf.FloorToInt((float)double_tmp);
                        if (Max_DegreeProdRate < Creat_Nuclide_Map.AME_Data[i].Degree_IonProdRate) Max_DegreeProdRate = Creat_Nuclide_Map.AME_Data[i].Degree_IonProdRate;
                        if (Min_DegreeProdRate > Creat_Nuclide_Map.AME_Data[i].Degree_IonProdRate) Min_DegreeProdRate = Creat_Nuclide_Map.AME_Data[i].Degree_IonProdRate;
                    }
                }
                //显示等级
                float color_B = 255; float color_G = 5; float color_R = 5;
                // Min −2 and Max 3 give num_Degree 5, so entries 1 to 6 are labelled −2 to 3 and
                // entries 7 to 20 are hidden by the next loop.
                int num_Degree = Max_DegreeProdRate - Min_DegreeProdRate;
                for (int i = 1; i <= num_Degree + 1; i++)
                {
                    string str_degree_small = (Min_DegreeProdRate + i - 1).ToString();
                    string i_str = i.ToString();
                    GameObject LegendChild = Legend_Obj.transform.Find(i_str).gameObject;
                    LegendChild.SetActive(true);
                    // Colour runs from blue toward red in steps of 50: G rises while B is at 255.
                    // In the iteration where G reaches 255, B starts falling. Once B drops below
                    // 10, R rises, and when R reaches 255, G falls. Entry 1 is (5,5,255) and entry
                    // 6 is (5,255,205).
                    LegendChild.GetComponent<Image>().color = new Color(color_R / 255, color_G / 255, color_B / 255);
                    if (color_B >= 250) color_G += 50;
                    if (color_G >= 250 && color_B >= 10) color_B -= 50;
                    if (color_G >= 250 && color_B < 10) color_R += 50;
                    if (color_R >= 250 && color_G >= 10) color_G -= 50;
                    if (color_R >= 250 && color_G < 10) color_B += 50;
                    LegendChild.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = str_degree_small;
                    // Fewer entries are drawn larger. With 6 entries scale_limit is 20/6 ≈ 3.33,
                    // entries shift about 11.7 on x and 23.3 * (i − 1) on y, and their scale grows
                    // 3.33-fold. With 20 entries there is no shift and no change of scale.
                    float scale_limit = 20.0f / (num_Degree + 1);
                    float scale_y = 5 * (scale_limit - 1);
                    float scale_x = 10 * (scale_limit - 1) * (i - 1);
                    LegendChild.transform.localPosition = new Vector3(Legend_Location[i].x + scale_y, Legend_Location[i].y + scale_x, Legend_Location[i].z);
                    LegendChild.transform.localScale = new Vector3((float)(Scale_x * scale_limit), (float)(Scale_y * scale_limit), 1);
                }
                for (int i = num_Degree + 2; i <= 20; i++)
                {
                    string i_str = i.ToString();
                    Legend_Obj.transform.Find(i_str).gameObject.SetActive(false);
                }


                // Switches isomer display off before the new fragment view is set up.
                if (User_obj.transform.GetComponent<User>().Showing_Isomer)
                {
                    User_obj.transform.GetComponent<User>().ShoworHide_Isomer();
                }
                // Resets User's ion counter and display mode, records that mode in
                // DisPlay_Mode.ModeNUmber_Old, and turns every legend child back on.
                User_obj.transform.GetComponent<User>().showIonNumber = 0;
                User.Show_Mode = 1000;

                DisPlay_Mode.ModeNUmber_Old = User.Show_Mode;
                for (int i = 0; i < User.Mode_LegendMax; i++)
                {
                    User_obj.transform.GetComponent<User>().Show_Mode_Child[i] = true;
                }

                // Shown only after a file with a fragment section is parsed.
                LiseButton_Obj.SetActive(true);
            }
        }
        catch (System.Exception ex)
        {
            // Only the exception message is logged. Flags and totals cleared above, and anything
            // parsed before the failure, stay as they are.
            Debug.LogError("读取文件失败: " + ex.Message);
        }
    }

    public void Oepn_Close_Loadmenu()
    {
        // is_Done stops the close branch from undoing an open made earlier in the same call, so
        // each call flips the state exactly once.
        bool is_Done = false;
        if (!LoadMenu_Is_Open && !is_Done)
        {
            is_Done = true;
            LoadMenu_Is_Open = true;
            LoadMenu_obj.SetActive(true);
        }
        // Closing also sets User.UnPointer_Mode to false; opening leaves that flag unchanged.
        if (LoadMenu_Is_Open && !is_Done)
        {
            LoadMenu_Is_Open = false;
            LoadMenu_obj.SetActive(false);
            User.UnPointer_Mode = false;
        }
    }
    public void Oepn_Close_CalculationPlane()
    {
        bool is_Done = false;
        if (!CalculationPlane_Is_Open && !is_Done)
        {
            is_Done = true;
            CalculationPlane_Is_Open = true;
            CalculationPlane_obj.SetActive(true);
            // Opening sets User.UnPointer_Mode to true, and closing sets it back to false.
            User.UnPointer_Mode = true;

        }
        if (CalculationPlane_Is_Open && !is_Done)
        {
            CalculationPlane_Is_Open = false;
            CalculationPlane_obj.SetActive(false);
            User.UnPointer_Mode = false;
        }
    }

    public void Calculate_AllProduction()
    {
        // The ring calculation depends on Possible_Ion and IonProduction_Exp set here, so it must
        // run second.
        Production_Claculation();
        if (StorageRingPlane_Is_Open)
            ReT_Calculation();
    }
    private bool Production_Claculation()
    {
        // Reset on every run so the legend reflects this duration only; it stays 0, with every
        // legend entry hidden, when no fragment reaches one count.
        Max_ProdExp = 0;
        // Text that does not parse gives 0 seconds, which leaves every expected count at 0 and
        // hides the whole legend.
        double time_double = 0; double.TryParse(CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("DurationExp").GetComponent<TMPro.TMP_InputField>().text, out time_double);
        // Truncated to whole seconds: "1.5" gives 5400.
        int time_int = (int)(time_double * 3600);
        ExpTime_Set = time_int;
        for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
        {

            if (Creat_Nuclide_Map.AME_Data[i].Fragment_Ion)
            {
                Creat_Nuclide_Map.AME_Data[i].Possible_Ion = false;
                // Expected count equals the total rate times the duration: a rate of 2 over 5400
                // gives 10800.
                Creat_Nuclide_Map.AME_Data[i].Total_IonProductionExp = Creat_Nuclide_Map.AME_Data[i].Total_IonProductionRate * time_int;
                Debug.Log(Creat_Nuclide_Map.AME_Data[i].A.ToString() + "  " + Creat_Nuclide_Map.AME_Data[i].Z.ToString() + "  " + Creat_Nuclide_Map.AME_Data[i].Name + "  " +
                    Creat_Nuclide_Map.AME_Data[i].Total_IonProductionExp.ToString());
                // Only fragments expected at least once are flagged as possible; the ring
                // calculation and the plot use just these.
                if (Creat_Nuclide_Map.AME_Data[i].Total_IonProductionExp >= 1)
                {
                    Creat_Nuclide_Map.AME_Data[i].Possible_Ion = true;
                    double double_Numof = Math.Log10(Creat_Nuclide_Map.AME_Data[i].Total_IonProductionExp);
                    // Stores the rounded log10 of the count whenever the unrounded value exceeds
                    // the current maximum. For 10800, log10 is 4.03 and the maximum becomes 4; a
                    // later count of 8000 (3.90) leaves it at 4.
                    if (Max_ProdExp < double_Numof) Max_ProdExp = (int)(double_Numof + 0.5);
                }
                // Fills only the slots that Get_All_Fragment filled for this nuclide.
                for (int j = 0; j < Creat_Nuclide_Map.AME_Data[i].Charge_Number; j++)
                {
                    Creat_Nuclide_Map.AME_Data[i].IonProduction_Exp[j] = Creat_Nuclide_Map.AME_Data[i].IonProductionRate[j] * time_int;
                }
            }
        }
        float color_B = 255; float color_G = 5; float color_R = 5;//等级图例的颜色
        // Max_ProdExp 4 shows entries 1 to 4 labelled 0 to 3, coloured in the same sequence as the
        // load legend.
        for (int i = 1; i <= Max_ProdExp; i++)
        {
            string str_degree_small = (i - 1).ToString();
            string i_str = i.ToString();
            GameObject LegendChild = Legend_Obj.transform.Find(i_str).gameObject;
            LegendChild.transform.GetChild(0).GetComponent<UnityEngine.UI.Text>().text = str_degree_small;
            LegendChild.SetActive(true);
            LegendChild.GetComponent<Image>().color = new Color(color_R / 255, color_G / 255, color_B / 255);
            if (color_B >= 250) color_G += 50;
            if (color_G >= 250 && color_B >= 10) color_B -= 50;
            if (color_G >= 250 && color_B < 10) color_R += 50;
            if (color_R >= 250 && color_G >= 10) color_G -= 50;
            if (color_R >= 250 && color_G < 10) color_B += 50;
            // Divides by Max_ProdExp + 1 even though only Max_ProdExp entries are shown; with 4
            // entries scale_limit is 20/5 = 4.
            float scale_limit = 20.0f / (Max_ProdExp + 1);
            float scale_y = 5 * (scale_limit - 1);
            float scale_x = 10 * (scale_limit - 1) * (i - 1);
            LegendChild.transform.localPosition = new Vector3(Legend_Location[i].x + scale_y, Legend_Location[i].y + scale_x, Legend_Location[i].z);
            LegendChild.transform.localScale = new Vector3((float)(Scale_x * scale_limit), (float)(Scale_y * scale_limit), 1);
        }
        // Hides the remaining entries up to 20; when Max_ProdExp is 0, all 20 are hidden.
        for (int i = Max_ProdExp + 1; i <= 20; i++)
        {
            string i_str = i.ToString();
            Legend_Obj.transform.Find(i_str).gameObject.SetActive(false);
        }


        // Resets User's ion counter, turns every legend child on and increments
        // User.Refresh_Show_Mode.
        User_obj.transform.GetComponent<User>().showIonNumber = 0;
        for (int i = 0; i < User.Mode_LegendMax; i++)
        {
            User_obj.transform.GetComponent<User>().Show_Mode_Child[i] = true;
        }
        User.Refresh_Show_Mode++;
        return true;
    }
    public void Oepn_Close_StorageRingPlane()
    {
        bool is_Done = false;
        if (!StorageRingPlane_Is_Open && !is_Done)
        {
            is_Done = true;
            StorageRingPlane_Is_Open = true;
            User.UnPointer_Mode = true;
            // Pre-fills the panel with Lise_Brho and dP_P as they stood at the last load,
            // replacing any text typed there earlier.
            CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("Brho").GetComponent<TMPro.TMP_InputField>().text = Lise_Brho.ToString();
            CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("dP_P").GetComponent<TMPro.TMP_InputField>().text = dP_P.ToString();
            CalculationPlane_obj.transform.Find("StorageRing-Plane").gameObject.SetActive(true);
        }
        // Closing leaves User.UnPointer_Mode unchanged.
        if (StorageRingPlane_Is_Open && !is_Done)
        {
            StorageRingPlane_Is_Open = false;
            CalculationPlane_obj.transform.Find("StorageRing-Plane").gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// Computes the centre revolution time from ring length C and gamma-t. C = 128.8 and gamma-t
    /// 1.4 give V = sqrt(1 − 1/1.96) * 0.299792458 ≈ 0.209811, so the field shows 613.886.
    /// </summary>
    private bool ReTCenter_Calculation()
    {
        string Center_C_str = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("RingLength").GetComponent<TMPro.TMP_InputField>().text;
        string Center_Gammat_str = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("Gamma-t").GetComponent<TMPro.TMP_InputField>().text;
        double Center_C = 0; double.TryParse(Center_C_str, out Center_C);
        double Center_Gammat = 0; double.TryParse(Center_Gammat_str, out Center_Gammat);
        // A non-positive or unparsable value leaves the cache and the field as they are.
        if (Center_C > 0 && Center_Gammat > 0)
        {
            // Recalculates only when an input differs from the cache, so the field is not
            // rewritten every frame.
            if (this.Center_C_use != Center_C || this.Center_Gammat_use != Center_Gammat)
            {
                CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("ReTCenter").GetComponent<TMPro.TMP_InputField>().text = "";
                double V_center = Math.Sqrt(1 - 1.0 / Center_Gammat / Center_Gammat) * 0.299792458;
                double ReTCenter = Center_C / V_center;
                CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("ReTCenter").GetComponent<TMPro.TMP_InputField>().text = ReTCenter.ToString("F3");
                this.Center_C_use = Center_C;
                this.Center_Gammat_use = Center_Gammat;
            }
        }
        return true;
    }
    /// <summary>
    /// Computes revolution times per charge slot of each possible fragment, then its spread and the
    /// plot. It returns false without drawing if ring length or gamma-t is not positive, and it
    /// skips everything while Lise_Brho is not positive.
    /// </summary>
    private bool ReT_Calculation()
    {
        bool Data_Is_true = true;
        string Center_C_str = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("RingLength").GetComponent<TMPro.TMP_InputField>().text;
        string Center_Gammat_str = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("Gamma-t").GetComponent<TMPro.TMP_InputField>().text;
        // Writes straight into the shared cache that ReTCenter_Calculation compares against.
        double.TryParse(Center_C_str, out Center_C_use);
        double.TryParse(Center_Gammat_str, out Center_Gammat_use);
        if (Center_C_use <= 0 || Center_Gammat_use <= 0)
        {
            Data_Is_true = false;
            return false;
        }
        if (Data_Is_true && Lise_Brho > 0)
        {
            //计算每一个核素中心roT
            double Center_C_double = Center_C_use;

            for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
            {
                //计算不同电荷态的RevT
                if (Creat_Nuclide_Map.AME_Data[i].Fragment_Ion && Creat_Nuclide_Map.AME_Data[i].Possible_Ion)
                {
                    for (int j = 0; j < Creat_Nuclide_Map.AME_Data[i].Charge_Number; j++)
                    {
                        // Every slot starts at −1; only slots whose stored charge entry is 0 and
                        // whose expected count is positive receive a time. The spread and plot
                        // steps skip any slot left at −1.
                        Creat_Nuclide_Map.AME_Data[i].PossibleReT[j] = -1;
                        //查找质量
                        if (Creat_Nuclide_Map.AME_Data[i].PossibleIon_Charge[j] == 0 && Creat_Nuclide_Map.AME_Data[i].IonProduction_Exp[j] > 0)//形成分子的电荷态
                        {
                            double My_mass;
                            double.TryParse(Creat_Nuclide_Map.AME_Data[i].Mass, out My_mass);
                            // Built from A, the entry's Mass text (0 if it does not parse) and Z,
                            // all divided by Z.
                            double My_Brho = (Creat_Nuclide_Map.AME_Data[i].A + (My_mass
                                             - Creat_Nuclide_Map.AME_Data[i].Z * 510.9989
                                              + (14.4381 * Math.Pow(Creat_Nuclide_Map.AME_Data[i].Z, 2.39) + 1.55468E-6 * Math.Pow(Creat_Nuclide_Map.AME_Data[i].Z, 5.35)) / 1000.0)
                                                / 931494.013) / Creat_Nuclide_Map.AME_Data[i].Z;
                            // Time = C * sqrt((My_Brho / Lise_Brho * 10.3642686577806)² + 1 /
                            // Vc²), so a larger My_Brho relative to the file's Lise_Brho gives a
                            // longer time.
                            Creat_Nuclide_Map.AME_Data[i].PossibleReT[j] = Center_C_double * Math.Sqrt(Math.Pow(My_Brho / Lise_Brho * 10.3642686577806, 2) +
                                                                            1.0 / Math.Pow(Vc, 2));
                        }
                        int MyCharge = Creat_Nuclide_Map.AME_Data[i].PossibleIon_Charge[j];
                    }
                }
            }
            // SigmaT_Calculation needs the times just set, and Draw_Sigma_ReT needs the spreads
            // from it.
            SigmaT_Calculation();
            Draw_Sigma_ReT();
        }

        return true;
    }
    private bool SigmaT_Calculation()
    {
        // An unparsable MeasError counts as 0.
        double.TryParse(CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("MeasError").GetComponent<TMPro.TMP_InputField>().text, out TOF_Error);
        for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
        {
            //计算不同电荷态的RevT误差
            if (Creat_Nuclide_Map.AME_Data[i].Fragment_Ion && Creat_Nuclide_Map.AME_Data[i].Possible_Ion)
            {
                for (int j = 0; j < Creat_Nuclide_Map.AME_Data[i].Charge_Number; j++)
                {
                    // Slots without a time greater than 1 keep −1 and are left out of the plot.
                    Creat_Nuclide_Map.AME_Data[i].PossibleReT_Sigma[j] = -1;
                    if (Creat_Nuclide_Map.AME_Data[i].PossibleReT[j] > 1)
                    {
                        // Y_i is the ion's speed from C over its time.
                        double Y_i = Center_C_use / Creat_Nuclide_Map.AME_Data[i].PossibleReT[j];
                        double temp = 1 - Y_i * Y_i / Vc / Vc;
                        // The bracket goes to zero at the centre time. With C = 128.8 and gamma-t
                        // 1.4, T = 613.886 leaves only TOF_Error. T = 620 gives a bracket of about
                        // 0.0096; with dP_P 0.2 this becomes 0.001 * 0.0096 * 620 * 1000 ≈ 5.96
                        // before TOF_Error is added.
                        double temp_Revolution = (dP_P * 0.5 / 100.0 * (temp - Math.Pow(Center_Gammat_use, -2)) * Creat_Nuclide_Map.AME_Data[i].PossibleReT[j]);
                        // Multiplying by 1000 puts the spread in the unit the Y title names (ps),
                        // with times in ns.
                        Creat_Nuclide_Map.AME_Data[i].PossibleReT_Sigma[j] = Math.Abs(temp_Revolution) * 1000;
                        Creat_Nuclide_Map.AME_Data[i].PossibleReT_Sigma[j] += TOF_Error;
                    }
                }
            }
        }
        return true;
    }
    private bool Draw_Sigma_ReT()
    {
        Debug.Log("Draw Sigma-ReT");
        //图纸
        GameObject CalplanePage = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").gameObject;
        //图像显示
        float[] MyRevon = new float[6000];
        // Parallel arrays of time, spread and name, one row per charge slot with a positive
        // spread, holding up to 6000 rows.
        float[] MySigma = new float[6000];
        string[] Myname = new string[6000];
        int num_Nuclide = 0;
        for (int i = 0; i < Creat_Nuclide_Map.Data_Number; i++)
        {
            if (Creat_Nuclide_Map.AME_Data[i].Fragment_Ion && Creat_Nuclide_Map.AME_Data[i].Possible_Ion)
            {
                for (int j = 0; j < Creat_Nuclide_Map.AME_Data[i].Charge_Number; j++)
                {
                    if (Creat_Nuclide_Map.AME_Data[i].PossibleReT_Sigma[j] > 0)
                    {
                        Myname[num_Nuclide] = Creat_Nuclide_Map.AME_Data[i].Name;
                        MyRevon[num_Nuclide] = (float)Creat_Nuclide_Map.AME_Data[i].PossibleReT[j];
                        MySigma[num_Nuclide] = (float)Creat_Nuclide_Map.AME_Data[i].PossibleReT_Sigma[j];
                        num_Nuclide++;
                    }
                }
            }
        }
        //径向放大
        float minX = 100000; float maxX = -100000; float CenterX = 0;
        float minY = 100000; float maxY = -100000; float CenterY = 0;
        // Y bounds are padded by 0.5 whenever they move. Spreads 3 and 8 give minY 2.5 and maxY
        // 8.5; the clamp below then lowers minY to 0.
        for (int i = 0; i < num_Nuclide; i++)
        {
            if (minX > MyRevon[i]) minX = MyRevon[i];
            if (maxX < MyRevon[i]) maxX = MyRevon[i];
            if (minY > MySigma[i]) minY = MySigma[i] - 0.5f;
            if (maxY < MySigma[i]) maxY = MySigma[i] + 0.5f;
        }
        // Any lower bound of 5 or less is pinned to 0, so the Y axis starts from zero in that
        // case.
        if (minY <= 5f) { minY = 0; }
        CenterX = 0.5f * (minX + maxX);
        CenterY = 0.5f * (minY + maxY);
        CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("X_title").GetComponent<TMPro.TextMeshProUGUI>().text = "Revolution time (ns)";
        CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Y_title").GetComponent<TMPro.TextMeshProUGUI>().text = "Sigma (ps)";
        GameObject Xabel = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("X-Value").gameObject;
        GameObject Yabel = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Y-Value").gameObject;
        Xabel.transform.Find("X-0").gameObject.SetActive(true);
        Xabel.transform.Find("X-1").gameObject.SetActive(true);
        Xabel.transform.Find("X-2").gameObject.SetActive(true);
        Xabel.transform.Find("X-3").gameObject.SetActive(true);
        Xabel.transform.Find("X-4").gameObject.SetActive(true);
        // Five ticks at quarters of the range: minX 600 and maxX 620 give 600.00, 605.00, 610.00,
        // 615.00 and 620.00. Y ticks are shown without decimals.
        Xabel.transform.Find("X-0").GetComponent<TMPro.TextMeshProUGUI>().text = minX.ToString("F2");
        Xabel.transform.Find("X-1").GetComponent<TMPro.TextMeshProUGUI>().text = ((maxX - minX) / 4.0f + minX).ToString("F2");
        Xabel.transform.Find("X-2").GetComponent<TMPro.TextMeshProUGUI>().text = ((maxX - minX) / 4.0f * 2.0f + minX).ToString("F2");
        Xabel.transform.Find("X-3").GetComponent<TMPro.TextMeshProUGUI>().text = ((maxX - minX) / 4.0f * 3.0f + minX).ToString("F2");
        Xabel.transform.Find("X-4").GetComponent<TMPro.TextMeshProUGUI>().text = (maxX).ToString("F2");
        Yabel.transform.Find("Y-0").gameObject.SetActive(true);
        Yabel.transform.Find("Y-1").gameObject.SetActive(true);
        Yabel.transform.Find("Y-2").gameObject.SetActive(true);
        Yabel.transform.Find("Y-3").gameObject.SetActive(true);
        Yabel.transform.Find("Y-4").gameObject.SetActive(true);
        Yabel.transform.Find("Y-0").GetComponent<TMPro.TextMeshProUGUI>().text = minY.ToString("F0");
        Yabel.transform.Find("Y-1").GetComponent<TMPro.TextMeshProUGUI>().text = ((maxY - minY) / 4 + minY).ToString("F0");
        Yabel.transform.Find("Y-2").GetComponent<TMPro.TextMeshProUGUI>().text = ((maxY - minY) / 4 * 2.0f + minY).ToString("F0");
        Yabel.transform.Find("Y-3").GetComponent<TMPro.TextMeshProUGUI>().text = ((maxY - minY) / 4 * 3.0f + minY).ToString("F0");
        Yabel.transform.Find("Y-4").GetComponent<TMPro.TextMeshProUGUI>().text = (maxY).ToString("F0");

        // The four edge markers define the plot area's span and centre in world space.
        GameObject Right_Degree = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Right").gameObject;
        GameObject Left_Degree = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Left").gameObject;
        GameObject Up_Degree = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Up").gameObject;
        GameObject Down_Degree = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Down").gameObject;
        GameObject Scatter_point = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").gameObject;
        // The points of an earlier draw go first.
        foreach (Transform old in Scatter_point.transform)
            if (old.name == "Point-0(Clone)") Destroy(old.gameObject);
        // Old points go even when no point is drawn, so an empty result clears the plot.
        if (StorageRingPlane_Is_Open && num_Nuclide > 0)
        {
            // Using 98% of the marker span keeps the extreme points just inside the edges.
            float LineLengthX = Right_Degree.transform.position.x - Left_Degree.transform.position.x;
            LineLengthX *= 0.98f; float LineCenterX = 0.5f * (Right_Degree.transform.position.x + Left_Degree.transform.position.x);
            float LineLengthY = Up_Degree.transform.position.y - Down_Degree.transform.position.y;
            LineLengthY *= 0.98f; float LineCenterY = 0.5f * (Up_Degree.transform.position.y + Down_Degree.transform.position.y);
            GameObject Point_0 = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Point-0").gameObject;
            for (int i = 0; i < num_Nuclide; i++)
            {

                if (MyRevon[i] > 0)
                {
                    //数值实际到屏幕
                    Vector3 my_position;
                    // A value at the centre of the range lands on the axis centre, while minX and
                    // maxX land at ±49% of the span.
                    my_position.x = LineCenterX + (MyRevon[i] - CenterX) / (maxX - minX) * LineLengthX;
                    my_position.y = LineCenterY + (MySigma[i] - CenterY) / (maxY - minY) * LineLengthY;
                    my_position.z = 0;
                    GameObject Scatter = Instantiate(Point_0, my_position, Quaternion.identity);
                    Scatter.SetActive(true);
                    Scatter.transform.parent = Scatter_point.transform;
                    Vector3 Scale_Vec;
                    // Point size grows with screen width relative to 1600 pixels; z is kept as it
                    // was.
                    Scale_Vec.x = Scatter.transform.localScale.x * Screen.width / 1600.0f; Scale_Vec.y = Scatter.transform.localScale.y * Screen.width / 1600.0f; Scale_Vec.z = Scatter.transform.localScale.z;
                    Scatter.transform.localScale = Scale_Vec;
                }
            }
        }

        // Each draw returns the panel to the small size and position that Change_SigmaReTPanelSize
        // treats as its small state.
        Scatter_point.transform.localScale = new Vector3(0.35f, 0.35f, 1);
        Scatter_point.transform.localPosition = new Vector3(4000, -1000, 0);
        Scatter_point.SetActive(true);
        return true;
    }

    /// <summary>
    /// Toggles the scatter panel between small (0.35) and full (1) size, moving it and flipping the
    /// Large button's label and scale.
    /// </summary>
    public void Change_SigmaReTPanelSize()
    {
        GameObject Scatter_point = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").gameObject;
        GameObject LargePanel = CalculationPlane_obj.transform.Find("StorageRing-Plane").Find("SigmaT-T").Find("Large").gameObject;
        // A scale between 0.5 and 0.8 matches neither branch, and the panel stays as it is.
        if (Scatter_point.transform.localScale.x < 0.5)
        {
            Scatter_point.transform.localScale = new Vector3(1, 1, 1);
            LargePanel.transform.localScale = new Vector3(1, 1, 1);
            Scatter_point.transform.localPosition = new Vector3(2850, -2600, 0);
            LargePanel.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = "-";
        }
        else if (Scatter_point.transform.localScale.x > 0.8)
        {
            // Restores the same scale and position that Draw_Sigma_ReT sets.
            Scatter_point.transform.localScale = new Vector3(0.35f, 0.35f, 1);
            LargePanel.transform.localScale = new Vector3(1.5f, 1.5f, 1);
            Scatter_point.transform.localPosition = new Vector3(4000, -1000, 0);
            LargePanel.transform.GetChild(0).GetComponent<TMPro.TextMeshProUGUI>().text = "+";
        }
    }
}
