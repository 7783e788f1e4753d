/*
 * Lets a user attach their own excitation energy, half-life and note to one of the isomer rows of
 * the nuclide A, Z, and keeps those entries in UserInput_NP.txt under the application's persistent
 * data path. Each of the three toggle methods opens the shared User-Input box on its first call
 * and records the row in Record_number. On its next call it closes the box, saves through
 * RecordUserData and then calls Creat_Nuclide_Map.Get_UserInputValue. RecordUserData finds a file
 * line by A, Z and the row's marker text, then updates, appends or removes it, and shows or hides
 * the row's User-Set labels to match.
 */
using System.Collections.Generic;
using UnityEngine;
using TMPro;
using System.IO;
using System.Text;

public class Show_Detail : MonoBehaviour
{
    public int A = 0;//质量数
    public int Z = 0;//质子数
    /// <summary>
    /// Which isomer row is being edited, used as a 1-based child index under Isomer_Lise; the
    /// toggles set it to 1, 2 or 3 and reset it to 0 after saving.
    /// </summary>
    public int Record_number = 0;
    public GameObject User = null;
    public GameObject Display_obj = null;
    public GameObject Display_obj_Vertical = null;
    public float Screen_W_Old;
    public float Screen_H_Old;
    public bool NoDetail = true;
    /// <summary>
    /// True while the User-Input box is open; it decides whether the next toggle call opens the box
    /// or saves.
    /// </summary>
    public bool InputValue_M = false;
    public TMP_InputField ME_Input;
    public TMP_InputField HL_Input;
    public TMP_InputField Note_Input;

    void Start()
    {
        NoDetail = true;
        Screen_W_Old = Screen.width;
        Screen_H_Old = Screen.height;
    }

    /// <summary>
    /// Closes the panel and the input box without saving, and clears the User component's flags for
    /// an open secondary view and for active text entry.
    /// </summary>
    public void Hidden_Display()
    {
        NoDetail = true;
        Display_obj.SetActive(false); User.GetComponent<User>().SecondaryInterface_Has_Open = false;
        InputValue_M = false;
        transform.Find("User-Input").gameObject.SetActive(false);
        User.GetComponent<User>().InputText_Now = false;
    }

    public void InputValue_HidDis_1()
    {
        // Exedd lets only one branch run per call: the first branch sets InputValue_M to true, so
        // without it the second branch would run in the same call and close the box at once.
        bool Exedd = false;
        if (!InputValue_M && !Exedd)
        {
            User.GetComponent<User>().InputText_Now = true;
            transform.Find("User-Input").gameObject.SetActive(true);
            Record_number = 1; InputValue_M = true; Exedd = true;
        }
        if (InputValue_M && !Exedd)
        {
            InputValue_M = false;
            transform.Find("User-Input").gameObject.SetActive(false);
            // RecordUserData must run while Record_number still names the row, because it uses
            // that value as a child index; it is reset to 0 only afterwards.
            RecordUserData();
            Creat_Nuclide_Map.Get_UserInputValue();
            User.GetComponent<User>().InputText_Now = false;
            Record_number = 0; Exedd = true;
        }
    }

    /// <summary>
    /// Same toggle as InputValue_HidDis_1, for isomer row 2.
    /// </summary>
    public void InputValue_HidDis_2()
    {
        bool Exedd = false;
        if (!InputValue_M && !Exedd)
        {
            User.GetComponent<User>().InputText_Now = true;
            transform.Find("User-Input").gameObject.SetActive(true);
            Record_number = 2; InputValue_M = true; Exedd = true;
        }
        if (InputValue_M && !Exedd)
        {
            transform.Find("User-Input").gameObject.SetActive(false);
            InputValue_M = false;
            RecordUserData();
            Creat_Nuclide_Map.Get_UserInputValue();
            Record_number = 0;
            User.GetComponent<User>().InputText_Now = false;
            Exedd = true;
        }
    }

    /// <summary>
    /// Same toggle as InputValue_HidDis_1, for isomer row 3.
    /// </summary>
    public void InputValue_HidDis_3()
    {
        bool Exedd = false;
        if (!InputValue_M && !Exedd)
        {
            User.GetComponent<User>().InputText_Now = true;
            transform.Find("User-Input").gameObject.SetActive(true);
            Record_number = 3; InputValue_M = true; Exedd = true;
        }
        if (InputValue_M && !Exedd)
        {
            InputValue_M = false;
            transform.Find("User-Input").gameObject.SetActive(false);
            RecordUserData();
            Record_number = 0;
            Creat_Nuclide_Map.Get_UserInputValue();
            User.GetComponent<User>().InputText_Now = false;
            Exedd = true;
        }
    }
    
