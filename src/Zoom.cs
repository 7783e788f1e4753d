/*
 * Zooms the object it is attached to, which holds the nuclide squares, through a two-finger pinch
 * on mobile or the mouse wheel. The scale stays between MinScale and MaxScale, and the camera is
 * moved so the chart point under it stays put. Each scale change passes through
 * Apply_TextVisibility_By_Scale, which sets NoText and closes every square's information once
 * scale drops below NoText_Scale. Show_Name reads scale and NoText every frame. Below scale 1.2,
 * with the toggle on, Z/N lines among the children are shown and widened at lower zoom; at 1.2 or
 * above they are hidden. Nothing here runs while a secondary interface is open.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UIElements;
using UI = UnityEngine.UI;

public class Zoom : MonoBehaviour {
    public GameObject user;
    public GameObject MainCamera;
    /// <summary>
    /// Read each frame by Show_Name; set here when the scale crosses NoText_Scale.
    /// </summary>
    public bool NoText = false;
    public float MinScale = 0.2f; //×îÐ¡Ëõ·Å±ÈÀý
    public float MaxScale = 4.0f; //×î´óÕÇ·Å±ÈÀý
     public float NoText_Scale = 0.95f;

    float X_Distance_2, X_Distance_8, X_Distance_20, X_Distance_28, X_Distance_50, X_Distance_82, X_Distance_126;

    public float scale = 1.0f;
    public float scale_Speed = 200f;
    private Vector3 originPosition;
    private bool isTwoTouch = false;
    private Vector3 firstTouch, secondTouch;
    private float twoTouchDistance, lastDistance;
    /// <summary>
    /// -1 means no line-width level has been applied. Otherwise it holds 0 to 3, so widths are
    /// rewritten only when the level changes.
    /// </summary>
    private int Scale_Level = -1;
    private bool Show_ZN_Line = false;
    /// <summary>
    /// Child count when ZNLines_Cache was last built, used to detect added or removed children.
    /// </summary>
    private int ZNLines_ChildCount = -1;
    private System.Collections.Generic.List<UnityEngine.Transform> ZNLines_Cache;
    public UI.Toggle ScaleLine_Toggle;
    void Start() {
        Input.multiTouchEnabled = true;
    }
    void Update() {
        if (user.GetComponent<User>().SecondaryInterface_Has_Open == false)
        {
            // Pinch zoom acts only with exactly two touches and with neither select nor no-pointer
            // mode on.
            if (user.GetComponent<User>().Mobile_Version == true && User.Select_Mode == false && User.UnPointer_Mode == false && Input.touchCount > 1 && Input.touchCount < 3) {
                // ½Ó´¥µãÊý>=2
                    Touch touch = Input.GetTouch(1);//µÚ¶þ¸ö½Ó´¥µã
                    // When the second finger lands, the starting distance is recorded so later
                    // frames measure change from it.
                    if (touch.phase == TouchPhase.Began) {// Èç¹ûÊÇ¸Õ¿ªÊ¼ÅªÇÐÍ¼´¦ÀíÊ¹ÓÃ¼¸¸ö½Ó´¥µã
                        isTwoTouch = true; // ¸ÄÎª¶àµã´¥Ãþ×´Ì¬
                                             // ¼ÇÂ¼ÏÂ¼¸¸ö½Ó´¥µã
                        firstTouch = Input.touches[0].position; // µÚÒ»¸ö½Ó´¥µãµÄÎ»ÖÃ
                        secondTouch = Input.touches[1].position;
                        lastDistance = Vector2.Distance(firstTouch, secondTouch);// Á½µã³õÊ¼¾àÀë
                        user.GetComponent<User>().Preventing_accidental_contact = true;
                        }
                        if (isTwoTouch) {
                            float Scale_Old = scale;
                            firstTouch = Input.touches[0].position;
                            secondTouch = Input.touches[1].position;
                            twoTouchDistance = Vector2.Distance(firstTouch, secondTouch);
                        // The change in finger distance in pixels is divided by scale_Speed, or by
                        // twice that at scale 0.5 or below. For example, a 40 px spread at scale 1
                        // with scale_Speed 200 gives +0.2.
                        float ApAR_ASP = 0;
                        if(scale > 0.5) {
                           ApAR_ASP = (twoTouchDistance - lastDistance) / scale_Speed;
                        }
                        if (scale <= 0.5) {
                            ApAR_ASP = (twoTouchDistance - lastDistance) / (2 * scale_Speed);
                        }
                        //ÏÞÖÆ²î¼ÛÏÞ¶È
                        if(Mathf.Abs(ApAR_ASP) > 0.3f * scale) {
                            ApAR_ASP = ApAR_ASP / Mathf.Abs(ApAR_ASP) * 0.3f * scale;
                        }
                        
                       
                            scale += ApAR_ASP;
                            scale = Mathf.Clamp(scale, MinScale, MaxScale);//Ëõ·Å±ÈÀý´óÐ¡ÏÞÖÆ
                            Apply_TextVisibility_By_Scale();
                            transform.localScale = new Vector3(scale, scale, scale);
                            // The camera's offset from the chart is multiplied by scale /
                            // Scale_Old, and the camera is placed at the chart position plus that
                            // offset. This keeps the chart point under the camera fixed. For
                            // example, an x offset of 4 going from scale 2 to 3 becomes 6.
                            float scaleChangeX = (MainCamera.transform.localPosition.x - transform.localPosition.x) * scale / Scale_Old;
                            float scaleChangeY = (MainCamera.transform.localPosition.y - transform.localPosition.y) * scale / Scale_Old;
                            float scaleChangeZ = (MainCamera.transform.localPosition.z - transform.localPosition.z) * scale / Scale_Old;
                            Vector3 vpos = new Vector3(transform.localPosition.x + scaleChangeX, transform.localPosition.y + scaleChangeY, transform.localPosition.z + scaleChangeZ);
                            MainCamera.transform.localPosition = vpos;

                            // Storing the new distance makes each frame's change relative to the
                            // previous frame, not to the start of the pinch.
                            lastDistance = twoTouchDistance;
                            user.GetComponent<User>().Preventing_accidental_contact = true;
                        }
                       
                        // When the second finger lifts, pinch state is cleared so a new Began is
                        // needed before zooming resumes.
                        touch = Input.GetTouch(1);
                        if (touch.phase == TouchPhase.Ended) {//Èç¹ûÊÇ¸Õ½áÊøÅªÇÐÍ¼
                        isTwoTouch = false; // ½áÊø¶àµã´¥ÃþÄ£Ê½ Çå¿ÕÊý¾Ý
                        firstTouch = Vector3.zero; secondTouch = Vector3.zero;

                        }
                }
            // Mouse-wheel zoom sets the frame rate cap to 30 and changes the scale by the wheel
            // value, halved while scale is 0.6 or less. Both ifs can run in one frame. For
            // example, 0.58 with a wheel of 0.1 becomes 0.63, and then, being above 0.6, becomes
            // 0.73.
            if (Input.GetAxis("Mouse ScrollWheel") != 0 && User.Select_Mode == false && User.UnPointer_Mode == false)
            {
                Application.targetFrameRate = 30;
                float Old_Scale = scale;
                bool increase_Yes = false;
                if (scale <= 0.6 && increase_Yes == false)
                {
                    increase_Yes = true;
                    scale += 0.5f * Input.GetAxis("Mouse ScrollWheel");
                }
                if (scale > 0.6)
                {
                    scale += Input.GetAxis("Mouse ScrollWheel");
                }
                scale = Mathf.Clamp(scale, MinScale, MaxScale);//Ëõ·Å±ÈÀý´óÐ¡ÏÞÖÆ
                Apply_TextVisibility_By_Scale();
                transform.localScale = new Vector3(scale, scale, scale);
                float scaleChangeX = (MainCamera.transform.localPosition.x - transform.localPosition.x) * scale / Old_Scale;
                float scaleChangeY = (MainCamera.transform.localPosition.y - transform.localPosition.y) * scale / Old_Scale;
                float scaleChangeZ = (MainCamera.transform.localPosition.z - transform.localPosition.z) * scale / Old_Scale;
                Vector3 vpos = new Vector3(transform.localPosition.x + scaleChangeX, transform.localPosition.y + scaleChangeY, transform.localPosition.z + scaleChangeZ);
                MainCamera.transform.localPosition = vpos;
                
                user.GetComponent<User>().Preventing_accidental_contact = true;
            }
            // On entering the range below 1.2 with the toggle on, every cached Z/N line is
            // switched on once.
            if (scale < 1.2 && Show_ZN_Line == false && ScaleLine_Toggle.isOn == true) {//Õ¹¿ªµÈÖµÏß
                foreach (Transform go_child in Get_ZNLines())//»Ö¸´ÏÈÇ°ÐÞ¸Ä
                    {
                        go_child.gameObject.SetActive(true);
                }
                Show_ZN_Line = true;
            }
            if (scale < 1.2 && Show_ZN_Line == true)//ÔÚ¹æ¶¨¿í¶ÈÏÂÊ±µÃµ½ÏÔÊ¾¾«¶È
            {
                // Turning the toggle off while zoomed out hides the lines and clears Show_ZN_Line,
                // so the block above shows them again when the toggle returns.
                if (ScaleLine_Toggle.isOn == false) {
                    foreach (Transform go_child in Get_ZNLines())
                        {
                            go_child.gameObject.SetActive(false);
                    }
                    Show_ZN_Line = false;
                }

                if (Show_ZN_Line == true) {
                    // Levels by scale: 0.4 up to below 1.2 gives level 0 at width 0.07, 0.3 to 0.4
                    // gives level 1 at 0.1, 0.2 to 0.3 gives level 2 at 0.15, and below 0.2 gives
                    // level 3 at 0.25. Level 3 needs MinScale under 0.2.
                    float Left_Width = 0.07f;
                    int Left_Level = 0;
                    if (scale < 0.4) {
                        Left_Level = 1;
                        Left_Width = 0.1f;
                    }
                    if (scale < 0.3) {
                        Left_Level = 2;
                        Left_Width = 0.15f;
                    }
                    if (scale < 0.2) {
                        Left_Level = 3;
                        Left_Width = 0.25f;
                    }
                    // On a level change the User's magic-number and isomer displays are turned off
                    // before the lines are restyled.
                    if (Left_Level != Scale_Level) {
                    if (User.Showing_MagicNumber == true) {
                        user.GetComponent<User>().ShoworHide_MagicNumber();
                    }
                    if (user.GetComponent<User>().Showing_Isomer == true) {
                        user.GetComponent<User>().ShoworHide_Isomer();
                    }
                        foreach (Transform go_child in Get_ZNLines()) {
                            int tempNumber;
                            // The text after the seven-character "Z line " or "N line " prefix
                            // must parse as an integer, or the child is left alone. The label
                            // child scales 1, 1, 2, 3 by level, and level 3 keeps only lines whose
                            // number is a multiple of 20.
                            if (int.TryParse(go_child.name.Substring(7), out tempNumber)) {
                                go_child.gameObject.SetActive(true);
                                go_child.GetComponent<LineRenderer>().startWidth = Left_Width;
                                go_child.GetComponent<LineRenderer>().endWidth = Left_Width;
                                go_child.transform.GetChild(0).localScale = new Vector3(1, 1, 1);
                                if (Left_Level == 2) {
                                    go_child.transform.GetChild(0).localScale = new Vector3(2, 2, 1);
                                }
                                if (Left_Level == 3) {
                                    go_child.transform.GetChild(0).localScale = new Vector3(3, 3, 1);
                                }
                                if (Left_Level == 3 && tempNumber % 20 != 0) {
                                    go_child.gameObject.SetActive(false);
                                }
                            }
                        }
                        Scale_Level = Left_Level;
                    }
                }
            }
            // At scale 1.2 or more the lines are hidden and reset to width 0.07. Scale_Level goes
            // back to -1 so the widths are reapplied on the next zoom-out.
            if(scale >= 1.2 && Show_ZN_Line == true) {
                    foreach (Transform go_child in Get_ZNLines()) {
                        go_child.gameObject.SetActive(false);
                        go_child.GetComponent<LineRenderer>().startWidth = 0.07f;
                        go_child.GetComponent<LineRenderer>().endWidth = 0.07f;
                    } 
                Scale_Level = -1;
                Show_ZN_Line = false;
            }
        }
    }

    /// <summary>
    /// For each child square with text information, turns off its NuclideInformation(Clone) child
    /// and clears Display_Now, which stops Show_Name's layout work. The result is true in every
    /// case.
    /// </summary>
    public bool Close_AllNuclideText() {//¹Ø±ÕËùÓÐºËËØ×ÖÌå
        for (int i = 0; i < transform.childCount; i++) {
            Show_Name ShowNameChild = transform.GetChild(i).GetComponent<Show_Name>();
            if (ShowNameChild != null && ShowNameChild.NoTxetInformation == false)
            {
                transform.GetChild(i).transform.Find("NuclideInformation(Clone)").gameObject.SetActive(false);
                 ShowNameChild.Display_Now = false;//Ïà¹Ø²ÎÊýÏÔÊ¾»¹Ô­
            }
        }
        return true;
    }

    /// <summary>
    /// Acts only when scale crosses NoText_Scale. With 0.95, going from 0.96 to 0.94 sets NoText
    /// and closes all text, while further zooming below it does nothing more.
    /// </summary>
    private void Apply_TextVisibility_By_Scale() {
        bool NoText_New = scale < NoText_Scale;
        if (NoText_New == NoText) {
            return;
        }

        NoText = NoText_New;
        if (NoText == true) {
            Close_AllNuclideText();
        }
    }

    /// <summary>
    /// The cache is rebuilt when it is null, when the child count has changed, or when its first
    /// entry has been destroyed (Unity's null check). Only the first entry is tested for
    /// destruction.
    /// </summary>
    private System.Collections.Generic.List<Transform> Get_ZNLines() {
        if (ZNLines_Cache == null || ZNLines_ChildCount != transform.childCount ||
            (ZNLines_Cache.Count > 0 && ZNLines_Cache[0] == null)) {
            ZNLines_Cache = new System.Collections.Generic.List<Transform>();
            for (int i = 0; i < transform.childCount; i++) {
                Transform child = transform.GetChild(i);
                if (child.name.StartsWith("Z line ") || child.name.StartsWith("N line ")) {
                    ZNLines_Cache.Add(child);
                }
            }
            ZNLines_ChildCount = transform.childCount;
        }

        return ZNLines_Cache;
    }
}
