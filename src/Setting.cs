/*
 * Opens and closes a settings panel, and swaps the User object's Language_Show value between 0 and
 * 1, closing the panel after each swap.
 */
using UnityEngine;

public class Setting : MonoBehaviour {
    public TextAsset Settings_File;
    public GameObject User, Obj_Setting;
    bool Set_parameters_Open;
    // Start is called before the first frame update
    void Start() {
        Obj_Setting.SetActive(false);
    }

    // Update is called once per frame
    void Update() {
        
    }
    public void Set_parameters() {
        bool On_Off = false;
        // On_Off keeps the second check from undoing the first in the same call, so each call
        // opens a closed panel or closes an open one.
        if(Set_parameters_Open == false && On_Off == false){
            On_Off = true;
            Set_parameters_Open = true;
            Obj_Setting.SetActive(true);
        }
        if(Set_parameters_Open == true && On_Off == false){
            On_Off = true;
            Set_parameters_Open = false;
            Obj_Setting.SetActive(false);
        }
    }
    public void Change_Language() {
        bool On_Off = false;
        // If Language_Show is neither 0 nor 1, nothing changes and the panel stays open.
        if(User.GetComponent<User>().Language_Show == 0 && On_Off == false) {
            On_Off = true;
            User.GetComponent<User>().Language_Show = 1;
            Set_parameters_Open = false;
            Obj_Setting.SetActive(false);
        }
        if (User.GetComponent<User>().Language_Show == 1 && On_Off == false)
        {
            On_Off = true;
            User.GetComponent<User>().Language_Show = 0;
            Set_parameters_Open = false;
            Obj_Setting.SetActive(false);
        }
    }
}