    /// <summary>
    /// Saves the three input fields for the current row and returns true on every path. A line
    /// reads 'A   Z   marker   energy   half-life   note', with three-space separators and '#' for
    /// an empty field. For example, A=152, Z=63, marker m and only a half-life of 9.3 h gives '152
    /// 63   m   #   9.3 h   #'. Record_number must be between 1 and the child count of Isomer_Lise.
    /// </summary>
    public bool RecordUserData()
    {
        string filePath = Path.Combine(Application.persistentDataPath, "UserInput_NP.txt");
        EnsureFileExists(filePath);
        int lineCount = GetFileLineCount(filePath);
        if (lineCount <= 0)
        {
            GameObject Marks = transform.Find("Isomer_Lise").transform.GetChild(Record_number - 1).Find("Marker").gameObject;
            string ME_Text = ME_Input.text.Trim('\n');
            string HL_Text = HL_Input.text.Trim('\n');
            string No_Text = Note_Input.text.Trim('\n');
            if (ME_Input.text == "")
            {
                ME_Text = "#";
            }
            if (HL_Input.text == "")
            {
                HL_Text = "#";
            }
            if (Note_Input.text == "")
            {
                No_Text = "#";
            }
            string ReplaceInputs = A.ToString() + "   " + Z.ToString() + "   " + Marks.GetComponent<TextMeshProUGUI>().text + "   " + ME_Text + "   " + HL_Text + "   " + No_Text;
            if (ME_Input.text != "" || HL_Input.text != "" || Note_Input.text != "")
            {
                ReplaceLineContent(filePath, 1, ReplaceInputs);
                GameObject goss = transform.Find("Isomer_Lise").transform.GetChild(Record_number - 1).Find("User-Set").gameObject;
                goss.SetActive(true);
                goss.transform.Find("Energy-user").GetComponent<TextMeshProUGUI>().text = ME_Text;
                goss.transform.Find("HalfLife-user").GetComponent<TextMeshProUGUI>().text = HL_Text;
                goss.transform.Find("Notes-user").GetComponent<TextMeshProUGUI>().text = No_Text;
            }
        }

        // Otherwise the file is scanned for the same A, Z and marker. The first match is updated
        // or deleted and the method returns, so any later duplicate lines are left untouched.
        if (lineCount >= 1)
        {
            int Location_l = -1;
            GameObject Marks = transform.Find("Isomer_Lise").transform.GetChild(Record_number - 1).Find("Marker").gameObject;
            string[] allLines = File.ReadAllLines(filePath);
            for (int i = 0; i < allLines.Length; i++)
            {
                // Blank lines and lines starting with '#' are skipped, and so are lines with fewer
                // than three fields. An A or Z field that does not parse is read as 0.
                if (!string.IsNullOrWhiteSpace(allLines[i]) && !allLines[i].Trim().StartsWith("#"))
                {
                    string[] data = allLines[i].Split(new string[] { "   " }, System.StringSplitOptions.None); bool Yes_same = false;
                    if (data.Length < 3) continue;
                    int.TryParse(data[0], out int a); int.TryParse(data[1], out int z);
                    if (a == A && z == Z && data[2] == Marks.GetComponent<TextMeshProUGUI>().text)
                    {
                        string ME_Text = ME_Input.text.Trim('\n');
                        string HL_Text = HL_Input.text.Trim('\n');
                        string No_Text = Note_Input.text.Trim('\n');
                        if (ME_Input.text == "")
                        {
                            ME_Text = "#";
                        }
                        if (HL_Input.text == "")
                        {
                            HL_Text = "#";
                        }
                        if (Note_Input.text == "")
                        {
                            No_Text = "#";
                        }
                        string ReplaceInputs = A.ToString() + "   " + Z.ToString() + "   " + Marks.GetComponent<TextMeshProUGUI>().text + "   " + ME_Text + "   " + HL_Text + "   " + No_Text;
                        Location_l = i;
                        if (ME_Input.text != "" || HL_Input.text != "" || Note_Input.text != "")
                        {
                            ReplaceLineContent(filePath, i + 1, ReplaceInputs);
                            GameObject gos = transform.Find("Isomer_Lise").transform.GetChild(Record_number - 1).Find("User-Set").gameObject;
                            gos.SetActive(true);
                            gos.transform.Find("Energy-user").GetComponent<TextMeshProUGUI>().text = ME_Text;
                            gos.transform.Find("HalfLife-user").GetComponent<TextMeshProUGUI>().text = HL_Text;
                            gos.transform.Find("Notes-user").GetComponent<TextMeshProUGUI>().text = No_Text;
                        }

                        if (ME_Input.text == "" && HL_Input.text == "" && Note_Input.text == "")
                        {
                            GameObject gos = transform.Find("Isomer_Lise").transform.GetChild(Record_number - 1).Find("User-Set").gameObject;
                            gos.SetActive(false);
                            gos.transform.Find("Energy-user").GetComponent<TextMeshProUGUI>().text = "";
                            gos.transform.Find("HalfLife-user").GetComponent<TextMeshProUGUI>().text = "";
                            gos.transform.Find("Notes-user").GetComponent<TextMeshProUGUI>().text = "";
                            File.WriteAllText(filePath, "", System.Text.Encoding.UTF8);
                            int allLineC = 1;
                            for (int j = 0; j < allLines.Length; j++)
                            {
                                if (j != Location_l)
                                {
                                    ReplaceLineContent(filePath, allLineC, allLines[j]);
                                    allLineC += 1;
                                }
                            }
                        }
                        return true;
                    }
                }
            }

            // No line matched, so a filled entry is appended at lineCount + 1; input with every
            // field empty adds nothing.
            if (Location_l == -1)
            {
                string ME_Text = ME_Input.text.Trim('\n');
                string HL_Text = HL_Input.text.Trim('\n');
                string No_Text = Note_Input.text.Trim('\n');
                if (ME_Input.text == "")
                {
                    ME_Text = "#";
                }
                if (HL_Input.text == "")
                {
                    HL_Text = "#";
                }
                if (Note_Input.text == "")
                {
                    No_Text = "#";
                }
                string ReplaceInputs = A.ToString() + "   " + Z.ToString() + "   " + Marks.GetComponent<TextMeshProUGUI>().text + "   " + ME_Text + "   " + HL_Text + "   " + No_Text;
                if (ME_Input.text != "" || HL_Input.text != "" || Note_Input.text != "")
                {
                    ReplaceLineContent(filePath, lineCount + 1, ReplaceInputs);
                    GameObject gos = transform.Find("Isomer_Lise").transform.GetChild(Record_number - 1).Find("User-Set").gameObject;
                    gos.SetActive(true);
                    gos.transform.Find("Energy-user").GetComponent<TextMeshProUGUI>().text = ME_Text;
                    gos.transform.Find("HalfLife-user").GetComponent<TextMeshProUGUI>().text = HL_Text;
                    gos.transform.Find("Notes-user").GetComponent<TextMeshProUGUI>().text = No_Text;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Creates an empty UTF-8 file if none exists; any exception is swallowed and the caller
    /// carries on.
    /// </summary>
    private void EnsureFileExists(string filePath)
    {
        if (!File.Exists(filePath))
        {
            try
            {
                File.WriteAllText(filePath, "", System.Text.Encoding.UTF8);
            }
            catch (System.Exception)
            {
            }
        }
    }

    /// <summary>
    /// Returns 0 when the file cannot be read, and RecordUserData then treats it like an empty
    /// file.
    /// </summary>
    private int GetFileLineCount(string filePath)
    {
        try
        {
            string[] allLines = File.ReadAllLines(filePath);
            return allLines.Length;
        }
        catch (System.Exception)
        {
            return 0;
        }
    }

    /// <summary>
    /// Counts lines by streaming them rather than loading them all. Unlike GetFileLineCount, it
    /// lets exceptions propagate.
    /// </summary>
    private int GetLineCountByStream(string filePath)
    {
        int count = 0;
        using (var reader = new StreamReader(filePath))
        {
            while (reader.ReadLine() != null)
            {
                count++;
            }
        }
        return count;
    }

    private void ReplaceLineContent(string filePath, int lineNumber, string newContent)
    {
        List<string> lines = new List<string>(System.IO.File.ReadAllLines(filePath));

        // 补足行数（如果指定行超出现有范围）
        while (lines.Count < lineNumber)
        {
            lines.Add("");
        }

        lines[lineNumber - 1] = newContent;
        System.IO.File.WriteAllLines(filePath, lines, System.Text.Encoding.UTF8);
    }

    public void InsertLineAt(string filePath, int lineNumber, string content)
    {
        EnsureFileExists(filePath);
        List<string> lines = new List<string>(File.ReadAllLines(filePath));

        // 补足需要的行数
        while (lines.Count < lineNumber - 1)
        {
            lines.Add("");
        }

        lines.Insert(lineNumber - 1, content);
        File.WriteAllLines(filePath, lines, System.Text.Encoding.UTF8);
    }

    /// <summary>
    /// Returns null when the file is missing or lineNumber lies outside 1 to the line count.
    /// </summary>
    public string ReadSpecificLine(string filePath, int lineNumber)
    {
        if (!File.Exists(filePath))
            return null;

        string[] allLines = File.ReadAllLines(filePath);

        if (lineNumber < 1 || lineNumber > allLines.Length)
            return null;

        return allLines[lineNumber - 1];
    }
}
