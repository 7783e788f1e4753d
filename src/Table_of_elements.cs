/*
 * Opens and closes a periodic-table panel, choosing a landscape or portrait version by comparing
 * screen width and height. Creat_periodic_table toggles it and also sets the User's InputText_Now
 * flag and focuses the matching input field. Has_Located toggles it without touching input.
 * Has_Opened is the open state shared by both. While the panel is open, Update swaps versions when
 * the screen orientation changes, using Open_Vertical to know which version is shown.
 */
using Unity.Mathematics;
using Unity.VisualScripting;
using UnityEngine;
using UnityEngine.UI; 
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using static System.Net.Mime.MediaTypeNames;
using TMPro;

public class Table_of_elements : MonoBehaviour
{
    public GameObject User;
    //´´½¨ÔªËØÖÜÆÚ±í
    public GameObject Table;
    public GameObject Table_Vertical;
    public UnityEngine.UI.InputField Input_Field;
    public UnityEngine.UI.InputField Input_Field_Vertical;
    public Vector3 Creat_Location;
    public bool Has_Opened;
    public UnityEngine.UI.Text UpCenter_Text_content;
    public string Middle_show_text;
    /// <summary>
    /// True only while the portrait table is the one shown; Update relies on it to detect
    /// orientation changes.
    /// </summary>
    private bool Open_Vertical;

    void Start()
    {
        Table.SetActive(false);
        Table_Vertical.SetActive(false);
        Has_Opened = false;
        Open_Vertical = false;
        User.GetComponent<User>().InputText_Now = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Before swapping versions, the EventSystem selection is cleared. The newly shown table's
        // input field is not activated here.
        if(Has_Opened == true && Open_Vertical == true && Screen.width >= Screen.height) 
        {
            EventSystem.current.SetSelectedGameObject(null);
            Table_Vertical.SetActive(false);
            Open_Vertical = false;
            Table.SetActive(true);
        }

        if(Has_Opened == true && Open_Vertical == false && Screen.width < Screen.height)
        {
            EventSystem.current.SetSelectedGameObject(null);
            Table.SetActive(false);
            Table_Vertical.SetActive(true);
            Open_Vertical = true;
        }
    }

    public void Creat_periodic_table()
    {
        UpCenter_Text_content.text = Middle_show_text;
        // Set after the open branch runs so the close branch below cannot undo the opening in the
        // same call; the two ifs act as if/else.
        bool Left_Do_Excute = false;
        if (Has_Opened == false && Left_Do_Excute == false)//Êó±êµã»÷Öú¼ü
        {
            Has_Opened = true;
            // A square screen (width equal to height) counts as landscape.
            if(Screen.width >= Screen.height)
            {
                User.GetComponent<User>().InputText_Now = true;
                Table.SetActive(true);
                Input_Field.ActivateInputField();
            }
            if(Screen.width < Screen.height)
            {
                User.GetComponent<User>().InputText_Now = true;
                Table_Vertical.SetActive(true);
                Open_Vertical = true;
                Input_Field_Vertical.ActivateInputField();
            }
            Left_Do_Excute = true;
        }
        // Closing only hides the version that matches the current orientation; Update keeps that
        // version in step with Open_Vertical.
        if (Has_Opened == true && Left_Do_Excute == false)//Êó±êµã»÷·Ç·½¿Õ°×´¦
        {
            Has_Opened = false;
            if (Screen.width >= Screen.height)
            {
                Input_Field.DeactivateInputField();
                User.GetComponent<User>().InputText_Now = false;
                Table.SetActive(false);
            }
            if ((Screen.width < Screen.height))
            {
                Input_Field_Vertical.DeactivateInputField();
                User.GetComponent<User>().InputText_Now = false;
                Table_Vertical.SetActive(false);
                Open_Vertical = false;
            }
            Left_Do_Excute = true;
        }
    }

    /// <summary>
    /// Opens the landscape table or closes whichever table is shown, without touching input focus or InputText_Now.
    /// </summary>
    public void Has_Located()
    {
        bool Left_Do_Excute = false;
        if (Has_Opened == false && Left_Do_Excute == false)//Êó±êµã»÷Öú¼ü
        {
            // Opening always shows the landscape table. On a portrait screen Update swaps in the
            // vertical table on the next frame, because Open_Vertical is still false.
            Has_Opened = true;
            Table.SetActive(true);
            Left_Do_Excute = true;
        }
        if (Has_Opened == true && Left_Do_Excute == false)//Êó±êµã»÷·Ç·½¿Õ°×´¦
        {
            Has_Opened = false;
            Table.SetActive(false);
            Table_Vertical.SetActive(false);
            Open_Vertical = false;
            Left_Do_Excute = true;
        }
    }
}
