/*
 * Reads a range of fixed-width text lines from objInfoArray and attaches data-source records to
 * matching entries of AME_Data. Read_SecondaryIonSource filters each line by marker columns and
 * checks that its two leading numbers match an entry. It then builds a sample label, a
 * value-with-uncertainty string and a descriptive text from fixed columns. The descriptive text is
 * split, either around brackets or around a '-' and spaces, into nuclide parts; Parse_Nuclide_Part
 * decodes each part and, in the '-' case, Set_Default_Mass fills in a missing mass.
 * Find_ComeIon_Nuclide finds the non-primary entry matching each part whose come-ion matches
 * another part, and Add_Data_Source stores the strings on it.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Handles lines from i_Start up to but not including i_End; a line that fails a filter is
    /// skipped without notice, and one line can add its source to several entries.
    /// </summary>
    void Read_SecondaryIonSource(int i_Start, int i_End)
    {
        for (int i = i_Start; i < i_End; i++)
        {
            char[] CharArray = objInfoArray[i].ToCharArray();
            int a1 = 0;
            int b1 = 0;
            // a1 is still 0 here, so this test only skips empty lines.
            if (a1 < CharArray.Length)
            {
                // A '~' in column 15 excludes the line; column 16 must hold none of the listed
                // codes, and a blank there passes because Trim turns it into an empty string.
                if (objInfoArray[i].Substring(15, 1).Trim() != "~")
                {
                    string is_source = objInfoArray[i].Substring(16, 1).Trim();
                    if (is_source != "W" 
                       && is_source != "U"
                       && is_source != "F" 
                       && is_source != "Z" 
                       && is_source != "O" 
                       && is_source != "B" 
                       && is_source != "R" 
                       && is_source != "C" 
                       && is_source != "D" 
                       && is_source != "S" 
                       )
                    {
                        // Columns 0-2 and 6-8 give two integers; a field that does not parse
                        // leaves 0.
                        string nuclide_Z = objInfoArray[i].Substring(0, 3).Trim();
                        int nuclide_Z1 = 0;
                        int.TryParse(nuclide_Z, out nuclide_Z1);
                        string nuclide_N = objInfoArray[i].Substring(6, 3).Trim();
                        int nuclide_N1 = 0;
                        int.TryParse(nuclide_N, out nuclide_N1);

                        //z是核素具体位置
                        //判定位置是否存在指定核素
                        int z = -1;
                        bool Is_available = false;
                        // Linear search for the first entry whose A equals the first number and
                        // whose Z equals the second. The index found only decides whether the line
                        // goes on; the entries written later come from Find_ComeIon_Nuclide and
                        // overwrite z.
                        for (int m = 0; m < Data_Number; m++)
                        {
                            if (nuclide_Z1 == AME_Data[m].A && nuclide_N1 == AME_Data[m].Z)
                            {
                                Is_available = true;
                                z = m;
                                break;
                            }
                        }
                        if (Is_available)
                        {
                            //核素发现源
                            char[] CharArray3 = new char[150];
                            // CharArray3 builds the device source text: the prefix "nsr:", six
                            // sample characters, a space and the descriptive text, which is at
                            // most 36 of its 150 slots.
                            int aa1 = 0;
                            foreach (char nsr_Char in "nsr:")
                            {
                                CharArray3[aa1] = nsr_Char;
                                aa1++;
                            }

                            a1 = 22;
                            //明确前一核素发现源单个样本值
                            char[] values_Sample = new char[10];
                            b1 = 0;
                            // Columns 22-27 are copied both into the sample label and after the
                            // prefix; the length test keeps short lines from being read past their
                            // end.
                            for (int l = a1; l < a1 + 6 & l < CharArray.Length; l++)
                            {
                                values_Sample[b1] = CharArray[l];
                                b1++;
                                CharArray3[aa1] = CharArray[l];
                                aa1++;
                            }

                            a1 = 28;
                            CharArray3[aa1] = ' ';
                            aa1++;
                            char[] CharArray2 = new char[5];
                            b1 = 0;
                            for (int l = a1; l < a1 + 2 & l < CharArray.Length; l++)
                            {
                                CharArray2[b1] = CharArray[l];
                                b1++;
                            }

                            // Columns 28-29 hold a flag. A leading '+' or '-', or a '*' followed
                            // by '*', 'G' or 'W', drops the whole line, so only lines with other
                            // flags produce data.
                            bool is_isomeric_source_nsr = false;
                            if (CharArray2[0] == '+')
                            {
                                is_isomeric_source_nsr = true;
                            }
                            if (CharArray2[0] == '-')
                            {
                                is_isomeric_source_nsr = true;
                            }
                            if (CharArray2[0] == '*' && CharArray2[1] == '*')
                            {
                                is_isomeric_source_nsr = true;
                            }
                            if (CharArray2[0] == '*' && CharArray2[1] == 'G')
                            {
                                is_isomeric_source_nsr = true;
                            }
                            if (CharArray2[0] == '*' && CharArray2[1] == 'W')
                            {
                                is_isomeric_source_nsr = true;
                            }
                            if (is_isomeric_source_nsr == false)
                            {
                                a1 = 31;
                                char[] CharArray4 = new char[25];
                                b1 = 0;
                                // Columns 31-42 hold the value; only '-', '.' and digits are kept,
                                // so spaces vanish. Example: "  -1234.5" gives "-1234.5".
                                for (int l = a1; l < a1 + 12 & l < CharArray.Length; l++)
                                {
                                    if (CharArray[l] == '-' || CharArray[l] == '.' || CharArray[l] <= '9' & CharArray[l] >= '0')
                                    {
                                        CharArray4[b1] = CharArray[l];
                                        b1++;
                                    }
                                }
                                // The uncertainty is added in brackets only when the value kept at
                                // least one character; otherwise value_Name stays all padding.
                                if (b1 > 0)
                                {
                                    CharArray4[b1] = '(';
                                    b1++;

                                    a1 = 44;
                                    bool s1_number = false;
                                    // Columns 44-53 hold the uncertainty, stored without its
                                    // decimal point and without leading zeros, because digits are
                                    // copied only after a digit from 1 to 9 has appeared. Example:
                                    // "0.35" skips '0' and '.', giving "(35)". With "12." followed
                                    // by a space, the '.' has no digit after it, so '0' is
                                    // appended, giving "(120)".
                                    for (int l = a1; l < a1 + 10 & l < CharArray.Length; l++)
                                    {
                                        if (CharArray[l] <= '9' & CharArray[l] >= '1' && s1_number == false)
                                        {
                                            s1_number = true;
                                        }
                                        if (CharArray[l] == '.')
                                        {
                                            if (CharArray[l + 1] < '0'
                                                | CharArray[l + 1] > '9')
                                            {
                                                CharArray4[b1] = '0';
                                                b1++;
                                            }
                                        }
                                        if ((CharArray[l] == '-' || CharArray[l] <= '9' & CharArray[l] >= '0') & s1_number == true)
                                        {
                                            CharArray4[b1] = CharArray[l];
                                            b1++;
                                        }
                                    }
                                    // value_Name now reads like "-1234.5(35)".
                                    CharArray4[b1] = ')';
                                    b1++;
                                }

                                // Columns 54-78 are the descriptive text; b1 now counts the
                                // characters actually copied, and all parsing below stays inside
                                // that count.
                                a1 = 54;
                                char[] CharArray1 = new char[25];
                                b1 = 0;
                                for (int l = a1; l < a1 + 25 & l < CharArray.Length; l++)
                                {
                                    CharArray1[b1] = CharArray[l];
                                    b1++;
                                }
                                // An 'a' or 'B' directly after '(' becomes α or β, in both the
                                // stored text and the copy that is parsed.
                                for (int k = 1; k < b1; k++)
                                {
                                    if (CharArray1[k] == 'a' && CharArray1[k - 1] == '(')
                                    {
                                        CharArray1[k] = 'α';
                                    }
                                }
                                for (int j = 1; j < b1; j++)
                                {
                                    if (CharArray1[j] == 'B' && CharArray1[j - 1] == '(')
                                    {
                                        CharArray1[j] = 'β';
                                    }
                                }
                                for (int n = 0; n < b1; n++)
                                {
                                    CharArray3[aa1] = CharArray1[n];
                                    aa1++;
                                }

                                // Each string is the whole fixed-size buffer, with unused slots
                                // left as null characters, so source_Name, sample_Name and
                                // value_Name are 25, 10 and 25 characters long whatever their
                                // text.
                                string source_Name = string.Concat<char>(CharArray1);
                                string device_source_Name = string.Concat<char>(CharArray3);
                                string sample_Name = string.Concat<char>(values_Sample);
                                string value_Name = string.Concat<char>(CharArray4);

                                bool is_bracket = false;
                                int s1_location = -1; //记录圆括号的位置
                                int s2_location = -1; //记录圆括号的位置
                                // Keeps the last '(' and the last ')' found from index 1 on; a
                                // bracket at index 0 is not seen.
                                for (int k = 1; k < b1; k++)
                                {
                                    if (CharArray1[k] == '(')
                                    {
                                        s1_location = k;
                                        is_bracket = true;
                                    }
                                    if (CharArray1[k] == ')')
                                    {
                                        s2_location = k;
                                        is_bracket = true;
                                    }
                                }

                                if (is_bracket == true)
                                {
                                    int Z1_number_R;
                                    string AA1_name;
                                    bool is_name_isomer;
                                    string AA1_isomer_name;
                                    // With brackets, the text before '(' and the text from ')' to
                                    // the end are read as two nuclides. The bracket contents are
                                    // not parsed, and the ')' itself is neither digit nor letter,
                                    // so it is ignored.
                                    Parse_Nuclide_Part(CharArray1, 0, s1_location, false, true, out Z1_number_R, out AA1_name, out is_name_isomer, out AA1_isomer_name);

                                    int Z11_number_R;
                                    string BB1_name;
                                    bool is_name_secondary_isomer;
                                    string BB1_isomer_name;
                                    Parse_Nuclide_Part(CharArray1, s2_location, b1, false, true, out Z11_number_R, out BB1_name, out is_name_secondary_isomer, out BB1_isomer_name);

                                    // Each nuclide is looked up with the other as its only allowed
                                    // come-ion, so an entry for either side can receive the
                                    // source.
                                    int z1 = Find_ComeIon_Nuclide(Z1_number_R, AA1_name, is_name_isomer, AA1_isomer_name,
                                        new int[] { Z11_number_R }, new string[] { BB1_name });
                                    int zz1 = Find_ComeIon_Nuclide(Z11_number_R, BB1_name, is_name_secondary_isomer, BB1_isomer_name,
                                        new int[] { Z1_number_R }, new string[] { AA1_name });

                                    // A result of 0 means no match, so entry 0 is never written
                                    // here.
                                    if (z1 > 0)
                                    {
                                        z = z1;
                                        Add_Data_Source(z, source_Name, device_source_Name, sample_Name, value_Name);
                                    }
                                    if (zz1 > 0)
                                    {
                                        z = zz1;
                                        Add_Data_Source(z, source_Name, device_source_Name, sample_Name, value_Name);
                                    }
                                }

                                if (is_bracket == false)
                                {
                                    bool is_Two_AA_Primary_decay_same = false;

                                    int two_states_location = 0;
                                    bool two_states_is_secondary_ion = false;
                                    int target_location = -1;
                                    // Finds the last '-' and the first space; a text without '-'
                                    // adds nothing, because two_states_is_secondary_ion stays
                                    // false.
                                    for (int k = 1; k < b1; k++)
                                    {
                                        if (CharArray1[k] == '-')
                                        {
                                            target_location = k;
                                            two_states_is_secondary_ion = true;
                                        }
                                        if (is_Two_AA_Primary_decay_same == false && CharArray1[k] == ' ')
                                        {
                                            is_Two_AA_Primary_decay_same = true;
                                            two_states_location = k;
                                        }
                                    }

                                    // A first space at or after the '-' is dropped, so the first
                                    // part becomes empty and parses to mass 1 with no name
                                    // letters.
                                    if (two_states_location >= target_location)
                                    {
                                        two_states_location = 0;
                                    }
                                    if (two_states_is_secondary_ion == true)
                                    {
                                        // s1_location5 ends as the first space after the '-', or
                                        // b1 if there is none; s1_location6 is found the same way
                                        // after it. Example: in "12C 16O-14N 19F ..." the first
                                        // space is at 3, the '-' at 7, and the next spaces at 11
                                        // and 15.
                                        int s1_location5 = b1;
                                        for (int k = b1 - 1; k > target_location; k--)
                                        {
                                            if (CharArray1[k] == ' ')
                                            {
                                                s1_location5 = k;
                                            }
                                        }
                                        int s1_location6 = b1;
                                        for (int k = b1 - 1; k > s1_location5; k--)
                                        {
                                            if (CharArray1[k] == ' ')
                                            {
                                                s1_location6 = k;
                                            }
                                        }

                                        int Z1_number_R;
                                        string AA1_name;
                                        bool is_isomer;
                                        string AA1_isomer_name;
                                        // The first part runs from 0 to the first space, and with
                                        // is_number_before_name true any digits after the letters
                                        // are dropped; in the example this is "12C".
                                        Parse_Nuclide_Part(CharArray1, 0, two_states_location, true, true, out Z1_number_R, out AA1_name, out is_isomer, out AA1_isomer_name);

                                        // If more spaces lie between the first space and the '-',
                                        // the second part starts at the last of them, so only the
                                        // word just before '-' is read; in the example this is
                                        // "16O".
                                        int two_states_location3 = two_states_location;
                                        bool two_states_is_bool = false;
                                        for (int k = two_states_location + 1; k < target_location; k++)
                                        {
                                            if (CharArray1[k] == ' ')
                                            {
                                                two_states_is_bool = true;
                                                two_states_location3 = k;
                                            }
                                        }
                                        int two_states_location4 = two_states_location;
                                        if (two_states_is_bool == true)
                                        {
                                            two_states_location4 = two_states_location3;
                                        }

                                        int Z11_number_R;
                                        string AA1_name2;
                                        bool is_isomer2;
                                        string AA1_isomer_name2;
                                        Parse_Nuclide_Part(CharArray1, two_states_location4, target_location, true, true, out Z11_number_R, out AA1_name2, out is_isomer2, out AA1_isomer_name2);

                                        int Z11_number_R3;
                                        string AA1_name3;
                                        bool is_isomer3;
                                        string AA1_isomer_name3;
                                        // The third and fourth parts are the words after the '-':
                                        // "14N" and "19F" in the example.
                                        Parse_Nuclide_Part(CharArray1, target_location + 1, s1_location5, true, true, out Z11_number_R3, out AA1_name3, out is_isomer3, out AA1_isomer_name3);

                                        int Z11_number_R4;
                                        string AA1_name4;
                                        bool is_isomer4;
                                        string AA1_isomer_name4;
                                        Parse_Nuclide_Part(CharArray1, s1_location5 + 1, s1_location6, true, true, out Z11_number_R4, out AA1_name4, out is_isomer4, out AA1_isomer_name4);

                                        int Z11_number_R5;
                                        string AA1_name5;
                                        bool is_isomer5;
                                        string AA1_isomer_name5;
                                        // The fifth part is the rest of the text, read without the
                                        // 'x' rule; it only serves as a come-ion candidate and is
                                        // never looked up itself.
                                        Parse_Nuclide_Part(CharArray1, s1_location6 + 1, b1, true, false, out Z11_number_R5, out AA1_name5, out is_isomer5, out AA1_isomer_name5);

                                        // AA2 holds 'C' followed by a null character and replaces
                                        // a bare 'u' name; any part whose mass defaulted to 1 gets
                                        // the standard mass for its name.
                                        char[] AA2 = new char[2];
                                        AA2[0] = 'C';
                                        Set_Default_Mass(ref Z1_number_R, ref AA1_name, AA2);
                                        Set_Default_Mass(ref Z11_number_R, ref AA1_name2, AA2);
                                        Set_Default_Mass(ref Z11_number_R3, ref AA1_name3, AA2);
                                        Set_Default_Mass(ref Z11_number_R4, ref AA1_name4, AA2);
                                        Set_Default_Mass(ref Z11_number_R5, ref AA1_name5, AA2);

                                        // Each of the first four parts is looked up with the other
                                        // four as allowed come-ions, and every entry found gets
                                        // the same source, so one line can update up to four
                                        // entries.
                                        int z1 = Find_ComeIon_Nuclide(Z1_number_R, AA1_name, is_isomer, AA1_isomer_name,
                                            new int[] { Z11_number_R, Z11_number_R3, Z11_number_R4, Z11_number_R5 },
                                            new string[] { AA1_name2, AA1_name3, AA1_name4, AA1_name5 });
                                        int zz1 = Find_ComeIon_Nuclide(Z11_number_R, AA1_name2, is_isomer2, AA1_isomer_name2,
                                            new int[] { Z1_number_R, Z11_number_R3, Z11_number_R4, Z11_number_R5 },
                                            new string[] { AA1_name, AA1_name3, AA1_name4, AA1_name5 });
                                        int zz1_4 = Find_ComeIon_Nuclide(Z11_number_R3, AA1_name3, is_isomer3, AA1_isomer_name3,
                                            new int[] { Z1_number_R, Z11_number_R, Z11_number_R4, Z11_number_R5 },
                                            new string[] { AA1_name, AA1_name2, AA1_name4, AA1_name5 });
                                        int zz1_5 = Find_ComeIon_Nuclide(Z11_number_R4, AA1_name4, is_isomer4, AA1_isomer_name4,
                                            new int[] { Z1_number_R, Z11_number_R, Z11_number_R3, Z11_number_R5 },
                                            new string[] { AA1_name, AA1_name2, AA1_name3, AA1_name5 });

                                        if (z1 > 0)
                                        {
                                            z = z1;
                                            Add_Data_Source(z, source_Name, device_source_Name, sample_Name, value_Name);
                                        }
                                        if (zz1 > 0)
                                        {
                                            z = zz1;
                                            Add_Data_Source(z, source_Name, device_source_Name, sample_Name, value_Name);
                                        }
                                        if (zz1_4 > 0)
                                        {
                                            z = zz1_4;
                                            Add_Data_Source(z, source_Name, device_source_Name, sample_Name, value_Name);
                                        }
                                        if (zz1_5 > 0)
                                        {
                                            z = zz1_5;
                                            Add_Data_Source(z, source_Name, device_source_Name, sample_Name, value_Name);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    //解析一段核素字符：质量数、元素名及同质异能态
    void Parse_Nuclide_Part(char[] CharArray1, int i_Start, int i_End, bool is_number_before_name, bool is_check_x,
        out int Z_number_R, out string AA_name, out bool is_isomer, out string AA_isomer_name)
    {
        // Collects digits and up to two name letters; a third letter is kept on its own as the
        // isomer mark.
        char[] ss1_number = new char[30];
        int ss1_number1 = 0;
        char[] ss1_string = new char[2];
        int ss1_string1 = 0;
        char[] CharArray444 = new char[1];
        bool is_name_started = false;
        is_isomer = false;
        for (int k = i_Start; k < i_End; k++)
        {
            bool is_letter = CharArray1[k] <= 'Z' && CharArray1[k] >= 'A' || CharArray1[k] <= 'z' && CharArray1[k] >= 'a';
            // With is_number_before_name true, digits count only until the first letter: "Ni58"
            // then gives the default mass 1, while with it false the digits anywhere in the range
            // are joined, giving 58.
            if (CharArray1[k] <= '9' && CharArray1[k] >= '0' && !(is_number_before_name && is_name_started))
            {
                ss1_number[ss1_number1] = CharArray1[k];
                ss1_number1 += 1;
            }
            // The test for two letters comes before the test for fewer, so the second letter fills
            // the name without counting as an isomer mark. Only a third letter sets is_isomer, and
            // later letters are ignored. Example: "26Alm" gives name "Al" and isomer "m".
            if (is_letter && ss1_string1 == 2)
            {
                is_isomer = true;
                CharArray444[0] = CharArray1[k];
                ss1_string1++;
            }
            if (is_letter && ss1_string1 < 2)
            {
                ss1_string[ss1_string1] = CharArray1[k];
                ss1_string1++;
            }
            if (is_letter)
            {
                is_name_started = true;
            }
        }

        // The mass defaults to 1 when the range holds no digits; Set_Default_Mass treats that 1 as
        // missing.
        Z_number_R = 1;
        if (ss1_number1 > 0)
        {
            Z_number_R = int.Parse(string.Concat<char>(ss1_number));
        }
        AA_name = string.Concat<char>(ss1_string);
        AA_isomer_name = string.Concat<char>(CharArray444);

        // A name whose first letter is one of the listed one-letter element symbols and whose
        // second letter is 'x', with mass under 300, is cut to that one letter and marked as an
        // isomer. The third letter becomes the isomer name, or a null character if there is none.
        // Example: "12Cxm" gives "C" with isomer "m".
        if (is_check_x == true)
        {
            if (ss1_string[0] == 'B' || ss1_string[0] == 'C' || ss1_string[0] == 'N' || ss1_string[0] == 'O' || ss1_string[0] == 'F' || ss1_string[0] == 'P' || ss1_string[0] == 'S' || ss1_string[0] == 'K' || ss1_string[0] == 'V' || ss1_string[0] == 'Y' || ss1_string[0] == 'I' || ss1_string[0] == 'W' || ss1_string[0] == 'U')
            {
                if (ss1_string[1] == 'x' && Z_number_R < 300)
                {
                    char[] a11 = new char[1];
                    char[] BB1_isomer_name = new char[1];
                    a11[0] = ss1_string[0];
                    BB1_isomer_name[0] = CharArray444[0];
                    is_isomer = true;
                    AA_name = string.Concat<char>(a11);
                    AA_isomer_name = string.Concat<char>(BB1_isomer_name);
                }
            }
        }
    }

    //质量数缺省时按元素给出常用质量数
    void Set_Default_Mass(ref int Z_number_R, ref string AA_name, char[] AA2)
    {
        // Only a mass of exactly 1 is replaced, so an explicit mass is kept. Example: the name "N"
        // with mass 1 becomes mass 14, and "u" becomes mass 12 and takes its name from AA2.
        if (Z_number_R == 1 && String.Compare(AA_name, "C") == 0)
        {
            Z_number_R = 12;
        }
        if (Z_number_R == 1 && String.Compare(AA_name, "u") == 0)
        {
            Z_number_R = 12;
            AA_name = string.Concat<char>(AA2);
        }
        if (Z_number_R == 1 && String.Compare(AA_name, "N") == 0)
        {
            Z_number_R = 14;
        }
        if (Z_number_R == 1 && String.Compare(AA_name, "O") == 0)
        {
            Z_number_R = 16;
        }
        if (Z_number_R == 1 && String.Compare(AA_name, "F") == 0)
        {
            Z_number_R = 19;
        }
    }

    //AME2020所有原子数据的判定、来源数据的判定
    int Find_ComeIon_Nuclide(int Z_number_R, string AA_name, bool is_isomer, string AA_isomer_name, int[] ComeIon_numbers, string[] ComeIon_names)
    {
        // Returns the first index of an entry that is not primary, that matches the mass, name and
        // isomer flag, and whose come-ion matches one of the candidates; an isomer must also match
        // its isomer name.
        for (int k = 0; k < Data_Number; k++)
        {
            if (AME_Data[k].PrimaryIon == false && Z_number_R == AME_Data[k].A && String.Compare(AA_name, AME_Data[k].Name) == 0 && is_isomer == AME_Data[k].is_isomers)
            {
                bool is_ComeIon = false;
                for (int p = 0; p < ComeIon_numbers.Length && is_ComeIon == false; p++)
                {
                    // A candidate matches when its number equals ComeIon_A and its name equals the
                    // Name of the entry at ComeIon_Location; the loop stops at the first such
                    // candidate.
                    if (ComeIon_numbers[p] == AME_Data[k].ComeIon_A && String.Compare(ComeIon_names[p], AME_Data[AME_Data[k].ComeIon_Location].Name) == 0)
                    {
                        is_ComeIon = true;
                    }
                }
                // A non-isomer match returns at once; an isomer with a different isomer name is
                // passed over, and the search goes on.
                if (is_ComeIon == true)
                {
                    if (is_isomer == false)
                    {
                        return k;
                    }
                    if (is_isomer == true && String.Compare(AA_isomer_name, AME_Data[k].isomers) == 0)
                    {
                        return k;
                    }
                }
            }
        }
        // 0 stands for no match, so callers that test for a value above 0 can never reach entry 0.
        return 0;
    }

    //写入核素的数据来源、来源说明与数据值
    void Add_Data_Source(int z, string source_Name, string device_source_Name, string sample_Name, string value_Name)
    {
        // A different source replaces the entry's source and device text; the samples and values
        // stored earlier are kept and not cleared.
        if (String.Compare(source_Name, AME_Data[z].Data_source[0]) != 0)
        {
            AME_Data[z].Data_source[0] = source_Name;
            AME_Data[z].Data_Device_source = device_source_Name;
        }

        //值有效性检验
        bool is_Sample_value_available = false;      //单个实验条件的单个数据不存在
        // Checks for a duplicate: the sample label is searched among the Data_source_nsr_Number
        // labels already stored.
        for (int j = 0; j < AME_Data[z].Data_source_nsr_Number; j++)
        {
            if (String.Compare(sample_Name, AME_Data[z].Data_source_nsr[j]) == 0)
            {
                is_Sample_value_available = true;
            }
        }

        // After the step above, the source always equals source_Name, so a value is added only
        // when its sample label is new; the label and the value share one slot index.
        if (String.Compare(source_Name, AME_Data[z].Data_source[0]) == 0 && is_Sample_value_available == false)
        {
            AME_Data[z].Data_source_Value[AME_Data[z].Data_source_nsr_Number] = value_Name;
            AME_Data[z].Data_source_nsr[AME_Data[z].Data_source_nsr_Number] = sample_Name;
            AME_Data[z].Data_source_nsr_Number += 1;
        }
    }
}
