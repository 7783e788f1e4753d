/*
 * Reads fixed-column text lines from objInfoArray and, for each line naming a nuclide found in
 * AME_Data, marks that entry as a primary ion and fills its five weight and label slots. Columns
 * 0-3 give the mass number, 4-5 the element symbol and 6 an optional isomer letter. These select
 * the first not-yet-primary entry, among the first Data_Number, with matching A, Name and, if a
 * letter is given, isomers. The rest of the line holds five pairs of a 6-column weight and a
 * 14-column label. AME_Data must be filled beforehand, and the PrimaryIon flags set here persist,
 * so later lines and calls skip entries already claimed.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.Networking;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Handles the lines with indexes from i_Start up to but not including i_End, so equal bounds
    /// do nothing. Each line is handled on its own, and the only thing it changes is the fields of
    /// the one AME_Data entry it matches.
    /// </summary>
    private void Read_Primary(int i_Start, int i_End)
    {
       
        for (int i = i_Start; i < i_End; i++)
        {
            char[] charArray = objInfoArray[i].ToCharArray();
            char[] temp = new char[5];  //要比麻煩的有幾位數
            int k = 0;
            // k is 0 here, so this only skips an empty line. A line shorter than a field still
            // runs, since every later loop also stops at charArray.Length.
            if (k < charArray.Length)
            {
                int m = 0;
                int Temp_int;
                // The mass number is read from up to the first 4 characters of the line. If the
                // mass number does not parse, Temp_int stays 0 and can only match
                // entries whose A is 0.
                Int32.TryParse(objInfoArray[i].Substring(0, Math.Min(4, charArray.Length)).Trim(), out Temp_int);
                k = 4;
                temp = new char[2];
                m = 0;
                // Only letters from columns 4 and 5 are copied, packed from slot 0. So "Be" gives
                // "Be", while " C" puts 'C' in slot 0 and leaves slot 1 as the null char.
                for (int j = k; j < k + 2 && j < charArray.Length; j++)
                {
                    if (charArray[j] <= 'Z' && charArray[j] >= 'A' || charArray[j] <= 'z' && charArray[j] >= 'a')
                    {
                        temp[m] = charArray[j];
                        m++;
                    }
                }
                // Temp_char is always two chars long here, counting any unfilled null slot.
                string Temp_char = new string(temp);
                // 03B Be Li
                if (temp[0] == 'B' || temp[0] == 'C' || temp[0] == 'N' || temp[0] == 'O' || temp[0] == 'F' || temp[0] == 'P' || temp[0] == 'S' || temp[0] == 'K' || temp[0] == 'V' || temp[0] == 'Y'
                    || temp[0] == 'I' || temp[0] == 'W' || temp[0] == 'U' || temp[0] == 'H')
                {
                    // For a one-letter symbol from the listed set written with an 'x' in the
                    // second column, such as "Cx", the 'x' is dropped to leave "C". Any other
                    // second char, and an 'x' after a first letter outside the set, stays in
                    // Temp_char.
                    if (temp[1] == 'x')
                    {
                        Temp_char = new string(new char[] { temp[0] });
                    }
                }

                //扣除同位素收入
                bool Temp_True_;//判斷是否為基態要放著
                // Temp_True_ becomes true only when column 6 holds an isomer letter, which then
                // makes the isomers field part of the match.
                Temp_True_ = false;
                k = 6;
                temp = new char[1];
                m = 0;
                // Column 6 is read alone, and only the letters m, n, p, q, r, i and j count. A
                // space or any other char leaves m at 0, so the entry is looked up without an
                // isomer.
                for (int j = k; j < k + 1 && j < charArray.Length; j++)
                {
                    if (charArray[j] == 'm' || charArray[j] == 'n' || charArray[j] == 'p' || charArray[j] == 'q' || charArray[j] == 'r' || charArray[j] == 'i' || charArray[j] == 'j')
                    {
                        temp[m] = charArray[j];
                        m++;
                    }
                }
                // With no letter found, Temp_iso is a single null char, but it is never compared
                // then, because Temp_True_ stays false.
                string Temp_iso = new string(temp);
                if (m > 0)
                {
                    Temp_True_ = true;
                }
                k = 7;
                ///////扣除同位素

                int match_pos = -1;
                bool match_bool = false;
                // Linear scan over the first Data_Number entries. The first entry that passes
                // every check wins and the loop breaks, so array order decides between equal
                // candidates.
                for (int p = 0; p < Data_Number; p++)
                {
                    // Entries already marked primary by earlier lines or calls are passed over. A
                    // second line with the same A and symbol therefore lands on the next matching
                    // entry, not the same one.
                    if (!AME_Data[p].PrimaryIon)
                    {
                        if (Temp_int == AME_Data[p].A && Temp_char.CompareTo(AME_Data[p].Name) == 0)
                        {
                            // Without an isomer letter the isomers field is not checked, so the
                            // first non-primary entry with the same A and Name is taken even if it
                            // carries an isomer letter.
                            if(!Temp_True_)
                            {
                                match_pos = p;
                                match_bool = true;
                                break;
                            }
                            else if(Temp_True_ && Temp_iso.CompareTo(AME_Data[p].isomers) == 0)
                            {
                                match_pos = p;
                                match_bool = true;
                                break;
                            }
                        }
                    }
                }
                // With no match the line is dropped and nothing in AME_Data changes.
                if (match_bool && match_pos >= 0)
                {
                    // Both flags are set together, so the entry counts as primary and no longer as
                    // secondary.
                    AME_Data[match_pos].SecondaryIon = false;
                    AME_Data[match_pos].PrimaryIon = true;
                    // weightLength is the width of each label field read below, 14 columns. Each
                    // weight field is 6 columns wide.
                    int weightLength = 14;

                    //Source Weight
                    k = 10;
                    // First pair: the weight field at columns 10-15.
                    temp = new char[10];
                    bool Decimal = false;
                    int pos_decimal = 0;
                    double Tempdouble = 0;
                    m = 0;
                    // Only digits and '.' are read, and any other char, a sign included, is
                    // skipped, so " -3" gives 3. Before the '.', each digit shifts the value:
                    // '1','2' gives 12. The '.' resets pos_decimal to 1, and each later digit adds
                    // digit/10^pos_decimal. So "12.5" gives 12 + 5/10 = 12.5, and "0.25" gives 0.2
                    // + 0.05.
                    for (int j = k; j < k + 6 && j < charArray.Length; j++)
                    {
                        // Decimal is switched before the digit tests below, and neither of them
                        // can fire on this same char, since '.' is not a digit.
                        if (charArray[j] == '.')
                        {
                            temp[m] = charArray[j];
                            m++;
                            pos_decimal = 1;
                            Decimal = true;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && !Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) + Tempdouble * 10;
                            pos_decimal++;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) / Mathf.Pow(10, pos_decimal) + Tempdouble;
                            pos_decimal++;
                        }
                    }
                    // The kept chars go into a 10-slot array, so the stored string is always 10
                    // chars long, with null chars after the text. The field is at most 6 columns,
                    // so the array cannot overflow.
                    AME_Data[match_pos].str_Source_Weight[0] = new string(temp);
                    AME_Data[match_pos].Source_Weight[0] = Tempdouble;
                    // Source_Number is never reset here, only incremented, once for each of the
                    // five weights above zero. A blank or zero weight adds nothing.
                    if (AME_Data[match_pos].Source_Weight[0] > 0)
                    {
                        AME_Data[match_pos].Source_Number++;
                    }

                    //Source
                    k = 17;
                    temp = new char[20];
                    
                    m = 0;
                    // The label field is columns 17-30. Letters, digits and the chars . # - + ( )
                    // , are kept, and every other char is dropped.
                    for (int j = k; j < k + weightLength && j < charArray.Length; j++)
                    {
                        // A space is kept only when the next char would start text, so a run of
                        // spaces collapses to its last one and trailing spaces vanish: "ab  cd "
                        // becomes "ab cd", and a leading run before text keeps one space. The
                        // lookahead may read one column past the field, and it does not treat ','
                        // as text.
                        if (charArray[j] == ' ' && j + 1 < charArray.Length && ((charArray[j + 1] >= 'a' && charArray[j + 1] <= 'z') || (charArray[j + 1] >= 'A' && charArray[j + 1] <= 'Z') || 
                            (charArray[j + 1] <= '9' && charArray[j + 1] >= '0') || charArray[j + 1] == '.' || charArray[j + 1] == '#' || charArray[j + 1] == '-' || charArray[j + 1] == '+'
                            || charArray[j + 1] == '.' || charArray[j + 1] == '(' || charArray[j + 1] == ')'))
                        {
                            temp[m] = charArray[j];
                            m++;
                        }
                          
                        // Spaces never pass this test, and the test above never passes a
                        // non-space. Each column therefore adds at most one char, and 14 columns
                        // fit in the 20-slot array.
                        if ((charArray[j] >= 'a' && charArray[j] <= 'z') || (charArray[j] >= 'A' && charArray[j] <= 'Z') || (charArray[j] <= '9' && charArray[j] >= '0') || charArray[j] == '.'
                            || charArray[j] == '#' || charArray[j] == '-' || charArray[j] == '+'
                            || charArray[j] == '.' || charArray[j] == '(' || charArray[j] == ')' || charArray[j] == ',')
                        {
                            temp[m] = charArray[j];
                            m++;
                        }
                    }
                    // The stored string is 20 chars long, with null chars after the kept text.
                    AME_Data[match_pos].Data_source[0] = new string(temp);

                    
                    //Target Weight
                    k = 33;
                    temp = new char[10];
                    Decimal = false;
                    pos_decimal = 0;
                    Tempdouble = 0;
                    m = 0;
                    // Second pair: weight at columns 33-38, parsed exactly as the first.
                    for (int j = k; j < k + 6 && j < charArray.Length; j++)
                    {
                        if (charArray[j] == '.')
                        {
                            temp[m] = charArray[j];
                            m++;
                            pos_decimal = 1;
                            Decimal = true;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && !Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) + Tempdouble * 10;
                            pos_decimal++;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) / Mathf.Pow(10, pos_decimal) + Tempdouble;
                            pos_decimal++;
                        }
                    }
                    // Index 1 of both arrays belongs to the second pair.
                    AME_Data[match_pos].str_Source_Weight[1] = new string(temp);
                    AME_Data[match_pos].Source_Weight[1] = Tempdouble;
                    if (AME_Data[match_pos].Source_Weight[1] > 0)
                    {
                        AME_Data[match_pos].Source_Number++;
                    }

                    //Target
                    k = 40;
                    temp = new char[20];
                  
                    m = 0;
                    // Second label at columns 40-53, filtered the same way as the first.
                    for (int j = k; j < k + weightLength && j < charArray.Length; j++)
                    {
                        if (charArray[j] == ' ' && j + 1 < charArray.Length && ((charArray[j + 1] >= 'a' && charArray[j + 1] <= 'z') || (charArray[j + 1] >= 'A' && charArray[j + 1] <= 'Z') ||
                            (charArray[j + 1] <= '9' && charArray[j + 1] >= '0') || charArray[j + 1] == '.' || charArray[j + 1] == '#' || charArray[j + 1] == '-' || charArray[j + 1] == '+'
                            || charArray[j + 1] == '.' || charArray[j + 1] == '(' || charArray[j + 1] == ')'))
                        {
                            temp[m] = charArray[j];
                            m++;
                        }

                        if ((charArray[j] >= 'a' && charArray[j] <= 'z') || (charArray[j] >= 'A' && charArray[j] <= 'Z') || (charArray[j] <= '9' && charArray[j] >= '0') || charArray[j] == '.'
                            || charArray[j] == '#' || charArray[j] == '-' || charArray[j] == '+'
                            || charArray[j] == '.' || charArray[j] == '(' || charArray[j] == ')' || charArray[j] == ',')
                        {
                            temp[m] = charArray[j];
                            m++;
                        }
                    }
                    AME_Data[match_pos].Data_source[1] = new string(temp);



                    //Independent weight
                    k = 56;
                    temp = new char[10];
                    Decimal = false;
                    pos_decimal = 0;
                    Tempdouble = 0;
                    m = 0;
                    // Third pair: weight at columns 56-61.
                    for (int j = k; j < k + 6 && j < charArray.Length; j++)
                    {
                        if (charArray[j] == '.')
                        {
                            temp[m] = charArray[j];
                            m++;
                            pos_decimal = 1;
                            Decimal = true;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && !Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) + Tempdouble * 10;
                            pos_decimal++;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) / Mathf.Pow(10, pos_decimal) + Tempdouble;
                            pos_decimal++;
                        }
                    }
                    AME_Data[match_pos].str_Source_Weight[2] = new string(temp);
                    AME_Data[match_pos].Source_Weight[2] = Tempdouble;
                    if (AME_Data[match_pos].Source_Weight[2] > 0)
                    {
                        AME_Data[match_pos].Source_Number++;
                    }

                    //Independent
                    k = 63;

                    temp = new char[20];
                    
                    m = 0;
                    // Third label at columns 63-76.
                    for (int j = k; j < k + weightLength && j < charArray.Length; j++)
                    {
                        // Unlike the first two labels, this lookahead does not count '+' as text,
                        // so a space right before a '+' is dropped. The '+' itself is still kept
                        // by the test below.
                        if (charArray[j] == ' ' && j + 1 < charArray.Length && ((charArray[j + 1] >= 'a' && charArray[j + 1] <= 'z') || (charArray[j + 1] >= 'A' && charArray[j + 1] <= 'Z') ||
                            charArray[j + 1] == '0' || charArray[j + 1] == '1'
                            || charArray[j + 1] == '2' || charArray[j + 1] == '3' || charArray[j + 1] == '4' || charArray[j + 1] == '5' || charArray[j + 1] == '6' || charArray[j + 1] == '7' ||
                            charArray[j + 1] == '8' || charArray[j + 1] == '9' || charArray[j + 1] == '.' || charArray[j + 1] == '#' || charArray[j + 1] == '-'
                            || charArray[j + 1] == '.' || charArray[j + 1] == '(' || charArray[j + 1] == ')'))
                        {
                            temp[m] = charArray[j];
                            m++;
                        }

                        if ((charArray[j] >= 'a' && charArray[j] <= 'z') || (charArray[j] >= 'A' && charArray[j] <= 'Z') || charArray[j] == '0' || charArray[j] == '1'
                            || charArray[j] == '2' || charArray[j] == '3' || charArray[j] == '4' || charArray[j] == '5' || charArray[j] == '6' || charArray[j] == '7' ||
                            charArray[j] == '8' || charArray[j] == '9' || charArray[j] == '.'
                            || charArray[j] == '#' || charArray[j] == '-' || charArray[j] == '+'
                            || charArray[j] == '.' || charArray[j] == '(' || charArray[j] == ')' || charArray[j] == ',')
                        {
                            temp[m] = charArray[j];
                            m++;
                        }
                    }
                    AME_Data[match_pos].Data_source[2] = new string(temp);


                    //Mass of Meson

                    //Mass of meson weight
                    k = 79;
                    temp = new char[10];
                    Decimal = false;
                    pos_decimal = 0;
                    Tempdouble = 0;
                    m = 0;
                    // Fourth pair: weight at columns 79-84.
                    for (int j = k; j < k + 6 && j < charArray.Length; j++)
                    {
                        if (charArray[j] == '.')
                        {
                            temp[m] = charArray[j];
                            m++;
                            pos_decimal = 1;
                            Decimal = true;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && !Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) + Tempdouble * 10;
                            pos_decimal++;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) / Mathf.Pow(10, pos_decimal) + Tempdouble;
                            pos_decimal++;
                        }
                    }
                    AME_Data[match_pos].str_Source_Weight[3] = new string(temp);
                    AME_Data[match_pos].Source_Weight[3] = Tempdouble;
                    if (AME_Data[match_pos].Source_Weight[3] > 0)
                    {
                        AME_Data[match_pos].Source_Number++;
                    }

                    //Mass of meson
                    k = 86;

                    temp = new char[20];
                 
                    m = 0;
                    // Fourth label at columns 86-99, with the same '+' rule for spaces as the
                    // third.
                    for (int j = k; j < k + weightLength && j < charArray.Length; j++)
                    {
                        if (charArray[j] == ' ' && j + 1 < charArray.Length && ((charArray[j + 1] >= 'a' && charArray[j + 1] <= 'z') || (charArray[j + 1] >= 'A' && charArray[j + 1] <= 'Z') ||
                            charArray[j + 1] == '0' || charArray[j + 1] == '1'
                            || charArray[j + 1] == '2' || charArray[j + 1] == '3' || charArray[j + 1] == '4' || charArray[j + 1] == '5' || charArray[j + 1] == '6' || charArray[j + 1] == '7' ||
                            charArray[j + 1] == '8' || charArray[j + 1] == '9' || charArray[j + 1] == '.' || charArray[j + 1] == '#' || charArray[j + 1] == '-'
                            || charArray[j + 1] == '.' || charArray[j + 1] == '(' || charArray[j + 1] == ')'))
                        {
                            temp[m] = charArray[j];
                            m++;
                        }

                        if ((charArray[j] >= 'a' && charArray[j] <= 'z') || (charArray[j] >= 'A' && charArray[j] <= 'Z') || charArray[j] == '0' || charArray[j] == '1'
                            || charArray[j] == '2' || charArray[j] == '3' || charArray[j] == '4' || charArray[j] == '5' || charArray[j] == '6' || charArray[j] == '7' ||
                            charArray[j] == '8' || charArray[j] == '9' || charArray[j] == '.'
                            || charArray[j] == '#' || charArray[j] == '-' || charArray[j] == '+'
                            || charArray[j] == '.' || charArray[j] == '(' || charArray[j] == ')' || charArray[j] == ',')
                        {
                            temp[m] = charArray[j];
                            m++;
                        }
                    }
                    AME_Data[match_pos].Data_source[3] = new string(temp);


                    //Energy
                    //Energy weight
                    k += 16;
                    // k is now 86 + 16 = 102, so the fifth weight is columns 102-107. From here
                    // the columns come from adding to k rather than from fixed values.
                    temp = new char[10];
                    Decimal = false;
                    pos_decimal = 0;
                    Tempdouble = 0;
                    m = 0;
                    for (int j = k; j < k + 6 && j < charArray.Length; j++)
                    {
                        if (charArray[j] == '.')
                        {
                            temp[m] = charArray[j];
                            m++;
                            pos_decimal = 1;
                            Decimal = true;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && !Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) + Tempdouble * 10;
                            pos_decimal++;
                        }
                        if (charArray[j] <= '9' && charArray[j] >= '0' && Decimal)
                        {
                            temp[m] = charArray[j];
                            m++;
                            Tempdouble = char.GetNumericValue(charArray[j]) / Mathf.Pow(10, pos_decimal) + Tempdouble;
                            pos_decimal++;
                        }
                    }
                    AME_Data[match_pos].str_Source_Weight[4] = new string(temp);
                    AME_Data[match_pos].Source_Weight[4] = Tempdouble;
                    if (AME_Data[match_pos].Source_Weight[4] > 0)
                    {
                        AME_Data[match_pos].Source_Number++;
                    }

                    //Energy
                    k += 7;
                    // k is 102 + 7 = 109, so the fifth label is columns 109-122. Its space
                    // lookahead also leaves out '+'.
                    temp = new char[20];
                    
                    m = 0;
                    for (int j = k; j < k + weightLength && j < charArray.Length; j++)
                    {
                        if (charArray[j] == ' ' && j + 1 < charArray.Length && ((charArray[j + 1] >= 'a'  && charArray[j + 1] <= 'z') || (charArray[j + 1] >= 'A' && charArray[j + 1] <= 'Z') ||
                            (charArray[j + 1] <= '9' && charArray[j + 1] >= '0') || charArray[j + 1] == '.' || charArray[j + 1] == '#' || charArray[j + 1] == '-' 
                            || charArray[j + 1] == '.' || charArray[j + 1] == '(' || charArray[j + 1] == ')'))
                        {
                            temp[m] = charArray[j];
                            m++;
                        }

                        if ((charArray[j] >= 'a' && charArray[j] <= 'z') || (charArray[j] >= 'A' && charArray[j] <= 'Z') || (charArray[j] <= '9' && charArray[j] >= '0') || charArray[j] == '.'
                            || charArray[j] == '#' || charArray[j] == '-' || charArray[j] == '+'
                            || charArray[j] == '.' || charArray[j] == '(' || charArray[j] == ')' || charArray[j] == ',')
                        {
                            temp[m] = charArray[j];
                            m++;
                        }
                    }
                    // Index 4 holds the fifth pair, the last slot this method fills in either
                    // array.
                    AME_Data[match_pos].Data_source[4] = new string(temp);
                    // k moves to 125, just past the fifth label field. k is declared inside the
                    // line loop, so the next line starts over from 0.
                    k += 16;

                }
            }
        }
    }

}
