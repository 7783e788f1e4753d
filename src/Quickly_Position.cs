/*
 * Reads a nuclide or element typed by the user, finds it in Creat_Nuclide_Map.AME_Data, and moves
 * and zooms the main camera and nuclide map so that entry comes into view. Digits in the input
 * form the mass number and every other character goes into the element name, wherever they appear.
 * A failed search shows the Locate_Error panel and puts focus back in the input. A successful
 * search also closes the element table.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using Unity.Mathematics;
public class Quickly_Position : MonoBehaviour
{
    [Header("查询错误窗口")]
    public GameObject Locate_Error;
    [Header("主摄像机")]
    public GameObject MainCamera;
    [Header("核素图")]
    public GameObject Nuclide_Map;
    [Header("元素表")]
    public GameObject Element_table;
    [Header("储存空间")]
    public GameObject Storage_Space;
    /// <summary>
    /// Input_Text supplies the typed characters. Input_text, the InputField, is used only to drop
    /// and restore focus.
    /// </summary>
    [Header("输入框Inputtext")]
    public Text Input_Text;
    public InputField Input_text;
    void Start()
    {

    }

    // Update is called once per frame
    private void Update()
    {

    }
    /// <summary>
    /// 定位核素
    /// </summary>
    public void PositionNuclide()
    {
        //关闭输入框
        Input_text.DeactivateInputField();
        //获取输入的文本
        char[] InputText = Input_Text.text.ToCharArray();
        //中子数Min与质子数Zin
        int Min = 0;
        int Zin = 0;

        //质量数
        char[] A_char = new char[InputText.Length];
        //填充计数
        int A_Index = 0;
        //元素
        char[] Element_char = new char[InputText.Length];
        //填充计数
        int E_Index = 0;

        //分离数字与非数字
        for (int i = 0; i < InputText.Length; i++)
        {
            //获取A
            if (InputText[i] == 48 || InputText[i] == 49 || InputText[i] == 50 || InputText[i] == 51 || InputText[i] == 52 || InputText[i] == 53 || InputText[i] == 54 || InputText[i] == 55 || InputText[i] == 56 || InputText[i] == 57)
            {
                // Digits are collected in input order, so 12C and C12 both give mass number 12 and
                // name C.
                A_char[A_Index] = InputText[i];
                A_Index++;
            }
            //获取符号
            if (InputText[i] != 48 && InputText[i] != 49 && InputText[i] != 50 && InputText[i] != 51 && InputText[i] != 52 && InputText[i] != 53 && InputText[i] != 54 && InputText[i] != 55 && InputText[i] != 56 && InputText[i] != 57)
            {
                Element_char[E_Index] = InputText[i];
                E_Index++;
            }
        }
        //首字母大写
        if (E_Index > 0)
        {
            // Only the first two characters are recased, so fE becomes Fe. A third character is
            // left as typed.
            Element_char[0] = char.ToUpper(Element_char[0]);
        }
        if (E_Index > 1)
        {
            Element_char[1] = char.ToLower(Element_char[1]);
        }
        //是否找到
        bool Find = false;
        //如果没有A就判断为定位元素
        if (A_Index == 0)
        {
            //遍历数据
            for (int j = 0; j < Creat_Nuclide_Map.Data_Number; j++)
            {
                //查找数据是否相同
                if (TMPro_ExtensionMethods.ArrayToString(Element_char).CompareTo(Creat_Nuclide_Map.AME_Data[j].Name) == 0)
                {
                    Zin = Creat_Nuclide_Map.AME_Data[j].Z;
                    // With no mass number, the neutron count is estimated from Z and truncated.
                    // For example, Z = 50 gives 76.79, which is stored as 76.
                    Min = (int)(1.5357143f * Creat_Nuclide_Map.AME_Data[j].Z);
                    Find = true;
                    break;
                }
            }
        }
        //如果A有信息，则定位出信息
        if (A_Index > 0)
        {
            //遍历数据
            for (int j = 0; j < Creat_Nuclide_Map.Data_Number; j++)
            {
                // Both the mass number and the name must match. The first matching entry wins, and
                // its stored n is used directly.
                if (int.Parse(TMPro_ExtensionMethods.ArrayToString(A_char)) == Creat_Nuclide_Map.AME_Data[j].A && (TMPro_ExtensionMethods.ArrayToString(Element_char).CompareTo(Creat_Nuclide_Map.AME_Data[j].Name) == 0))
                {
                    Zin = Creat_Nuclide_Map.AME_Data[j].Z;
                    Min = Creat_Nuclide_Map.AME_Data[j].n;
                    Find = true;
                    break;
                }
            }

        }

        //没有找到则弹出查询错误窗口
        if (!Find)
        {
            // Making the panel opaque is the only error signal. The input is focused again so the
            // user can retype.
            Locate_Error.GetComponent<CanvasGroup>().alpha = 1;
            Input_text.ActivateInputField();
        }
        //执行后续定位操作
        if (Find == true)
        {
            //定位核素
            int n = Min;
            // After the offsets and subtraction below, the camera's x ends at map x plus (n - 20)
            // times the current Zoom scale, and its y at map y plus (z - 10) times that scale. For
            // example, n = 30 at scale 2 puts the camera 20 units right of the map origin.
            int z = Zin;
            //动力势场坐标与核素图X轴方向的偏差
            float distox = MainCamera.transform.position.x - Nuclide_Map.transform.position.x;
            //动力势场坐标与核素图Y轴方向的偏差
            float distoy = MainCamera.transform.position.y - Nuclide_Map.transform.position.y;
            //动力势场Z方向的偏差为1，核素图Z轴方向整数缩放系数需要乘缩放比例，对于X轴方向也是
            //核素图X轴方向的坐标计算得修改量，动力势场局部坐标与核素图的修改量公式：
            distox += (20 - n) * Nuclide_Map.transform.GetComponent<Zoom>().scale;//放大40倍，核素图局部坐标修改量等于 （核素数-初始中子数） * 之前核素图缩放因子
            //核素图Y轴方向的坐标计算得修改量
            distoy += (10 - z) * Nuclide_Map.transform.GetComponent<Zoom>().scale;//放大20倍，核素图局部坐标修改量等于 （核素数-初始中子数） * 之前核素图缩放因子
                                                                                  //修改动力势场坐标
            MainCamera.transform.position = new Vector3(MainCamera.transform.position.x - distox, MainCamera.transform.position.y - distoy, MainCamera.transform.position.z);
            //核素图缩放
            float previousscale = Nuclide_Map.GetComponent<Zoom>().scale;//修改前的核素图缩放比

            // A search with a mass number zooms to Zoom.MaxScale. An element-only search uses a
            // fixed scale of 4.
            float afterscale = Nuclide_Map.GetComponent<Zoom>().MaxScale;//修改后的核素图缩放比
            if (A_Index == 0)
            {
                afterscale = 4.00f;
            }
            //改变zoom文件中的缩放系数
            Nuclide_Map.GetComponent<Zoom>().scale = afterscale;

            //大于0.95时显示核素图坐标值
            if (afterscale > 0.95)
            {
                // Coordinate text is only switched on here, never off, even when the new scale is
                // 0.95 or below.
                Nuclide_Map.GetComponent<Zoom>().NoText = false;
            }
            //核素图缩放
            Nuclide_Map.transform.localScale = new Vector3(afterscale, afterscale, afterscale);
            //计算坐标匹配
            //通过计算获取相对坐标的偏移量
            float distox_x = ((MainCamera.transform.localPosition.x - Nuclide_Map.transform.localPosition.x) * afterscale) / previousscale;
            float distoy_y = ((MainCamera.transform.localPosition.y - Nuclide_Map.transform.localPosition.y) * afterscale) / previousscale;
            float distoy_z = ((MainCamera.transform.localPosition.z - Nuclide_Map.transform.localPosition.z) * afterscale) / previousscale;
            //修改动力势场坐标，使之与核素图数值刻度对齐
            Vector3 Realpositon = new Vector3(Nuclide_Map.transform.localPosition.x + distox_x, Nuclide_Map.transform.localPosition.y + distoy_y, Nuclide_Map.transform.localPosition.z + distoy_z);
            // Each local offset from the map is multiplied by afterscale / previousscale, so the
            // camera stays over the same nuclide after the zoom. An offset of 20 at scale 2
            // becomes 40 at scale 4, and the depth offset is scaled the same way.
            MainCamera.transform.localPosition = Realpositon;
            //关闭元素表
            Element_table.transform.parent.GetComponent<Table_of_elements>().Has_Opened = false;//元素表已经关闭
            Element_table.SetActive(false);
        }
    }
}
