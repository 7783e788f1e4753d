/*
 * Start builds the nuclide chart when the scene starts. It parses a lab table, gives every
 * AME_Data slot default values, and reads the AME mass text in parallel line chunks. It then
 * places one grid cell per positive-A entry whose gs_Levels is 0 and layers further text assets
 * onto the same AME_Data entries: mass precision, primary and secondary ion sources, one- and
 * two-particle separation energies, internal transitions and, off mobile, theory mass tables. The
 * parallel stages share objInfoArray, which each new Split replaces, so Task.WaitAll closes every
 * stage before the array is reassigned. The last steps are the isomer scan, the isomer sub-squares
 * on each cell, drip lines, user input and the scale line, and only then is Create_Over set.
 */
using System;               // 包含核心系统功能，如 Console、Math 等
using System.IO;            // 包含用于文件和目录操作的类
using System.Collections;   // 包含处理集合的类，如 ArrayList、Hashtable 等
using System.Collections.Generic; // 包含泛型集合类，如 List<T>、Dictionary<TKey, TValue> 等
using System.Linq;          // 包含用于查询集合的类，如 LINQ
using System.Text;          // 包含操作字符串和文本的类，如 StringBuilder 等
using System.Threading.Tasks; // 包含用于异步编程的类，如 Task<T> 等

using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

using System.Diagnostics;
using Debug = UnityEngine.Debug;



