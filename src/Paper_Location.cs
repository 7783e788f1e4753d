/*
 * Passes the identity of a chosen paper from the nuclide details UI to the Open_NSR component on
 * WebWarning_obj, then shows that window. Each entry point first checks MouseChange.Is_button on
 * the clicked object. It then writes AMELOCATION, DATASOURCE and PAPERNUMBER, and only after that
 * calls Open_WebWarning, because Get_NNDCWeb reads those fields when it fills the link box.
 */
using UnityEngine;
using UnityEngine.Events;
public class Paper_Location : MonoBehaviour
{
    #region 属性
    /// <summary>
    /// AME位置变量
    /// </summary>
    public int AME_Location;
    /// <summary>
    /// 选择的资料库编号为第几个
    /// </summary>
    public int Data_source;
    /// <summary>
    /// 选择的论文编号为第几个
    /// </summary>
    public int Paper_Number;
    [Header("储存空间")]
    public GameObject Storage_Space;
    [Header("更多信息")]
    public GameObject MoreInformation;
    [Header("网页跳转提示窗口")]
    public GameObject WebWarning_obj;
    #endregion
    /// <summary>
    /// 将其它信息传到论文列表中
    /// </summary>
    public void Give_IonformationToPaperLise()
    { 
        // Sends the three values stored on this component. A row can therefore point at a
        // Source_paper entry (Data_source zero or more) or at a Data_source_nsr entry (-1).
        if (gameObject.GetComponent<MouseChange>().Is_button)
        {
            //传递编号
            WebWarning_obj.GetComponent<Open_NSR>().AMELOCATION = AME_Location;
            WebWarning_obj.GetComponent<Open_NSR>().DATASOURCE = Data_source;
            WebWarning_obj.GetComponent<Open_NSR>().PAPERNUMBER = Paper_Number;
            //打开窗口
            Open_WebWarning();
        }
    }
    #region 打开NSR网页
    //打开nsr数据资料库文章
    //打开论文（第0个）
    public void Send_SecondInf_0()
    {
        // Checks child 0. Each other Send_SecondInf method checks child k and sends PAPERNUMBER k,
        // so the children must be ordered to match the Data_source_nsr entries.
        if (transform.GetChild(0).GetComponent<MouseChange>().Is_button)
        {
            //传递编号
            WebWarning_obj.GetComponent<Open_NSR>().AMELOCATION = MoreInformation.GetComponent<MoreInformation>().AME_Location;
            WebWarning_obj.GetComponent<Open_NSR>().DATASOURCE = -1;//置-1与Source_Galaxy（0）区分 置-1则为data_source_nsr，数据解析路径为Data_source_nsr
            WebWarning_obj.GetComponent<Open_NSR>().PAPERNUMBER = 0;
            //打开窗口
            Open_WebWarning();
        }

    }
    //打开论文（第1个）
    public void Send_SecondInf_1()
    {
        if (transform.GetChild(1).GetComponent<MouseChange>().Is_button)
        {
            //传递编号
            WebWarning_obj.GetComponent<Open_NSR>().AMELOCATION = MoreInformation.GetComponent<MoreInformation>().AME_Location;
            WebWarning_obj.GetComponent<Open_NSR>().DATASOURCE = -1;//置-1与Source_Galaxy（0）区分 置-1则为data_source_nsr，数据解析路径为Data_source_nsr
            WebWarning_obj.GetComponent<Open_NSR>().PAPERNUMBER = 1;
            //打开窗口
            Open_WebWarning();
        }
    }
    //打开论文（第2个）
    public void Send_SecondInf_2()
    {
        if (transform.GetChild(2).GetComponent<MouseChange>().Is_button)
        {
            //传递编号
            WebWarning_obj.GetComponent<Open_NSR>().AMELOCATION = MoreInformation.GetComponent<MoreInformation>().AME_Location;
            WebWarning_obj.GetComponent<Open_NSR>().DATASOURCE = -1;//置-1与Source_Galaxy（0）区分 置-1则为data_source_nsr，数据解析路径为Data_source_nsr
            WebWarning_obj.GetComponent<Open_NSR>().PAPERNUMBER = 2;
            //打开窗口
            Open_WebWarning();
        }
    }
    //打开论文（第3个）
    public void Send_SecondInf_3()
    {
        if (transform.GetChild(3).GetComponent<MouseChange>().Is_button)
        {
            //传递编号
            WebWarning_obj.GetComponent<Open_NSR>().AMELOCATION = MoreInformation.GetComponent<MoreInformation>().AME_Location;
            WebWarning_obj.GetComponent<Open_NSR>().DATASOURCE = -1;//置-1与Source_Galaxy（0）区分 置-1则为data_source_nsr，数据解析路径为Data_source_nsr
            WebWarning_obj.GetComponent<Open_NSR>().PAPERNUMBER = 3;
            //打开窗口
            Open_WebWarning();
        }
    }
    //打开论文（第4个）
    public void Send_SecondInf_4()
    {
        if (transform.GetChild(4).GetComponent<MouseChange>().Is_button)
        {
            //传递编号
            WebWarning_obj.GetComponent<Open_NSR>().AMELOCATION = MoreInformation.GetComponent<MoreInformation>().AME_Location;
            WebWarning_obj.GetComponent<Open_NSR>().DATASOURCE = -1;//置-1与Source_Galaxy（0）区分 置-1则为data_source_nsr，数据解析路径为Data_source_nsr
            WebWarning_obj.GetComponent<Open_NSR>().PAPERNUMBER = 4;
            //打开窗口
            Open_WebWarning();
        }
    }
    #endregion

    /// <summary>
    /// 打开网页提示窗口
    /// </summary>
    private bool Open_WebWarning()
    {
        // Fills the link text before activating the window, so the correct link is already there
        // when the window appears. The method always returns true.
        WebWarning_obj.GetComponent<Open_NSR>().Get_NNDCWeb();
        WebWarning_obj.SetActive(true);
        return true;
    }
}
