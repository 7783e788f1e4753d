/*
 * Writes the name of the current display mode, read from the static User.Show_Mode, into this
 * object's TextMeshProUGUI. Update compares the mode with the last value it wrote and sets the
 * text only when the mode changes. Each handled mode has its own branch that records the mode,
 * fetches the text component and assigns a fixed label.
 */
using TMPro;
using UnityEngine;

public class ModeDisplay : MonoBehaviour
{
    /// <summary>
    /// Starts at -1, which matches no branch, so the first frame with a handled mode always writes
    /// its label.
    /// </summary>
    int ModeOld = -1;
    public GameObject UserSet;
    TextMeshProUGUI Text_Name;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // A mode with no branch below (for example 9, 11, 13 or any value not listed) leaves
        // ModeOld unchanged. The comparison then fails again every frame, and the label keeps
        // whatever text it had before.
        if(User.Show_Mode == ModeOld) { }
        else // 模式不一样
        {
            // These are separate ifs rather than else-ifs, but each tests a different constant, so
            // at most one runs for a given mode and their order does not matter.
            if (User.Show_Mode == 0) 
            { 
                ModeOld = User.Show_Mode;
                // Text_Name is looked up on this object each time a label is written rather than
                // once in Start. The object needs a TextMeshProUGUI for the assignment to succeed.
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Decay";
            }
            if (User.Show_Mode == 1) 
            { 
                ModeOld = User.Show_Mode; 
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Half-life";
            }
            if (User.Show_Mode == 2) 
            { 
                ModeOld = User.Show_Mode; 
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Precision";
            }
            if (User.Show_Mode == 3)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Isomer number";
            }
            if (User.Show_Mode == 4)
            {
                ModeOld=User.Show_Mode;
                Text_Name=transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Spin";
            }
            if (User.Show_Mode == 5)
            {
                ModeOld=User.Show_Mode;
                Text_Name= transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Classification";
            }
            if (User.Show_Mode == 6)
            {
                ModeOld=User.Show_Mode;
                Text_Name= transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Binding Energy per A";
            }
            if (User.Show_Mode == 7)
            {
                ModeOld=User.Show_Mode;
                Text_Name= transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Discovery";
            }
            if (User.Show_Mode == 8)
            {
                ModeOld=User.Show_Mode;
                Text_Name= transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Mass excess (keV)";
            }

            // Modes 10, 12 and 14 to 19 each show a name followed by " - Compare". No branch
            // exists for 11 or 13, so those keep the previous label.
            if (User.Show_Mode == 10)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "FRDM12 - Compare";
            }

            if (User.Show_Mode == 12)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "HFB27 - Compare";
            }

            if (User.Show_Mode == 14)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "KTUY05 - Compare";
            }

            if (User.Show_Mode == 15)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "DZ28 - Compare";
            }
            if (User.Show_Mode == 16)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "WS4 - Compare";
            }
            if (User.Show_Mode == 17)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "RMF - Compare";
            }
            if (User.Show_Mode == 18)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "ETFSI-2 - Compare";
            }
            if (User.Show_Mode == 19)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "FRDM95 - Compare";
            }
            // Mode 1000 lies far outside the 0–19 range that the other branches cover, but it is
            // handled the same way.
            if (User.Show_Mode == 1000)
            {
                ModeOld = User.Show_Mode;
                Text_Name = transform.GetComponent<TextMeshProUGUI>();
                Text_Name.text = "Lise++ Data";
            }
        }
    }
}