public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Runs once on the main thread and blocks with Task.WaitAll at every parallel stage, so the
    /// whole load finishes inside this single call.
    /// </summary>
    void Start()
    {
        // Origin of the grid: every cell position below is this point plus N times X_step and Z
        // times Y_step.
        NuclideMapCreat_Location.x = -220f;
        NuclideMapCreat_Location.y = -10f;

        // One task per core minus one, never fewer than 2. For example, 8 cores give 7 tasks,
        // while 2 cores give 1, which is raised to 2. The tasks array created from this count is
        // reused by every later parallel stage.
        int number_Of_threads = System.Environment.ProcessorCount - 1;
        if (number_Of_threads < 2)
        {
            number_Of_threads = 2;
        }

        // 设置全局区域文化为 en-GB，确保数值解析一致
        System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.CreateSpecificCulture("en-GB");

        // 1. 获取场景中的 NuclideMap-Gpu GameObject
        NuclideMap_Gpu = transform.Find("Canvas").Find("NuclideMap-Gpu").gameObject;

        // 检查GameObject是否存在
        if (NuclideMap_Gpu == null)
        {
            Debug.LogError("找不到 NuclideMap-Gpu 对象！");
            return;
        }

        // 2. 确保GameObject上有图形渲染组件（仅执行一次）
        Graphic_NuclideMap_Draw = NuclideMap_Gpu.GetComponent<NuclideMapGraphic>();
        // Get-or-add, so the object never ends up with two NuclideMapGraphic components.
        if (Graphic_NuclideMap_Draw == null)
        {
            Graphic_NuclideMap_Draw = NuclideMap_Gpu.AddComponent<NuclideMapGraphic>();
        }

        //读取实验室并进行匹配
        string temp_Lab = Lab_Laboratory.text;
        // One lab record per line. If the asset has CRLF endings, each line keeps its '\r', which
        // the column readers below do not treat as a name character.
        Lab_Array = temp_Lab.Split('\n');

        // Declared outside the loop so its final value, equal to Lab_Array.Length, survives as the
        // record count. That count includes short lines that were skipped and left their slots
        // untouched.
        int lab_Index = 0;
        for (; lab_Index < Lab_Array.Length; lab_Index++)
        {
            char[] temp = Lab_Array[lab_Index].ToCharArray();
            // The Lab code is built in a 5-char buffer, but at most 3 chars are written, so the
            // resulting string always has length 5 with '\0' padding at the end.
            char[] chars = new char[5];
            // The Lab code comes from columns 18 to 20. The line must be longer than 18 chars,
            // otherwise the whole line is skipped.
            int start = 18;     // Lab匹配选择器
            if (start < temp.Length)
            {
                int num = 0;
                for (int j = start; j < start + 3 && j < temp.Length; j++)
                {
                    // Only ASCII letters and digits are copied, so spaces or punctuation in those
                    // three columns are dropped. For example, " A1" becomes "A1".
                    if (temp[j] == 'A' || temp[j] == 'B' || temp[j] == 'C' || temp[j] == 'D' || temp[j] == 'E' || temp[j] == 'F' || temp[j] == 'G' ||  //'英文字母'
                        temp[j] == 'H' || temp[j] == 'I' || temp[j] == 'J' || temp[j] == 'K' || temp[j] == 'L' || temp[j] == 'M' || temp[j] == 'N' ||
                        temp[j] == 'O' || temp[j] == 'P' || temp[j] == 'Q' || temp[j] == 'R' || temp[j] == 'S' || temp[j] == 'T' ||
                        temp[j] == 'U' || temp[j] == 'V' || temp[j] == 'W' || temp[j] == 'X' || temp[j] == 'Y' || temp[j] == 'Z' ||
                        temp[j] == 'a' || temp[j] == 'b' || temp[j] == 'c' || temp[j] == 'd' || temp[j] == 'e' || temp[j] == 'f' || temp[j] == 'g' ||
                        temp[j] == 'h' || temp[j] == 'i' || temp[j] == 'j' || temp[j] == 'k' || temp[j] == 'l' || temp[j] == 'm' || temp[j] == 'n' ||
                        temp[j] == 'o' || temp[j] == 'p' || temp[j] == 'q' || temp[j] == 'r' || temp[j] == 's' || temp[j] == 't' ||
                        temp[j] == 'u' || temp[j] == 'v' || temp[j] == 'w' || temp[j] == 'x' || temp[j] == 'y' || temp[j] == 'z' ||
                        temp[j] == '0' || temp[j] == '1' || temp[j] == '2' || temp[j] == '3' || temp[j] == '4' || temp[j] == '5' ||  //'数字'
                        temp[j] == '6' || temp[j] == '7' || temp[j] == '8' || temp[j] == '9')
                    {
                        chars[num] = temp[j];
                        num += 1;
                    }
                }
                // Lab_to_Laboratory is indexed by line number, so it needs at least as many slots
                // as the lab text has lines.
                Lab_to_Laboratory[lab_Index].Lab = new string(chars);

                // 18 + 3 + 11 = 32: the laboratory name is read from column 32 for up to 100
                // chars, ending at column 131 or at the end of the line.
                start += 3 + 11; // Laboratory匹配选择器
                // The 120-char buffer is larger than the 100 chars the loop can copy, so num
                // cannot run past it. Unused slots stay '\0' in the final string.
                chars = new char[120];
                num = 0;
                // M holds whether the previous char was a non-name char (n), and r marks the
                // current char to be dropped.
                bool M = false, n = false, r = false;
                for (int j = start; j < start + 100 && j < temp.Length; j++)
                {
                    // Each char starts as assumed non-name (n true) and not dropped (r false)
                    // until the whitelist check below proves otherwise.
                    r = false;
                    n = true;
                    if (temp[j] == 'A' || temp[j] == 'B' || temp[j] == 'C' || temp[j] == 'D' || temp[j] == 'E' || temp[j] == 'F' || temp[j] == 'G' ||
                        temp[j] == 'H' || temp[j] == 'I' || temp[j] == 'J' || temp[j] == 'K' || temp[j] == 'L' || temp[j] == 'M' || temp[j] == 'N' ||
                        temp[j] == 'O' || temp[j] == 'P' || temp[j] == 'Q' || temp[j] == 'R' || temp[j] == 'S' || temp[j] == 'T' ||
                        temp[j] == 'U' || temp[j] == 'V' || temp[j] == 'W' || temp[j] == 'X' || temp[j] == 'Y' || temp[j] == 'Z' ||
                        temp[j] == 'a' || temp[j] == 'b' || temp[j] == 'c' || temp[j] == 'd' || temp[j] == 'e' || temp[j] == 'f' || temp[j] == 'g' ||
                        temp[j] == 'h' || temp[j] == 'i' || temp[j] == 'j' || temp[j] == 'k' || temp[j] == 'l' || temp[j] == 'm' || temp[j] == 'n' ||
                        temp[j] == 'o' || temp[j] == 'p' || temp[j] == 'q' || temp[j] == 'r' || temp[j] == 's' || temp[j] == 't' ||
                        temp[j] == 'u' || temp[j] == 'v' || temp[j] == 'w' || temp[j] == 'x' || temp[j] == 'y' || temp[j] == 'z' ||
                        temp[j] == '0' || temp[j] == '1' || temp[j] == '2' || temp[j] == '3' || temp[j] == '4' || temp[j] == '5' ||
                        temp[j] == '6' || temp[j] == '7' || temp[j] == '8' || temp[j] == '9' || temp[j] == '.' || temp[j] == ',' ||
                        temp[j] == '-' || temp[j] == '(' || temp[j] == ')')
                    {
                        // Letters, digits and . , - ( ) count as name chars and are always kept.
                        n = false;
                    }

                    // A non-name char right after another non-name char is dropped, so a run of
                    // spaces collapses to its first one. For example, "AB   CD" becomes "AB CD". A
                    // single leading or trailing separator is kept.
                    if (M == true && n == true)
                    {
                        r = true;
                    }
                    M = n;

                    if (r == false)
                    {
                        chars[num] = temp[j];
                        num++;
                    }
                }

                // The stored name keeps the buffer's '\0' padding up to 120 chars.
                Lab_to_Laboratory[lab_Index].Laboratory = new string(chars);
            }
        }
        // Equals the number of lab lines, not the number of lines that were actually parsed.
        Laboratory_Number = lab_Index;      // 读取到单元格的数据量

        // 初始化AME_Data数组
        for (int i = 0; i < AME_Data_Max; i++)
        {
            // Every slot up to AME_Data_Max is reset before any reader runs. A = -1 marks a slot
            // that no reader filled, and the grid pass below only creates cells for A > 0, so
            // untouched slots never get a cell.
            AME_Data[i].A = -1;         // A / Z值全部置-1
            AME_Data[i].ComeIon_A = -1;
            AME_Data[i].HasUser_Value = false;
            AME_Data[i].MassDegree = 0;         //质量精度默认设置为0
            AME_Data[i].Has_Mass_Data = true;   //原子质量默认有数据
            AME_Data[i].Has_HalfT_Data = true;  // NUBASE 半衰期默认有数据
            AME_Data[i].Has_Ex_Data = true;     // NUBASE 激发能默认有数据
            AME_Data[i].Unclear_Isomer = false;     //假定为确定核素
            AME_Data[i].Has_Discover = true;    // NUBASE 发现时间默认有数据
            AME_Data[i].stable = false; //先假定为不稳定推出
            AME_Data[i].Extrapolated = false; //先假定为不是外推
            AME_Data[i].is_isomers = false; //先假定为基态
            AME_Data[i].Stable_isomer = true;    //基态默认稳定，后续会判断  出异常值
            AME_Data[i].PrimaryIon = false; //先假定为不是初级离子源
            AME_Data[i].Internal_Transition = false;  //先假定不是内转换
            AME_Data[i].BindingEnergy_Read = false; //先假定未读取结合能

            // Fresh arrays are allocated for every slot, so readers can write into them by index
            // without null checks. Weights use 8 entries, and the source tables use 10 entries or
            // 10 x 10.
            AME_Data[i].Source_Weight = new double[8];  //默认8个条码的权限
            AME_Data[i].str_Source_Weight = new string[8];  //默认8个条码的权限 用于显示高亮

            // Data_source, Data_source_Value, Data_source_nsr and Paper_Number are 1-D with 10
            // entries, and the three Source_paper tables are 10 x 10. Readers must keep their
            // counters (Source_Number, Data_source_nsr_Number) under 10.
            AME_Data[i].Data_source = new string[10];
            AME_Data[i].Source_paper_Value = new string[10, 10];       // "NoteData" 这一列的标准值数据类型为string
            AME_Data[i].Source_paper = new string[10, 10];
            AME_Data[i].Source_paper_Mark = new string[10, 10];        //用*号标记超括号情况的，认为超括号的值属于内插，专门列为一个列表
            AME_Data[i].Source_Number = 0;
            AME_Data[i].Data_source_nsr_Number = 0;
            AME_Data[i].Data_source_Value = new string[10];
            AME_Data[i].Data_source_nsr = new string[10];
            AME_Data[i].Paper_Number = new int[10];

            AME_Data[i].Has_ReadSingleParticleData = false;     //分离能读取后  置true
            AME_Data[i].Has_SnData = false;
            AME_Data[i].Has_SpData = false;
            AME_Data[i].Has_Q_alphaData = false;
            AME_Data[i].Has_Q_BetaData = false;
            AME_Data[i].Has_Q_EpData = false;
            AME_Data[i].Has_Q_Beta_nData = false;
            AME_Data[i].Cloud_Sn = false;
            AME_Data[i].Cloud_Sp = false;
            AME_Data[i].Cloud__Q_alpha = false;
            AME_Data[i].Cloud_Q_Beta = false;
            AME_Data[i].Cloud_Q_Ep = false;
            AME_Data[i].Cloud_Q_Beta_n = false;

            AME_Data[i].Has_ReadBiParticleData = false;     //双粒子分离能读取后  置true
            AME_Data[i].Has_S2nData = false;
            AME_Data[i].Has_S2pData = false;
            AME_Data[i].Has_Q_2BetaData = false;
            AME_Data[i].Cloud_S2n = false;
            AME_Data[i].Cloud_S2p = false;
            AME_Data[i].Cloud_Q_2Beta = false;

            AME_Data[i].Has_VnpData = false;        //价核子相互作用能没有数据
            AME_Data[i].Vnp_Value = 0;
            AME_Data[i].VnpError = 0;

            AME_Data[i].Has_Delta3nData = false;     // 要计算的话就是 S3n - S2n  或这 B3n - B2n
            AME_Data[i].Delta3n_Value = 0;
            AME_Data[i].Delta3n_Error = 0;

            // One entry per theory model, indexed by the slot number passed to Read_TheoryFitData.
            // Slots 0 to 4 are copied into the named FRDM12 to WS4 fields further down.
            AME_Data[i].Has_TheroyMode = new bool[MaxTheroyModeNumber];          //默认是所有理论模型数据都没有，通过读取时判断
            AME_Data[i].TheroyMass = new string[MaxTheroyModeNumber];            //多种理论的质量，后续不用排序，显示的时候直接计算最新的差值，
            AME_Data[i].TheroyDeltaMass = new double[MaxTheroyModeNumber];
            for (int j = 0; j < MaxTheroyModeNumber; j++)
            {
                AME_Data[i].Has_TheroyMode[j] = false;       //默认是所有理论模型数据都没有，通过读取时判断
                AME_Data[i].TheroyMass[j] = "";              //多种理论的质量，后续不用排序，显示的时候直接计算最新的差值，
                AME_Data[i].TheroyDeltaMass[j] = 0;
            }
            AME_Data[i].Has_FRDM12_Mass = false;            //先初始化，假定所有核素都没有 FRDM12预测质量
            AME_Data[i].Has_HFB27_Mass = false;             //先初始化，假定所有核素都没有 HFB27预测质量
            AME_Data[i].Has_KTUY05_Mass = false;			//先初始化，假定所有核素都没有 KTUY05预测的质量
            AME_Data[i].Has_DZ28_Mass = false;            //先初始化，假定所有核素都没有 DZ28预测质量
            AME_Data[i].Has_WS4_Mass = false;            //先初始化，假定所有核素都没有 WS4预测质量
            AME_Data[i].Has_RMF_Mass = false;			//先初始化，假定所有核素都没有 RMF预测质量
            AME_Data[i].Has_ETFSI_2_Mass = false;        //先初始化，假定所有核素都没有 ETFSI-2预测的质量
            AME_Data[i].Has_FRDM95_Mass = false;        //先初始化，假定所有核素都没有 FRDM95预测质量

            //  N核子分离能
            //  初始化
            AME_Data[i].ME_User = -100;        //默认是 -100 ，是把用户输入认为不存在，避免了质量为0的极小情况
            AME_Data[i].Sn_User = -100;
            AME_Data[i].S2n_User = -100;
            AME_Data[i].Sp_User = -100;
            AME_Data[i].S2p_User = -100;

            //误差
            AME_Data[i].MEError_User = -1;
            // Errors use -1 as their 'no user value' marker, alongside the -100 marker on the
            // values themselves.
            AME_Data[i].SnError_User = -1;
            AME_Data[i].S2nError_User = -1;
            AME_Data[i].SpError_User = -1;
            AME_Data[i].S2pError_User = -1;

            //计算δ3n
            AME_Data[i].Delta3n_User = 0;
            AME_Data[i].Delta3nError_User = 0;

            AME_Data[i].NewNucleus = false;         //默认都不是新核素

            AME_Data[i].MainBeam_Ion = false;   //在束流为主的设施中，靶核  &  初级束流，都为true        都为true时，在所传入新的核素时，才算作次级束流产生的核素
            AME_Data[i].Target_Ion = false;         //靶核    &  初级束流，都为true        都为true时，在所传入新的核素时，才算作次级束流产生的核素
            AME_Data[i].Fragment_Ion = false;      //在核子碎片为主的设施中，待碎片化的初级束流   &  次级束流  ，都为true        都为true时，在所传入新的核素时，才算作次级束流产生的核素

            //产率估计
            AME_Data[i].Total_IonProductionRate = 0;        //总的产生的离子数量
            AME_Data[i].Total_IonProductionExp = 0;        //总的产生的离子数量
            AME_Data[i].Degree_IonProdRate = -100;     //产率显示的色度，没有时为 -100

            int length = 8;     //电荷态数组长度固定为8
            AME_Data[i].PossibleIon_Charge = new int[length];           //假定特定核素的可行离子电荷态为0到8
            AME_Data[i].PossibleReT = new double[length];       //假定单个核素的不同电荷态在设施中的归一化时间均为 0
            AME_Data[i].PossibleReT_Sigma = new double[length];       //假定单个核素的不同电荷态在设施中的归一化时间均为 0
            AME_Data[i].IonProductionRate = new double[length];
            AME_Data[i].IonProduction_Exp = new double[length];
            AME_Data[i].TotalIonTransmission = new double[length];
            AME_Data[i].OveralChargeRatio = new double[length];
            AME_Data[i].Charge_Number = 0;
        }


        // objInfoArray is the shared line buffer that Read_AMEFile indexes between its start and
        // end arguments.
        string all_Text = AME_TXT.text;   // 存储所有文本
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');

        // Lines are split into equal chunks, and the last chunk also takes the remainder. For
        // example, 1000 lines with 7 tasks give 142 per chunk: tasks 0 to 5 cover 0–852 and task 6
        // covers 852–1000. With fewer lines than tasks the size is 0, and the last task reads
        // every line.
        int array_num = objInfoArray.Length / number_Of_threads;
        Task[] tasks = new Task[number_Of_threads];
        for (int number = 0; number < tasks.Length; number++)
        {
            // start and end are declared inside the loop body so each lambda captures its own
            // pair. Hoisted out of the loop, every task would see the final loop values.
            int start = number * array_num;
            int end = number == tasks.Length - 1 ? objInfoArray.Length : start + array_num;
            tasks[number] = Task.Run(() => Read_AMEFile(start, end));
        }
        // Blocks until every chunk is parsed, because the grid loop below reads the AME_Data
        // entries these tasks fill.
        Task.WaitAll(tasks);


        // 对数据同意排序后，首先生成所有的核素网格
        for (int i = 0; i < objInfoArray.Length; i++)
        {
            // The AME line count bounds this scan of AME_Data. Only entries with positive A and
            // gs_Levels 0 get a cell, so the -1 default slots and entries with other gs_Levels
            // values are skipped.
            if (AME_Data[i].A > 0 && AME_Data[i].gs_Levels == 0)         //A数质量数为负值的不创建，尽量保证网格是无状态的
            {
                // The neutron and proton entries (A = 1, Z = 0 and A = 1, Z = 1) supply ME_n and
                // ME_p for later calculations. If more than one entry matches, the last one parsed
                // wins.
                if (AME_Data[i].A == 1 && AME_Data[i].Z == 0)   // 获取中子质量数
                {
                    // A non-numeric Mass string leaves ME_n at 0, because double.TryParse writes 0
                    // when it fails.
                    double.TryParse(AME_Data[i].Mass, out ME_n);
                    Debug.Log("ME(n): " + ME_n.ToString());
                }

                if (AME_Data[i].A == 1 && AME_Data[i].Z == 1)   // 获取质子质量数
                {
                    double.TryParse(AME_Data[i].Mass, out ME_p);
                    Debug.Log("ME(p): " + ME_p.ToString());
                }

                Vector3 pos;
                // x grows with N = A − Z and y grows with Z. For A = 12, Z = 6: x = −220 +
                // 6·X_step + 0.001 and y = −10 + 6·Y_step.
                pos.x = NuclideMapCreat_Location.x + (AME_Data[i].A - AME_Data[i].Z) * X_step + 0.001f;  //把中子加上一个很小的数
                pos.y = NuclideMapCreat_Location.y + AME_Data[i].Z * Y_step;
                pos.z = 0f;

                // Each cell is a copy of Cube_Obj. Its Show_Name receives A, Z and AME_Location =
                // i, which is the index other code uses to reach this nuclide's AME_Data entry.
                New_Obj = Instantiate(Cube_Obj, pos, Quaternion.identity);
                New_Obj.GetComponent<Show_Name>().A = AME_Data[i].A;
                New_Obj.GetComponent<Show_Name>().Z = AME_Data[i].Z;
                New_Obj.GetComponent<Show_Name>().NotShowinThisMode = false;
                New_Obj.GetComponent<Show_Name>().Dark_backGround = false;    // "初始化生成后都是白底色的"
                // The cell stores the slot index, not the data, so readers that later update
                // AME_Data[i] are reflected in the cell.
                New_Obj.GetComponent<Show_Name>().AME_Location = i;
                New_Obj.transform.parent = NuclideMap_father.transform;
            }
        }


        // Data_Number bounds every later linear search over AME_Data. It must be taken here,
        // before objInfoArray is replaced by the next Split.
        Data_Number = objInfoArray.Length;    // 读取AME的数据量


        // Called only after every cell exists and Data_Number is set.
        BuildNuclideMapWithGraphic();


        //质量精度NDS信息处理
        all_Text = MassDegree.text;
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');


        //核子是否稳定等数据的读取
        int array_Num = objInfoArray.Length / number_Of_threads;

        // Same chunking as the AME stage, reusing the tasks array. For example, 700 mass-precision
        // lines with 7 tasks give 100 lines per task.
        for (int number = 0; number < tasks.Length; number++)
        {
            int start = number * array_Num;
            int end = number == tasks.Length - 1 ? objInfoArray.Length : start + array_Num;
            // Each lambda again captures the start and end of its own iteration.
            tasks[number] = Task.Run(() => Read_MassDNA(start, end));
        }
        Task.WaitAll(tasks);   // 等待所有线程完成


        //初级离子源
        all_Text = PrimaryIonSource.text;
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');

        //初级离子源数据读取
        array_Num = objInfoArray.Length / number_Of_threads;

        // Primary ion source lines are chunked the same way. WaitAll must finish before the
        // secondary-source pass below, which tests PrimaryIon.
        for (int number = 0; number < tasks.Length; number++)
        {
            int start = number * array_Num;
            int end = number == tasks.Length - 1 ? objInfoArray.Length : start + array_Num;
            tasks[number] = Task.Run(() => Read_Primary(start, end));
        }
        Task.WaitAll(tasks);   // 等待所有线程完成


        //次级离子读取
        all_Text = SecondaryIonSource2.text;   // 存储所有文本
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');

        //次级离子读取
        for (int i = 0; i < objInfoArray.Length; i++)
        {
            // The SecondaryIonSource2 lines are parsed one by one on the main thread. Fixed
            // columns: product A at 4–6, Z at 7–9, isomer digit at 10, source A at 14–16, source Z
            // at 17–19 and source isomer digit at 20.
            char[] tempShape = objInfoArray[i].ToCharArray();    // 将字符串转换为字符数组
            char[] chars = new char[5];               // 存储File单个数据
            // Lines of 4 chars or fewer are skipped. Any longer line must hold integers in the A
            // and Z columns, otherwise int.Parse throws and the rest of Start does not run.
            int start = 4;

            if (start < tempShape.Length)
            {
                start = 4;
                int num = 0;            //读取出从start开始后的 3 位数读出来
                for (int j = start; j < start + 3 && j < tempShape.Length; j++)
                {
                    chars[num] = tempShape[j];
                    num += 1;
                }
                // The 3 copied chars plus '\0' padding are parsed. int.Parse accepts leading
                // spaces and trailing '\0', so " 12" gives 12.
                int A = int.Parse(new string(chars));

                start = 7;
                chars = new char[5];
                num = 0;
                for (int j = start; j < start + 3 && j < tempShape.Length; j++)
                {
                    chars[num] = tempShape[j];
                    num += 1;
                }
                int Z = int.Parse(new string(chars));

                start = 10;
                string isomers = null;
                bool Isomer = false;
                chars = new char[5];
                num = 0;
                for (int j = start; j < start + 1 && j < tempShape.Length; j++)
                {
                    chars[num] = tempShape[j];
                    num += 1;
                }

                // The digit in column 10 picks the isomer letter: 1→m, 2→n, 3→p, 4→q, 5→r, 6→x,
                // 8→i, 9→j. Any other char, including 0 and 7, leaves Isomer false, meaning the
                // ground state.
                bool Judge = false;
                if (chars[0] == '1' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "m";
                }
                if (chars[0] == '2' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "n";
                }
                if (chars[0] == '3' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "p";
                }
                if (chars[0] == '4' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "q";
                }
                if (chars[0] == '5' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "r";
                }
                if (chars[0] == '6' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "x";
                }
                if (chars[0] == '8' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "i";
                }
                if (chars[0] == '9' && Judge == false)
                {
                    Judge = true;
                    Isomer = true;
                    isomers = "j";
                }


                // chars is not reallocated here; the source A digits overwrite slots 0–2, which
                // held the isomer char read from column 10.
                start = 14;
                num = 0;
                for (int j = start; j < start + 3 && j < tempShape.Length; j++)
                {
                    chars[num] = tempShape[j];
                    num += 1;
                }
                int SourceA = int.Parse(new string(chars));


                start = 17;                // 字母选择器从第 17 个字母开始向后读取三个
                chars = new char[5];
                num = 0;
                for (int j = start; j < start + 3 && j < tempShape.Length; j++)
                {
                    chars[num] = tempShape[j];
                    num += 1;
                }
                int SourceZ = int.Parse(new string(chars));

                start = 20;
                string SourceIsomer = null;
                bool SourceisIsomer = false;

                chars = new char[5];
                num = 0;
                for (int j = start; j < start + 1 && j < tempShape.Length; j++)
                {
                    chars[num] = tempShape[j];
                    num += 1;
                }

                bool SourceJudge = false;
                if (chars[0] == '1' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "m";
                }
                if (chars[0] == '2' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "n";
                }
                if (chars[0] == '3' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "p";
                }
                if (chars[0] == '4' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "q";
                }
                if (chars[0] == '5' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "r";
                }
                if (chars[0] == '6' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "x";
                }
                if (chars[0] == '8' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "i";
                }
                if (chars[0] == '9' && SourceJudge == false)
                {
                    SourceJudge = true;
                    SourceisIsomer = true;
                    SourceIsomer = "j";
                }

                //判断子核素是不是初级离子源
                bool target = false;
                // Finds the product: the first non-primary entry with the same A and Z whose
                // ground or isomer state matches. For isomers, the letter must also match exactly.
                int ComeTarget_Location = -1;
                for (int j = 0; j < Data_Number; j++)
                {
                    if (AME_Data[j].PrimaryIon == false && A == AME_Data[j].A && Z == AME_Data[j].Z)
                    {
                        if (Isomer == false && AME_Data[j].is_isomers == false)
                        {
                            target = true;
                            ComeTarget_Location = j;
                            break;
                        }
                        // string.Compare with the isomer letter. A null letter only equals a null
                        // isomers field, which the Isomer == true test already excludes.
                        if (Isomer == true && AME_Data[j].is_isomers == true && string.Compare(isomers, AME_Data[j].isomers) == 0)
                        {
                            target = true;
                            ComeTarget_Location = j;
                            break;
                        }
                    }
                }


                //查找母核素在 AME 数据中的位置
                bool Source = false;
                int ComeSource_Location = -1;
                // The source search has no PrimaryIon filter, so a primary ion can be the source
                // of a secondary ion.
                for (int j = 0; j < Data_Number; j++)
                {
                    if (SourceA == AME_Data[j].A && SourceZ == AME_Data[j].Z)
                    {
                        if (SourceisIsomer == false && AME_Data[j].is_isomers == false)
                        {
                            Source = true;
                            ComeSource_Location = j;
                            break;
                        }
                        if (SourceisIsomer == true && AME_Data[j].is_isomers == true && string.Compare(SourceIsomer, AME_Data[j].isomers) == 0)
                        {
                            Source = true;
                            ComeSource_Location = j;
                            break;
                        }
                    }
                }
                //AME数据库中的 母核素 找到且 目标核素 是 次级离子源指向的核素，才会进行措施
                if (target == true && Source == true && AME_Data[ComeTarget_Location].PrimaryIon == false)
                {
                    AME_Data[ComeTarget_Location].ComeIon_A = SourceA;
                    AME_Data[ComeTarget_Location].ComeIon_Z = SourceZ;
                    // The source's AME_Data index is stored, so later code can jump from product
                    // to source without another search.
                    AME_Data[ComeTarget_Location].ComeIon_Location = ComeSource_Location;  // 把母核素的位置记录下来
                }
            }
        }


        all_Text = SecondaryIonSource.text;   // 存储所有文本
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');

        //次级离子源数据读取
        array_Num = objInfoArray.Length / number_Of_threads;

        for (int number = 100; number < tasks.Length; number++)
        {
            int start = number * array_Num;
            int end = number == tasks.Length - 1 ? objInfoArray.Length : start + array_Num;
            tasks[number] = Task.Run(() => Read_SecondaryIonSource(start, end));
        }
        Task.WaitAll(tasks);   // 等待所有线程完成


        //分离能数据
        all_Text = SingleParticleSeparationEnergy.text;
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');

        //分离能数据读取
        array_Num = objInfoArray.Length / number_Of_threads;

        // Chunk sizes match the earlier stages, but each start is moved backwards before its task
        // is launched.
        for (int number = 0; number < tasks.Length; number++)
        {
            int start = number * array_Num;
            int end = number == tasks.Length - 1 ? objInfoArray.Length : start + array_Num;
            int temp_A = -1;
            while (temp_A < 0)
            {
                if (start == 0)
                {
                    break;
                }
                // Reads columns 1–3 of the candidate start line. A line shorter than 4 chars makes
                // Substring throw.
                string A_Value = objInfoArray[start].Substring(1, 3).Trim();

                // 尝试转换为 int
                if (A_Value.Length > 0)
                {
                    // A blank A field leaves temp_A at −1, so the loop steps back another line.
                    // Any non-blank field ends the loop, because TryParse writes 0 or the parsed
                    // value, both ≥ 0.
                    int.TryParse(A_Value, out temp_A);
                }

                if (temp_A < 0 && start > 0)
                {
                    start -= 1;
                }
            }

            // The lambda captures the adjusted start.
            tasks[number] = Task.Run(() => Read_QS(start, end));
        }
        Task.WaitAll(tasks);   // 等待所有线程完成


        all_Text = Bi_ParticleSeparationEnergy.text;
        // 按行分割文本
        objInfoArray = all_Text.Split('\n');

        //分离能数据读取
        array_Num = (objInfoArray.Length / number_Of_threads) + 1;

        for (int number = 0; number < tasks.Length; number++)
        {
            int start = number * array_Num;
            // With few lines the later starts can pass the end. For example, 10 lines with 7 tasks
            // give chunks of 2, so task 5 gets 10–10 and task 6 gets 12–10.
            int end = (start + array_Num) >= objInfoArray.Length ? objInfoArray.Length : start + array_Num;

            tasks[number] = Task.Run(() => Read_Bi_QS(start, end));
        }
        Task.WaitAll(tasks);   // 等待所有线程完成


        //内转换核素，气球状外壳
        all_Text = Internal_Transition.text;
        // The internal transition list is parsed one line at a time on the main thread: A in
        // columns 0–2, Z in 4–6 and the state digit in 7. Only digits are copied from each field.
        objInfoArray = all_Text.Split('\n');    // 按行分割文本

        for (int i = 0; i < objInfoArray.Length; i++)
        {
            char[] tempShape = objInfoArray[i].ToCharArray();    // 将字符串转换为字符数组
            char[] chars = new char[5];               // 存储File单个数据
            int start = 0;

            if (start < tempShape.Length)
            {
                start = 0;
                int num = 0;                //读取出从start开始后的 3 位数读出来
                // Non-digits are skipped rather than copied, so "  9" gives "9" followed by '\0'
                // padding.
                chars = new char[3];
                num = 0;
                for (int j = start; j < start + 3 && j < tempShape.Length; j++)
                {
                    if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                        tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                    {
                        chars[num] = tempShape[j];
                        num += 1;
                    }
                }
                int temp_A = 0;
                // IsData stays −1 when the A columns hold no digit. temp_A then stays 0, which
                // matches no entry that a reader filled with a positive A.
                int IsData = -1;
                if (num > 0)
                {
                    IsData = int.Parse(new string(chars));
                }
                
                if (IsData > 0 && num > 0)
                {
                    temp_A = IsData;
                }

                start += 4;
                chars = new char[3];
                num = 0;
                for (int j = start; j < start + 3 && j < tempShape.Length; j++)
                {
                    if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                        tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                    {
                        chars[num] = tempShape[j];
                        num += 1;
                    }
                }
                // Z is parsed unconditionally, so a line with no digit in columns 4–6 makes
                // int.Parse throw.
                int temp_Z = int.Parse(new string(chars));

                start += 3;
                chars = new char[1];
                num = 0;
                for (int j = start; j < start + 1 && j < tempShape.Length; j++)
                {
                    if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                        tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                    {
                        chars[num] = tempShape[j];
                        num += 1;
                    }
                }
                // The state digit must also be present. 0 means the ground state, and the letters
                // follow the same table as the secondary-ion reader.
                int degree = int.Parse(new string(chars));

                // For degree 0 or 7 the letter slot stays '\0'.
                char[] isomers = new char[1];

                start += 1;
                bool Judge_Isomer = true;

                // Judge_Isomer is true for every degree except 0, so it must match the entry's
                // is_isomers flag for a hit.
                if (degree == 0)
                {
                    Judge_Isomer = false;
                }
                if (degree == 1)
                {
                    isomers[0] = 'm';
                }
                if (degree == 2)
                {
                    isomers[0] = 'n';
                }
                if (degree == 3)
                {
                    isomers[0] = 'p';
                }
                if (degree == 4)
                {
                    isomers[0] = 'q';
                }
                if (degree == 5)
                {
                    isomers[0] = 'r';
                }
                if (degree == 6)
                {
                    isomers[0] = 'x';
                }
                if (degree == 8)
                {
                    isomers[0] = 'i';
                }
                if (degree == 9)
                {
                    isomers[0] = 'j';
                }


                for (int j = 0; j < Data_Number; j++)
                {
                    // Matches the first entry with the same A, Z and state that is not primary and
                    // not yet marked. A repeated line for the same nuclide therefore marks the
                    // next unmarked entry with the same key, if there is one.
                    if (temp_A == AME_Data[j].A && temp_Z == AME_Data[j].Z && AME_Data[j].PrimaryIon == false && AME_Data[j].Internal_Transition == false && AME_Data[j].is_isomers == Judge_Isomer && TMPro.TMPro_ExtensionMethods.ArrayToString(isomers).CompareTo(AME_Data[j].isomers) == 0)
                    {
                        AME_Data[j].Internal_Transition = true;
                        break;
                    }
                }
            }
        }

        
        // Theory masses and drip lines are loaded only when User.Mobile_Version is false. On
        // mobile, every Has_*_Mass flag keeps its false default.
        if(base.GetComponent<User>().Mobile_Version == false)
        {
            //理论读取
            string FRDM12_temp = FRDM12.text;
            string HFB27_temp = HFB27.text;
            string KTUY05_temp = KTUY05.text;
            string DZ28_temp = DZ28.text;
            string WS4_temp = WS4.text;
            // The five models parse concurrently. Each receives its own slot number, 0 to 4,
            // matching the index copied out of the theory arrays below.
            Task.WaitAll(
                Task.Run(() => Read_TheoryFitData(FRDM12_temp, 0)),
                Task.Run(() => Read_TheoryFitData(HFB27_temp, 1)),
                Task.Run(() => Read_TheoryFitData(KTUY05_temp, 2)),
                Task.Run(() => Read_TheoryFitData(DZ28_temp, 3)),
                Task.Run(() => Read_TheoryFitData(WS4_temp, 4))
            );

            //   AME数据赋值
            for (int i = 0; i < Data_Number; i++)
            {
                // Copies slot k of the theory arrays into the model's named fields: 0 FRDM12, 1
                // HFB27, 2 KTUY05, 3 DZ28, 4 WS4.
                AME_Data[i].FRDM12_Delta_Mass = AME_Data[i].TheroyDeltaMass[0];
                AME_Data[i].FRDM12_Mass = AME_Data[i].TheroyMass[0];
                AME_Data[i].Has_FRDM12_Mass = AME_Data[i].Has_TheroyMode[0];

                AME_Data[i].HFB27_Delta_Mass = AME_Data[i].TheroyDeltaMass[1];
                AME_Data[i].HFB27_Mass = AME_Data[i].TheroyMass[1];
                AME_Data[i].Has_HFB27_Mass = AME_Data[i].Has_TheroyMode[1];

                AME_Data[i].KTUY05_Delta_Mass = AME_Data[i].TheroyDeltaMass[2];
                AME_Data[i].KTUY05_Mass = AME_Data[i].TheroyMass[2];
                AME_Data[i].Has_KTUY05_Mass = AME_Data[i].Has_TheroyMode[2];

                AME_Data[i].DZ28_Delta_Mass = AME_Data[i].TheroyDeltaMass[3];
                AME_Data[i].DZ28_Mass = AME_Data[i].TheroyMass[3];
                AME_Data[i].Has_DZ28_Mass = AME_Data[i].Has_TheroyMode[3];

                AME_Data[i].WS4_Delta_Mass = AME_Data[i].TheroyDeltaMass[4];
                AME_Data[i].WS4_Mass = AME_Data[i].TheroyMass[4];
                AME_Data[i].Has_WS4_Mass = AME_Data[i].Has_TheroyMode[4];
            }


            // RMF lines are parsed in sequence as Z, N and a mass in MeV. The fields are
            // free-width and separated by a single non-numeric char.
            all_Text = RMF.text;
            // 按行分割文本
            objInfoArray = all_Text.Split('\n');
            int j_facotor;     //当前读取的行号
            for (j_facotor = 0; j_facotor < objInfoArray.Length; j_facotor++)
            {
                char[] tempShape = objInfoArray[j_facotor].ToCharArray();    // 将字符串转换为字符数组
                char[] chars = new char[5];               // 存储File单个数据
                int start = 0;

                if (start < tempShape.Length)
                {
                    start = 0;
                    // num counts copied digits plus 1 for the separator that ends the field, so
                    // start + num lands on the next field. A line starting with a separator gives
                    // num = 1 and is skipped.
                    int num = 0;                //读取出从start开始后的 3 位数读出来
                    chars = new char[3];
                    num = 0;
                    // Up to 4 chars are scanned for a 1–3 digit Z. '-' and '.' neither end the
                    // field nor get copied.
                    for (int j = start; j < start + 4 && j < tempShape.Length; j++)
                    {
                        if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                            tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                        {
                            chars[num] = tempShape[j];
                            num += 1;
                        }

                        if (tempShape[j] != '0' && tempShape[j] != '1' && tempShape[j] != '2' && tempShape[j] != '3' && tempShape[j] != '4' &&
                            tempShape[j] != '5' && tempShape[j] != '6' && tempShape[j] != '7' && tempShape[j] != '8' && tempShape[j] != '9' && tempShape[j] != '-' && tempShape[j] != '.')
                        {
                            num += 1;
                            break;
                        }
                    }
                    // −1 means no Z was found. Z = 0 is skipped as well, by the check below.
                    int temp_Z = -1;        //Z用整数读取
                    if (num > 1)
                    {
                        temp_Z = int.Parse(new string(chars));
                    }

                    if (temp_Z > 0)
                    {
                        // For example, "8 8 ..." gives Z = 8 and num = 2, so N is read from column
                        // 2.
                        start += num;
                        chars = new char[3];
                        num = 0;
                        for (int j = start; j < start + 4 && j < tempShape.Length; j++)
                        {
                            if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                            {
                                chars[num] = tempShape[j];
                                num += 1;
                            }

                            //Z后面接的是 excess 时，认为读取完成了，不继续后面的了
                            if (tempShape[j] != '0' && tempShape[j] != '1' && tempShape[j] != '2' && tempShape[j] != '3' && tempShape[j] != '4' &&
                            tempShape[j] != '5' && tempShape[j] != '6' && tempShape[j] != '7' && tempShape[j] != '8' && tempShape[j] != '9' && tempShape[j] != '-' && tempShape[j] != '.')
                            {
                                num += 1;
                                break;
                            }
                        }

                        // N is parsed unconditionally, so a line with a Z but no N digit throws
                        // here.
                        int temp_N = int.Parse(new string(chars));   //N用整数读取

                        // Unlike ETFSI-2 and FRDM95, the mass is taken 7 columns after the start
                        // of N rather than after N's separator, so RMF rows need N and the gap to
                        // fill that fixed width.
                        start += 7;
                        chars = new char[20];
                        num = 0;
                        // Copies up to 10 chars of digits, '-' and '.', stopping at the first
                        // other char.
                        for (int j = start; j < start + 10 && j < tempShape.Length; j++)
                        {
                            if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9' || tempShape[j] == '-' || tempShape[j] == '.')
                            {
                                chars[num] = tempShape[j];
                                num += 1;
                            }
                            else
                            {
                                break;
                            }
                        }


                        //通过上述数据去读取数据       AME_Data
                        for (int j = 0; j < Data_Number; j++)
                        {
                            // Only ground states match, on Z and Z + N = A. The loop stops at the
                            // first hit.
                            if (AME_Data[j].is_isomers == false && temp_Z == AME_Data[j].Z && (temp_Z + temp_N) == AME_Data[j].A)
                            {
                                AME_Data[j].Has_RMF_Mass = true;
                                // The raw MeV text is stored first. It is replaced by keV only
                                // when the AME entry has a Mass, so an entry with an empty Mass
                                // keeps RMF_Mass in MeV.
                                AME_Data[j].RMF_Mass = new string(chars);
                                if (AME_Data[j].Mass.Length > 0)            //如果质量数据是有的话，
                                {
                                    // Difference is AME mass in keV minus model mass times 1000.
                                    // For example, a file value of 12.5 and a double_Mass of 12480
                                    // give −20.
                                    AME_Data[j].RMF_Delta_Mass = AME_Data[j].double_Mass - double.Parse(AME_Data[j].RMF_Mass) * 1000;
                                    int temp_keV = (int)(double.Parse(AME_Data[j].RMF_Mass) * 1000);
                                    AME_Data[j].RMF_Mass = temp_keV.ToString();
                                }
                                break;
                            }
                        }
                    }
                }
            }


            all_Text = ETFSI_2.text;
            // 按行分割文本
            objInfoArray = all_Text.Split('\n');
            for (j_facotor = 0; j_facotor < objInfoArray.Length; j_facotor++)
            {
                // ETFSI-2 lines use the same Z and N field parsing as RMF.
                char[] tempShape = objInfoArray[j_facotor].ToCharArray();    // 将字符串转换为字符数组
                char[] chars = new char[5];               // 存储File单个数据
                int start = 0;

                if (start < tempShape.Length)
                {
                    start = 0;
                    int num = 0;                //读取出从start开始后的 3 位数读出来
                    chars = new char[3];
                    num = 0;
                    for (int j = start; j < start + 4 && j < tempShape.Length; j++)
                    {
                        if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                            tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                        {
                            chars[num] = tempShape[j];
                            num += 1;
                        }

                        if (tempShape[j] != '0' && tempShape[j] != '1' && tempShape[j] != '2' && tempShape[j] != '3' && tempShape[j] != '4' &&
                            tempShape[j] != '5' && tempShape[j] != '6' && tempShape[j] != '7' && tempShape[j] != '8' && tempShape[j] != '9' && tempShape[j] != '-' && tempShape[j] != '.')
                        {
                            num += 1;
                            break;
                        }
                    }
                    int temp_Z = -1;        //Z用整数读取
                    if (num > 1)
                    {
                        temp_Z = int.Parse(new string(chars));
                    }

                    if (temp_Z > 0)
                    {
                        // Same step past Z and its separator as in the RMF reader.
                        start += num;
                        chars = new char[3];
                        num = 0;
                        for (int j = start; j < start + 4 && j < tempShape.Length; j++)
                        {
                            if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                            {
                                chars[num] = tempShape[j];
                                num += 1;
                            }

                            //Z后面接的是 excess 时，认为读取完成了，不继续后面的了
                            if (tempShape[j] != '0' && tempShape[j] != '1' && tempShape[j] != '2' && tempShape[j] != '3' && tempShape[j] != '4' &&
                            tempShape[j] != '5' && tempShape[j] != '6' && tempShape[j] != '7' && tempShape[j] != '8' && tempShape[j] != '9' && tempShape[j] != '-' && tempShape[j] != '.')
                            {
                                num += 1;
                                break;
                            }
                        }

                        int temp_N = int.Parse(new string(chars));   //N用整数读取

                        // The mass field follows N directly after its separator, unlike RMF's
                        // fixed offset of 7.
                        start += num;
                        // Up to 7 numeric chars are copied into an 8-char buffer, so it cannot
                        // overflow.
                        chars = new char[8];
                        num = 0;
                        for (int j = start; j < start + 7 && j < tempShape.Length; j++)
                        {
                            if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9' || tempShape[j] == '-' || tempShape[j] == '.')
                            {
                                chars[num] = tempShape[j];
                                num += 1;
                            }
                            else
                            {
                                break;
                            }
                        }


                        //通过上述数据去读取数据       AME_Data
                        for (int j = 0; j < Data_Number; j++)
                        {
                            // Ground states only, matched on Z and A = Z + N; the first hit ends
                            // the search.
                            if (AME_Data[j].is_isomers == false && temp_Z == AME_Data[j].Z && (temp_Z + temp_N) == AME_Data[j].A)
                            {
                                AME_Data[j].Has_ETFSI_2_Mass = true;
                                AME_Data[j].ETFSI_2_Mass = new string(chars);

                                //将 AME_Data[j].Mass 中 数值保留为 string 型
                                char[] char_Mass = AME_Data[j].Mass.ToCharArray();
                                char[] Mass_array = new char[20];
                                int temp_m = 0;
                                for (int Mass_i = 0; Mass_i < char_Mass.Length; Mass_i++)
                                {
                                    // Any other char in Mass is dropped. For example, "a1.5b" is
                                    // parsed as 1.5.
                                    if ((char_Mass[Mass_i] >= '0') && (char_Mass[Mass_i] <= '9') || (char_Mass[Mass_i] == '-') || (char_Mass[Mass_i] == '.'))
                                    {
                                        Mass_array[temp_m] = char_Mass[Mass_i];
                                        temp_m++;
                                    }
                                }
                                // If Mass yields no numeric chars, ETFSI_2_Delta_Mass keeps its
                                // previous value.
                                if (temp_m > 0)
                                {
                                    AME_Data[j].ETFSI_2_Delta_Mass = double.Parse(new string(Mass_array)) - double.Parse(AME_Data[j].ETFSI_2_Mass) * 1000;
                                }
                                //将 质量 由 MeV 转为 keV
                                int temp_keV = (int)(double.Parse(AME_Data[j].ETFSI_2_Mass) * 1000);
                                AME_Data[j].ETFSI_2_Mass = temp_keV.ToString();
                                break;
                            }
                        }
                    }
                }
            }


            //FRDM95，在 Gpu硬件模式下需要去掉，PC端windows是测试环境下需要放出来用于测试
            if (FRDM95 != null)
            {
                // Runs only when the FRDM95 asset is assigned; otherwise Has_FRDM95_Mass stays
                // false everywhere.
                all_Text = FRDM95.text;
                objInfoArray = all_Text.Split('\n');
                for (j_facotor = 0; j_facotor < objInfoArray.Length; j_facotor++)
                {
                    char[] tempShape = objInfoArray[j_facotor].ToCharArray();    // 将字符串转换为字符数组
                    char[] chars = new char[5];               // 存储File单个数据
                    int start = 0;

                    if (start < tempShape.Length)
                    {
                        start = 0;
                        int num = 0;                //读取出从start开始后的 3 位数读出来
                        chars = new char[3];
                        num = 0;
                        for (int j = start; j < start + 4 && j < tempShape.Length; j++)
                        {
                            if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                            {
                                chars[num] = tempShape[j];
                                num += 1;
                            }

                            if (tempShape[j] != '0' && tempShape[j] != '1' && tempShape[j] != '2' && tempShape[j] != '3' && tempShape[j] != '4' &&
                                tempShape[j] != '5' && tempShape[j] != '6' && tempShape[j] != '7' && tempShape[j] != '8' && tempShape[j] != '9' && tempShape[j] != '-' && tempShape[j] != '.')
                            {
                                num += 1;
                                break;
                            }
                        }
                        int temp_Z = -1;        //Z用整数读取
                        if (num > 1)
                        {
                            temp_Z = int.Parse(new string(chars));
                        }

                        if (temp_Z > 0)
                        {
                            // Z, N and mass fields are parsed exactly as in the ETFSI-2 reader.
                            start += num;
                            chars = new char[3];
                            num = 0;
                            for (int j = start; j < start + 4 && j < tempShape.Length; j++)
                            {
                                if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                    tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9')
                                {
                                    chars[num] = tempShape[j];
                                    num += 1;
                                }

                                //Z后面接的是 excess 时，认为读取完成了，不继续后面的了
                                if (tempShape[j] != '0' && tempShape[j] != '1' && tempShape[j] != '2' && tempShape[j] != '3' && tempShape[j] != '4' &&
                                tempShape[j] != '5' && tempShape[j] != '6' && tempShape[j] != '7' && tempShape[j] != '8' && tempShape[j] != '9' && tempShape[j] != '-' && tempShape[j] != '.')
                                {
                                    num += 1;
                                    break;
                                }
                            }

                            int temp_N = int.Parse(new string(chars));   //N用整数读取

                            // The mass follows N after a single separator, as in ETFSI-2.
                            start += num;
                            chars = new char[8];
                            num = 0;
                            for (int j = start; j < start + 7 && j < tempShape.Length; j++)
                            {
                                if (tempShape[j] == '0' || tempShape[j] == '1' || tempShape[j] == '2' || tempShape[j] == '3' || tempShape[j] == '4' ||
                                    tempShape[j] == '5' || tempShape[j] == '6' || tempShape[j] == '7' || tempShape[j] == '8' || tempShape[j] == '9' || tempShape[j] == '-' || tempShape[j] == '.')
                                {
                                    chars[num] = tempShape[j];
                                    num += 1;
                                }
                                else
                                {
                                    break;
                                }
                            }


                            //通过上述数据去读取数据       AME_Data
                            for (int j = 0; j < Data_Number; j++)
                            {
                                if (AME_Data[j].is_isomers == false && temp_Z == AME_Data[j].Z && (temp_Z + temp_N) == AME_Data[j].A)
                                {
                                    AME_Data[j].Has_FRDM95_Mass = true;
                                    AME_Data[j].FRDM95_Mass = new string(chars);
                                    // Same rule as RMF: the difference and the keV conversion
                                    // happen only when Mass is non-empty. For example, 2.0 MeV
                                    // with double_Mass 1990 gives −10 and "2000".
                                    if (AME_Data[j].Mass.Length > 0)            //如果质量数据是有的话，
                                    {
                                        AME_Data[j].FRDM95_Delta_Mass = AME_Data[j].double_Mass - double.Parse(AME_Data[j].FRDM95_Mass) * 1000;
                                        int temp_keV = (int)(double.Parse(AME_Data[j].FRDM95_Mass) * 1000);
                                        AME_Data[j].FRDM95_Mass = temp_keV.ToString();
                                    }
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        

        // 新核素标记
        if (IsomerScaned == false)
        {
            // The scan runs only while IsomerScaned is false.
            IsomersNumber_Scan();
        }

        //异构体扫描，将原来重叠在 Gpu 渲染的正方形改为用 原来的正方行，即：重新生成正方形
        //遍历所有生成的格子
        for (int i = 0; i < NuclideMap_father.transform.childCount; i++)
        {
            //获取第 i 个子级对象
            if (NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>() != null)
            {
                // Each direct child with a Show_Name is one grid cell. Its first two children are
                // the isomer sub-squares.
                GameObject child = NuclideMap_father.transform.GetChild(i).gameObject;

                // Examine_IsomerSquare guards each cell, so a cell already set up is not processed
                // a second time.
                if (child.GetComponent<Show_Name>().Examine_IsomerSquare == false)
                {
                    // Both sub-squares are hidden first and re-enabled below only when the ground
                    // entry lists enough isomers.
                    child.GetComponent<Show_Name>().Isomer_showNumber = 0;

                    //这里是用来生成Isomer小方块的 
                    child.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                    child.gameObject.transform.GetChild(1).gameObject.SetActive(false);
                    // isomers_number above 1 means a first isomer exists, and above 2 a second
                    // one. Each enabled square stores its isomer's index and the ground-state
                    // index.
                    if (AME_Data[child.GetComponent<Show_Name>().AME_Location].isomers_number > 1)
                    {
                        child.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                        child.gameObject.transform.GetChild(0).gameObject.GetComponent<Show_Isomer>().ThisIsomer_Exist = true;
                        child.gameObject.transform.GetChild(0).gameObject.GetComponent<Show_Isomer>().AME_Location = AME_Data[child.GetComponent<Show_Name>().AME_Location].Isomer1_Location;
                        child.gameObject.transform.GetChild(0).gameObject.GetComponent<Show_Isomer>().AME_Location_gs = child.GetComponent<Show_Name>().AME_Location;
                        // Each square ends configured but inactive with its renderer off.
                        // Isomer_showNumber counts how many were set up.
                        child.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
                        child.gameObject.transform.GetChild(0).gameObject.SetActive(false);
                        child.GetComponent<Show_Name>().Isomer_showNumber += 1;
                    }
                    // Child 1 is filled only for a second isomer, so Isomer_showNumber ends at 0,
                    // 1 or 2.
                    if (AME_Data[child.GetComponent<Show_Name>().AME_Location].isomers_number > 2)
                    {
                        child.gameObject.transform.GetChild(1).gameObject.SetActive(true);
                        child.gameObject.transform.GetChild(1).gameObject.GetComponent<Show_Isomer>().ThisIsomer_Exist = true;
                        child.gameObject.transform.GetChild(1).gameObject.GetComponent<Show_Isomer>().AME_Location = AME_Data[child.GetComponent<Show_Name>().AME_Location].Isomer2_Location;
                        child.gameObject.transform.GetChild(1).gameObject.GetComponent<Show_Isomer>().AME_Location_gs = child.GetComponent<Show_Name>().AME_Location;
                        child.gameObject.transform.GetChild(1).GetComponent<Renderer>().enabled = false;
                        child.gameObject.transform.GetChild(1).gameObject.SetActive(false);
                        child.GetComponent<Show_Name>().Isomer_showNumber += 1;
                    }


                    //为了将 m 和 n 两个异构体排序 ，异构体数量是两个的将 子标签使用的AME 位置互换
                    if (child.GetComponent<Show_Name>().Isomer_showNumber == 2)
                    {
                        // With two isomers the indexes are swapped: child 0 shows Isomer2_Location
                        // and child 1 shows Isomer1_Location.
                        child.gameObject.transform.GetChild(0).gameObject.GetComponent<Show_Isomer>().AME_Location = AME_Data[child.GetComponent<Show_Name>().AME_Location].Isomer2_Location;
                        child.gameObject.transform.GetChild(1).gameObject.GetComponent<Show_Isomer>().AME_Location = AME_Data[child.GetComponent<Show_Name>().AME_Location].Isomer1_Location;
                    }


                    //没有需要显示的异构体时，删除多余的小方块
                    if (child.GetComponent<Show_Name>().Isomer_showNumber == 0)
                    {
                        // Unity's Destroy takes effect after the current update, so GetChild(1)
                        // still refers to the original second square even after the first is
                        // destroyed.
                        Destroy(child.gameObject.transform.GetChild(0).gameObject);
                        Destroy(child.gameObject.transform.GetChild(1).gameObject);
                    }
                    // One isomer keeps only child 0.
                    if (child.GetComponent<Show_Name>().Isomer_showNumber == 1)
                    {
                        Destroy(child.gameObject.transform.GetChild(1).gameObject);
                    }
                    // Marks the cell so the check at the top of this block skips it next time.
                    child.GetComponent<Show_Name>().Examine_IsomerSquare = true;
                }
            }
        }


        if (base.GetComponent<User>().Mobile_Version == false)
        {
            // Drip lines run only on non-mobile builds, after all eight theory tables above have
            // been read.
            Dripline_FRDM12();
            Dripline_HFB27();
            Dripline_KTUY05();
            Dripline_DZ28();
            Dripline_WS4();
            Dripline_RMF();
            Dripline_ETFSI_2();
            Dripline_FRDM95();
        }


        // Called after every data stage, so it runs with all AME_Data fields already filled.
        Get_UserInputValue();

        //这里画一条长线条作为 中间隔阻，
        Draw_ZN_ScaleLine();

        Vector3 pos_Obj;
        pos_Obj.x = -600;
        pos_Obj.y = -600;
        pos_Obj.z = -20f;
        // The template is disabled only after every cell has been instantiated from it. Copies
        // made later from an inactive template start inactive.
        Cube_Obj.SetActive(false);


        // Set as the final step, after all loading, cell creation and isomer setup above have
        // completed.
        Create_Over = true;
    }
}
