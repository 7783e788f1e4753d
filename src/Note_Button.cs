using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.iOS;

public class Note_Button : MonoBehaviour
{
    public GameObject User;
    public bool has_Vertical;
    public bool Page_3th = true;

    public bool Note_detial_Open = false;

    private int Screen_HW_Rate;
    void Start()
    {
        Screen_HW_Rate = Screen.height*100 / Screen.width;
    }

    void Update()
    {
        if (Screen_HW_Rate != Screen.height * 100 / Screen.width)
        {
            Close_Note();
            Screen_HW_Rate = Screen.height * 100 / Screen.width;
        }
    }

    public void Open_Note()
    {
        if(Note_detial_Open == false)
        {
            if (has_Vertical == false)
            {
                User.GetComponent<User>().SecondaryInterface_Has_Open = true;
                Note_detial_Open = true;
                transform.GetChild(1).gameObject.SetActive(true);
            }

            if (has_Vertical == true)
            {
                if (Screen.width >= Screen.height)
                {
                    User.GetComponent<User>().SecondaryInterface_Has_Open = true;
                    Note_detial_Open = true;
                    transform.GetChild(1).gameObject.SetActive(true);
                }
                if (Screen.width < Screen.height)
                {
                    User.GetComponent<User>().SecondaryInterface_Has_Open = true;
                    Note_detial_Open = true;
                    transform.GetChild(2).gameObject.SetActive(true);
                }
            }
        }
    }

    public void Close_Note()
    {
        if (Note_detial_Open == true)
        {
            if (has_Vertical == false)
            {
                if (Page_3th == false)
                {
                    User.GetComponent<User>().SecondaryInterface_Has_Open = false;
                }
                Note_detial_Open = false;
                transform.GetChild(1).gameObject.SetActive(false);
            }

            if (has_Vertical == true)
            {
                if (Page_3th == false) 
                {
                    User.GetComponent<User>().SecondaryInterface_Has_Open = false;
                }
                Note_detial_Open = false;
                transform.GetChild(1).gameObject.SetActive(false);
                transform.GetChild(2).gameObject.SetActive(false);
            }
        }
    }

    public void Open_or_Close_Note()
    {
        bool ExcuteThides = false;
        if (Note_detial_Open == false && ExcuteThides == false)
        {
            Open_Note();
            ExcuteThides = true;
        }

        if (Note_detial_Open == true && ExcuteThides == false)
        {
            Close_Note();
            ExcuteThides = true;
        }
    }

    public void ExitProgram()
    {
        Debug.Log("Quit");
#if UNITY_EDITOR
        UnityEditor.EditorApplication.isPlaying = false;
#else
        Application.Quit();
#endif
    }

}
