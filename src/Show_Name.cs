/*
 * Shows a nuclide's information box on the chart when a collider tagged "Incamera" reaches this
 * square. While NoTxetInformation is true and the parent Zoom allows text, GetTextInoformation
 * fills text objects from the Creat_Nuclide_Map.AME_Data record at AME_Location. It then
 * instantiates a scaled copy of Text_Box as a child and recolours its texts, and the flag is
 * cleared so later entries only reactivate children. Display_Now and ItIn_Camera carry the shown
 * and inside-camera state between the enter, stay and exit callbacks. While User.Showing_Isomer is
 * set, the isomer child squares at indices 0 and 1 are switched on according to Isomer_showNumber,
 * and they are switched off on exit.
 */
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using ReferenceEquals = System.Object;
using UnityEngine.Experimental.Rendering;
using static UnityEngine.GraphicsBuffer;
using static Unity.Mathematics.math;
using Button = UnityEngine.UI.Button;



public partial class Show_Name : MonoBehaviour, IPointerClickHandler
{
    public bool In_Camera;

    public GameObject User_obj;
    public GameObject MainCamera;
    public GameObject NucileMap;
    public GameObject Text_Box;

    public GameObject Name;
    public GameObject Name_Lage;
    public GameObject Z_obj;
    public GameObject Z2_obj;
    public GameObject n_obj;
    public GameObject n2_obj;
    public GameObject A_Text;
    public GameObject A_Text_Lage;
    public GameObject n_Text;
    public GameObject Mass;
    public GameObject UncertainIsomer;
    public GameObject Jpi;
    public GameObject BR;
    public TextMesh Text_Name_show;

    //核素地图创建的位置
    public Vector3 NuclideMapCreat_Location;
    //核素在核素地图上的位置到世界坐标的关系
    public float X_step;
    public float Y_step;
    //信息文本框的间距
    public float X_text_Difference;
    /// <summary>
    /// With X_text_Difference, this sets the info box offset from this square; GetTextInoformation
    /// multiplies both by 2 and by the Zoom scale.
    /// </summary>
    public float Y_text_Difference;
    //两条线段
    public Vector3 Up_Line;
    public Vector3 Down_Line;
    //这个核素相应真实世界坐标
    public Vector3 World_Location;

    public GameObject Storage_Space;

    public GameObject Show_Allotropic_state;
    public GameObject ShowAllotropic_Vertical;
    public GameObject Detial_Name;
    public GameObject Detial_Name_Vertical;
    public GameObject Isomer_Number;
    public GameObject Isomer_Number_Vertical;
    public GameObject Isomer_Detial;
    public GameObject Isomer_Detial1;
    public GameObject Isomer_Detial2;
    public GameObject Isomer_Detial3;
    public GameObject Isomer_Detial4;
    public GameObject Isomer_Detial5;
    public GameObject Isomer_Detial6;
    public GameObject Isomer_Detial_0_Vertical;
    public GameObject Isomer_Detial_1_Vertical;
    public GameObject Isomer_Detial_2_Vertical;
    public GameObject Isomer_Detial_3_Vertical;
    public GameObject Isomer_Detial_4_Vertical;
    public GameObject Isomer_Detial_5_Vertical;
    public GameObject Isomer_Detial_6_Vertical;
    public GameObject Isomer_Title;
    public GameObject Isomer_Title_Vertical;
    public GameObject SPE_n_Vertical;
    public GameObject SPE_p_Vertical;
    public GameObject SPE_a_Vertical;
    public GameObject SPE_e_Vertical;
    public GameObject SPE_B_Vertical;
    public GameObject SPE_Ep_Vertical;
    public GameObject SPE_en_Vertical;
    public GameObject SPE_2n_Vertical;
    public GameObject SPE_2p_Vertical;
    public GameObject SPE_2e_Vertical;
    public GameObject SPE_2B_Vertical;

    /// <summary>
    /// True once the child at index Isomer_showNumber has been activated for the current stay in
    /// the camera volume; clearing it on exit lets the next Enter or Stay activate it again.
    /// </summary>
    public bool Display_Now;
    /// <summary>
    /// Builds the text box for the record at AME_Location, so AME_Location must be a valid index
    /// and NucileMap must carry a Zoom. The strings go to the referenced template objects first.
    /// Text_Box is then instantiated and parented here, and the copy's children with the same names
    /// are looked up into the *_Self fields for colouring and model-mass lines.
    /// </summary>
    public void GetTextInoformation()
    {
        Name.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].Name;
        Name_Lage.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].Name;
        A_Text.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].A.ToString();
        A_Text_Lage.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].A.ToString();
        // A_Text shows A, a blank line, then Z, e.g. A=56 and Z=26 give "56\n\n26", while
        // A_Text_Lage shows only A.
        A_Text.transform.GetComponent<TextMesh>().text += "\n\n";
        A_Text.transform.GetComponent<TextMesh>().text += Creat_Nuclide_Map.AME_Data[AME_Location].Z.ToString();
        n_Text.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].n.ToString();

        Mass.transform.GetComponent<TextMesh>().text = "------------------------\n";
        // NewNucleus picks the label: false puts "ME:" on the same line as the value, true puts
        // "Prod. Rate:" on its own line above it.
        if (Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus == false)
        {
            Mass.transform.GetComponent<TextMesh>().text += "ME:";
        }
        if (Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus == true)
        {
            Mass.transform.GetComponent<TextMesh>().text += "Prod. Rate:" + "\n";
        }
        Mass.transform.GetComponent<TextMesh>().text += Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
        // Stable nuclides show half_life, unstable ones show HalfT_dT instead.
        string transition = Creat_Nuclide_Map.AME_Data[AME_Location].half_life;
        if (Creat_Nuclide_Map.AME_Data[AME_Location].stable == false)
        {
            transition = Creat_Nuclide_Map.AME_Data[AME_Location].HalfT_dT;
        }
        Mass.transform.GetComponent<TextMesh>().text += transition;


        string discrip = "\n";
        // At most the first eight characters of DecayMode are copied into a ten-slot buffer, so
        // "B-=100" keeps all six characters while a longer mode is cut after eight; "..." is
        // appended only when the mode has more than 15 characters.
        char[] ss = Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode.ToCharArray();
        char[] ss2 = new char[10];
        for (int i = 0; i < 8; i++)
        {
            if (i < ss.Length)
            {
                ss2[i] = ss[i];
            }
        }
        discrip += new string(ss2);
        if (Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode.Length > 15)
        {
            discrip += "...";
        }
        Mass.transform.GetComponent<TextMesh>().text += discrip;

        // In Show_Mode 1000 a fragment ion replaces the whole Mass text with its production rate
        // in two-decimal exponent form, e.g. 12345 becomes "1.23e+004".
        if (Creat_Nuclide_Map.AME_Data[AME_Location].Fragment_Ion == true && User.Show_Mode == 1000)
        {
            Mass.transform.GetComponent<TextMesh>().text = "Prod. Rate:" + "\n";
            Mass.transform.GetComponent<TextMesh>().text += Creat_Nuclide_Map.AME_Data[AME_Location].Total_IonProductionRate.ToString("e2");
        }


        Jpi.transform.GetComponent<TextMesh>().text = Creat_Nuclide_Map.AME_Data[AME_Location].Jpi;
        //最终位置
        Vector3 Text_Box_Poistion = new Vector3(-13, 0, 0);
        // The offset from this square is twice the text difference times the Zoom scale, e.g.
        // scale 0.5 and X_text_Difference 1.2 give an x offset of 1.2.
        Text_Box_Poistion.x = base.transform.position.x + X_text_Difference * 2.0f * NucileMap.transform.GetComponent<Zoom>().scale;
        Text_Box_Poistion.y = base.transform.position.y + Y_text_Difference * 2.0f * NucileMap.transform.GetComponent<Zoom>().scale;
        Text_Box_Poistion.z = NucileMap.transform.GetComponent<Zoom>().scale * -0.3f;
        Text_Box_Poistion.z = base.transform.position.z - 0.3f;

        GameObject Show_Text_Box = Instantiate(Text_Box, Text_Box_Poistion, Quaternion.identity);

        // The box scales uniformly with the map zoom: scale 2 gives 1.52 on each axis.
        Show_Text_Box.transform.localScale = new Vector3(NucileMap.transform.GetComponent<Zoom>().scale * 0.76f, NucileMap.transform.GetComponent<Zoom>().scale * 0.76f, NucileMap.transform.GetComponent<Zoom>().scale * 0.76f);
        // Parenting here lets the Find("NuclideInformation(Clone)") calls reach the copy, since
        // Instantiate names it after the source with "(Clone)" appended. Find returns the first
        // matching child; the callers only call this while NoTxetInformation is true and clear it
        // right after.
        Show_Text_Box.transform.parent = this.transform;
        if(Creat_Nuclide_Map.AME_Data[AME_Location].HasUser_Value == true)
        {
            this.transform.Find("NuclideInformation(Clone)").transform.Find("UserRecord").gameObject.SetActive(true);
        }

        // The copy's children are found by the template objects' names, so renaming one side alone
        // makes Find return null and these lines throw.
        Name_Self = this.transform.Find("NuclideInformation(Clone)").Find(Name.name).gameObject;
        Name_Lage_Self = this.transform.Find("NuclideInformation(Clone)").Find(Name_Lage.name).gameObject;
        A_Text_Self = this.transform.Find("NuclideInformation(Clone)").Find(A_Text.name).gameObject;
        A_Text_Lage_Self = this.transform.Find("NuclideInformation(Clone)").Find(A_Text_Lage.name).gameObject;
        n_Text_Self = this.transform.Find("NuclideInformation(Clone)").Find(n_Text.name).gameObject;
        Mass_Self = this.transform.Find("NuclideInformation(Clone)").Find(Mass.name).gameObject;
        UncertainIsomer_Self = this.transform.Find("NuclideInformation(Clone)").Find(UncertainIsomer.name).gameObject;
        Jpi_Self = this.transform.Find("NuclideInformation(Clone)").Find(Jpi.name).gameObject;
        // Text colour follows Dark_backGround: white on a dark background, black otherwise.
        Name_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;
        Name_Lage_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;
        A_Text_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;
        A_Text_Lage_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;
        n_Text_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;
        Mass_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;
        Jpi_Self.transform.GetComponent<TextMesh>().color = (Dark_backGround == true) ? Color.white : Color.black; ;

        // Model masses are written only into the copy's Mass text, and only while ItIn_Camera is
        // true. OnTriggerStay sets that flag before calling here but OnTriggerEnter does not, so a
        // box built from Enter gets them only if the flag was already true.
        if (User.Show_Mode >= 10 && ItIn_Camera == true)
        {
            string Mass_Header = "------------------------\n";

            if (User.Show_Mode == 10 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM12_Mass == true)
            {
                // This replaces the clone's text with the header, the measured ME and the model
                // value.
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Mass;
            }
            // Each remaining mode number pairs with one model. Show_Mode holds one value, so at
            // most one block runs, and a record lacking that model keeps the text set above.
            if (User.Show_Mode == 12 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_HFB27_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Mass;
            }
            if (User.Show_Mode == 14 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_KTUY05_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Mass;
            }
            if (User.Show_Mode == 15 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_DZ28_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Mass;
            }
            if (User.Show_Mode == 16 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_WS4_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Mass;
            }
            if (User.Show_Mode == 17 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_RMF_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Mass;
            }
            if (User.Show_Mode == 18 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_ETFSI_2_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Mass;
            }
            if (User.Show_Mode == 19 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM95_Mass == true)
            {
                Mass_Self.transform.GetComponent<TextMesh>().text = Mass_Header + "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME(th):" + Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Mass;
            }
        }

        // The copy is activated only after all its texts and colours are set.
        Show_Text_Box.SetActive(true);
    }
    /// <summary>
    /// Filled on first use by the ?? expressions in the trigger callbacks, from User_obj and from
    /// the parent's Zoom respectively.
    /// </summary>
    private Zoom cachedZoom;
    private User cachedUser;

    public bool Dark_backGround;
    public bool NotShowinThisMode;
    /// <summary>
    /// Set in OnTriggerStay and cleared in OnTriggerExit for "Incamera" colliders;
    /// GetTextInoformation reads it to decide on the model-mass lines.
    /// </summary>
    private bool ItIn_Camera;
    private int Displaymode_old;
    public bool Seamless;
    public GameObject Name_Self;
    public GameObject Name_Lage_Self;
    public GameObject A_Text_Self;
    public GameObject A_Text_Lage_Self;
    public GameObject n_Text_Self;
    public GameObject Mass_Self;
    public GameObject UncertainIsomer_Self;
    public GameObject NameLage_Self;
    public GameObject Jpi_Self;
    public bool Be_Selected;//是否被选中
    /// <summary>
    /// Number of isomer child squares to show, with 1 and 2 handled. It is also the index of the
    /// child activated when the square enters the camera volume.
    /// </summary>
    public int Isomer_showNumber;

    public bool Examine_IsomerSquare;
    public int A;
    public int Z;
    public int thisIsomer_number;
    /// <summary>
    /// Index into Creat_Nuclide_Map.AME_Data for this square's record.
    /// </summary>
    public int AME_Location;

    private TMPro.TextMeshProUGUI Text_Name;
    private GameObject gameObject_child;
    public GameObject SelectShadow;

    /// <summary>
    /// The isomer part ignores the collider's tag, while the text part needs the "Incamera" tag and
    /// NoText false on the parent's Zoom.
    /// </summary>
    public void OnTriggerEnter(Collider other)
    {
        if ((cachedUser ?? (cachedUser = User_obj.GetComponent<User>())).Showing_Isomer == true)
        {
            // Child 0's renderer being off marks the isomer squares as hidden; with
            // Isomer_showNumber 1 only child 0 is turned on, with 2 children 0 and 1.
            if (Isomer_showNumber == 1 && this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled == false)
            {
                this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
            }
            if (Isomer_showNumber == 2 && this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled == false)
            {
                this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
                this.gameObject.transform.GetChild(1).GetComponent<Renderer>().enabled = true;
            }
        }

        if (other.gameObject.tag == "Incamera")
        {
            if ((cachedZoom ?? (cachedZoom = this.transform.parent.GetComponent<Zoom>())).NoText == false)
            {

                // The box is built only once; clearing NoTxetInformation makes later entries reuse
                // the existing copy.
                if (NoTxetInformation == true)
                {
                    GetTextInoformation();
                    NoTxetInformation = false;
                }

                if (NoTxetInformation == false)
                {
                    // Rechecked on every entry so the UserRecord marker follows HasUser_Value
                    // changes made after the box was built.
                    this.transform.Find("NuclideInformation(Clone)").transform.Find("UserRecord").gameObject.SetActive(Creat_Nuclide_Map.AME_Data[AME_Location].HasUser_Value);
                }

                if (Display_Now == false)
                {
                    // Activates the child at index Isomer_showNumber, e.g. with 2 the isomer
                    // squares at 0 and 1 are passed over and child 2 is shown. Display_Now keeps
                    // this to once until the next exit.
                    gameObject_child = this.gameObject.transform.GetChild(Isomer_showNumber).gameObject;
                    gameObject_child.SetActive(true);
                    Display_Now = true;
                }




            }

        }

    }
    /// <summary>
    /// Repeats the enter logic on each physics step while the collider stays inside. A square
    /// already inside the camera volume still gets its box once NoText turns false, or after an
    /// exit has cleared Display_Now.
    /// </summary>
    public void OnTriggerStay(Collider other)
    {
        if ((cachedUser ?? (cachedUser = User_obj.GetComponent<User>())).Showing_Isomer == true)
        {
            if (Isomer_showNumber == 1 && this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled == false)
            {
                this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
            }
            if (Isomer_showNumber == 2 && this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled == false)
            {
                this.gameObject.transform.GetChild(0).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(1).gameObject.SetActive(true);
                this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = true;
                this.gameObject.transform.GetChild(1).GetComponent<Renderer>().enabled = true;
            }
        }

        // ItIn_Camera is set here before GetTextInoformation can run below, so boxes built on this
        // path include the model-mass lines.
        if (other.gameObject.tag == "Incamera" && ItIn_Camera == false)
        {
            ItIn_Camera = true;

        }


        // This skips a square whose parent has no Zoom, and the Display_Now test makes the block
        // run once until the next exit.
        if ((cachedZoom ?? (cachedZoom = this.transform.parent.GetComponent<Zoom>())) != null && other.gameObject.tag == "Incamera"  && Display_Now == false)
        {
            if ((cachedZoom ?? (cachedZoom = this.transform.parent.GetComponent<Zoom>())).NoText == false)
            {

                if (NoTxetInformation == true)
                {
                    GetTextInoformation();
                    NoTxetInformation = false;
                }

                gameObject_child = this.gameObject.transform.GetChild(Isomer_showNumber).gameObject;//核素上同位素信息文本子物体
                gameObject_child.SetActive(true);
                if (NoTxetInformation == false)
                {
                    this.transform.Find("NuclideInformation(Clone)").transform.Find("UserRecord").gameObject.SetActive(Creat_Nuclide_Map.AME_Data[AME_Location].HasUser_Value);
                }

                Display_Now = true;
            }
        }
    }

    /// <summary>
    /// Runs for any collider leaving; only the "Incamera" tag affects the camera flags.
    /// </summary>
    public void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Incamera" && ItIn_Camera == true)
        {
            ItIn_Camera = false;

        }

        // This resets the flags only once the box exists and is shown, so the next Enter or Stay
        // can activate the child again.
        if (other.gameObject.tag == "Incamera" && NoTxetInformation == false && Display_Now == true)
        {

            In_Camera = false;
            gameObject_child = this.gameObject.transform.GetChild(Isomer_showNumber).gameObject;//核素上同位素信息文本子物体
            Display_Now = false;
        }


        // Isomer squares are hidden on every exit whatever the collider's tag, with both renderer
        // and object turned off for the children that Enter and Stay turned on.
        if (Isomer_showNumber == 1)
        {
            this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
        }

        if (Isomer_showNumber == 2)
        {
            this.gameObject.transform.GetChild(0).GetComponent<Renderer>().enabled = false;
            this.gameObject.transform.GetChild(1).GetComponent<Renderer>().enabled = false;
            this.gameObject.transform.GetChild(0).gameObject.SetActive(false);
            this.gameObject.transform.GetChild(1).gameObject.SetActive(false);
        }

    }
}
