/*
 * Fills separation-energy and reaction-energy text fields of the shared AME_Data records from
 * fixed-column text lines in objInfoArray. Read_QS and Read_Bi_QS each walk a caller-given index
 * range from i_Start up to but not including i_End. Each line gives A from columns 1–3, carrying
 * the last positive A forward when that column is blank, and Z from columns 8–10. The line then
 * goes to the first matching record among the first Data_Number entries. Values are stored as the
 * trimmed value text followed by the uncertainty in parentheses. A '*' clears the matching
 * Has_…Data flag, and the Cloud_… flags follow the value's sign. The Has_ReadSingleParticleData
 * and Has_ReadBiParticleData flags make the first matching line win, so later lines for the same
 * nuclide change nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    /// <summary>
    /// Reads Sn, Sp and Q_Beta from the fields starting at columns 13, 31 and 67. Each field is a
    /// 9-character value and a 7-character uncertainty that starts 10 columns after the value.
    /// Substring throws ArgumentOutOfRangeException if a line ends before the last field, so every
    /// line that reaches the parsing must be at least 84 characters long.
    /// </summary>
    void Read_QS(int i_Start, int i_End)
    {
        // Mass number A, kept across loop iterations. A row whose A columns are blank or not
        // positive reuses the previous row's A. Until the first valid A is read it stays -1.
        int n = -1;
        for (int i = i_Start; i < i_End; i++)
        {
            char[] a = objInfoArray[i].ToCharArray();
            char[] a_1 = new char[5];

            int jj = 0;
            int j = 0;
            // j is always 0 here, so this only skips empty lines, which would otherwise fail on
            // a[0].
            if (j < a.Length)
            {
                // Lines whose first character is '1' are passed over entirely.
                if (a[j] == '1')
                    continue;

                // Example: columns 1–3 holding " 16" trim to "16" and set n to 16.
                string str_n = objInfoArray[i].Substring(0 + 1, 3).Trim();
                int n_t = -1;
                if (str_n.Length > 0)
                {
                    int.TryParse(str_n, out n_t);
                    if (n_t > 0)
                        n = n_t;
                }

                // The symbol columns 5–6 are read, but matching below uses only A and Z.
                string str_s = objInfoArray[i].Substring((0 + 5), 2).Trim();
                jj = jj + 3;

                int z = 0;
                // If the Z columns do not parse, z stays 0.
                int.TryParse(objInfoArray[i].Substring(0 + 8, 3).Trim(), out z);

                // Linear scan of the records for the one with this A and Z.
                for (int data = 0; data < Data_Number; data++)
                {
                    if (n == AME_Data[data].A && z == AME_Data[data].Z)
                    {
                        // Only the first line matching a record fills it. Isomer records are
                        // passed over without breaking, so the scan goes on to another record with
                        // the same A and Z.
                        if (!AME_Data[data].Has_ReadSingleParticleData)
                        {
                            if (!AME_Data[data].is_isomers)
                            {
                                // The flag is set before parsing, so this record is claimed even
                                // if every field below turns out to be '*'.
                                AME_Data[data].Has_ReadSingleParticleData = true;

                                int h = 13;
                                AME_Data[data].Has_SnData = true;
                                AME_Data[data].Cloud_Sn = false;
                                string str_Sn = objInfoArray[i].Substring(h + 0, 9).Trim();
                                string str_Sn_Wu = objInfoArray[i].Substring(h + 0 + 10, 7).Trim();

                                // A lone '*' means no value. Its length of 1 also keeps it out of
                                // the stored string below.
                                if (str_Sn == "*")
                                {
                                    AME_Data[data].Has_SnData = false;
                                    AME_Data[data].Cloud_Sn = false;
                                }

                                // The uncertainty loses its decimal point and leading zeros.
                                // Example: "0.50" becomes "050", then "50". An all-zero
                                // uncertainty such as "0.00" ends up empty, giving "()".
                                string str_Sn_V = str_Sn_Wu.Replace(".", "").TrimStart('0');
                                // Only values longer than one character are stored. Otherwise Sn
                                // keeps whatever it held before.
                                if (str_Sn.Length > 1)
                                {
                                    // Example: value "-1234.56#" with uncertainty "0.50" gives Sn
                                    // "-1234.56#(50)".
                                    AME_Data[data].Sn = str_Sn + "(" + str_Sn_V + ")";
                                    double dd_Sn;
                                    // The '#' marker is stripped before parsing. A failed parse
                                    // leaves 0, which is not negative, so the flag stays false.
                                    double.TryParse(str_Sn.Replace("#", ""), out dd_Sn);
                                    if (dd_Sn < 0)
                                        AME_Data[data].Cloud_Sn = true;
                                }



                                // Sp field starts at column 31: 13 plus an 11-column value slot
                                // plus the 7-column uncertainty.
                                int h1 = 13 + 11 + 7;
                                AME_Data[data].Has_SpData = true;
                                AME_Data[data].Cloud_Sp = false;
                                string str_Sp = objInfoArray[i].Substring(h1 + 0, 9).Trim();
                                string str_Sp_Wu = objInfoArray[i].Substring(h1 + 0 + 10, 7).Trim();

                                if (str_Sp == "*")
                                {
                                    AME_Data[data].Has_SpData = false;
                                    AME_Data[data].Cloud_Sp = false;
                                }

                                string str_Sp_V = str_Sp_Wu.Replace(".", "").TrimStart('0');
                                if (str_Sp.Length > 1)
                                {
                                    AME_Data[data].Sp = str_Sp + "(" + str_Sp_V + ")";
                                    double dd_Sp;
                                    double.TryParse(str_Sp.Replace("#", ""), out dd_Sp);
                                    if (dd_Sp < 0)
                                        AME_Data[data].Cloud_Sp = true;
                                }



                                // Q_Beta field starts at column 67, three 18-column steps after
                                // 13. Its Cloud flag works the other way: it starts true and is
                                // cleared by '*' or a negative value.
                                int h3 = 13 + (11 + 7) * 3;
                                AME_Data[data].Has_Q_BetaData = true;
                                AME_Data[data].Cloud_Q_Beta = true;
                                string str_Qb = objInfoArray[i].Substring(h3 + 0, 9).Trim();
                                string str_Qb_Wu = objInfoArray[i].Substring(h3 + 0 + 10, 7).Trim();

                                if (str_Qb == "*")
                                {
                                    AME_Data[data].Has_Q_BetaData = false;
                                    AME_Data[data].Cloud_Q_Beta = false;
                                }

                                string str_Qb_V = str_Qb_Wu.Replace(".", "").TrimStart('0');
                                if (str_Qb.Length > 1)
                                {
                                    AME_Data[data].Q_Beta = str_Qb + "(" + str_Qb_V + ")";
                                    double dd_Qb;
                                    double.TryParse(str_Qb.Replace("#", ""), out dd_Qb);
                                    if (dd_Qb < 0)
                                        AME_Data[data].Cloud_Q_Beta = false;
                                }

                                // Ends the record search once a non-isomer record has been filled.
                                break;
                            }
                        }
                    }
                }
            }


        }

    }

    /// <summary>
    /// Reads S2n, S2p, Q_alpha, Q_2Beta, Q_Ep and Q_Beta_n from one line into the record matching
    /// its A and Z. A and Z are picked out digit by digit. S2n is copied character by character,
    /// and the rest use trimmed substrings. Lines must reach column 102 for the fixed-width
    /// Substring calls. The last field tolerates shorter lines.
    /// </summary>
    void Read_Bi_QS(int i_Start, int i_End)
    {

        // Mass number A, carried across lines like in Read_QS, but starting at 0.
        int n = 0;
        for (int i = i_Start; i < i_End; i++)
        {
            char[] a = objInfoArray[i].ToCharArray();
            char[] a_1 = new char[5];

            int j = 0;
            if (j < a.Length)
            {

                int nn = 0;

                if (a[j] == '1')
                    continue;



                j = 0 + 1;
                a_1 = new char[3];
                nn = 0;
                // Only digits are collected from columns 1–3, up to three of them. Spaces are
                // skipped, so " 16" yields "16".
                for (int jj1 = j; jj1 < j + 3; jj1++)
                {
                    if (jj1 >= a.Length)
                        break;
                    if (a[jj1] == '0' ||
                        a[jj1] == '1' ||
                        a[jj1] == '2' ||
                        a[jj1] == '3' ||
                        a[jj1] == '4' ||
                        a[jj1] == '5' ||
                        a[jj1] == '6' ||
                        a[jj1] == '7' ||
                        a[jj1] == '8' ||
                        a[jj1] == '9')
                    {
                        a_1[nn] = a[jj1];
                        nn++;
                    }
                }


                int y = -1;
                if (nn > 0)
                    y = int.Parse(System.String.Concat(a_1));
                // n changes only when at least one digit was found and the parsed A is positive.
                // Otherwise the previous line's A is reused.
                if (y > 0 && nn > 0)
                    n = y;
                j = 0 + 5;
                a_1 = new char[2];
                nn = 0;
                for (int jj1 = j; jj1 < j + 2; jj1++)
                {
                    if (jj1 >= a.Length)
                        break;

                    a_1[nn] = a[jj1];
                    nn++;
                }



                // Symbol text from columns 5–6. It plays no part in matching.
                string s = System.String.Concat(a_1);

                j = 0 + 8;
                a_1 = new char[3];
                nn = 0;
                for (int jj1 = j; jj1 < j + 3; jj1++)
                {
                    if (jj1 >= a.Length)
                        break;
                    if (a[jj1] == '0' ||
                        a[jj1] == '1' ||
                        a[jj1] == '2' ||
                        a[jj1] == '3' ||
                        a[jj1] == '4' ||
                        a[jj1] == '5' ||
                        a[jj1] == '6' ||
                        a[jj1] == '7' ||
                        a[jj1] == '8' ||
                        a[jj1] == '9')
                    {
                        a_1[nn] = a[jj1];
                        nn++;
                    }
                }

                // A line with no digit in the Z columns is skipped. There is no carry-forward for
                // Z.
                if (nn <= 0)
                    continue;
                int z = int.Parse(System.String.Concat(a_1));

                // j becomes 11, the first column scanned for the S2n value.
                j = j + 3;

                for (int num = 0; num < Data_Number; num++)
                {
                    if (n == AME_Data[num].A && z == AME_Data[num].Z)
                    {
                        // There is no is_isomers test here. The first record in array order with
                        // matching A and Z and this flag unset takes the line.
                        if (!AME_Data[num].Has_ReadBiParticleData)
                        {
                            AME_Data[num].Has_ReadBiParticleData = true;
                            #region S2n
                            AME_Data[num].Has_S2nData = true;
                            AME_Data[num].Cloud_S2n = false;
                            // 30 characters covers the most this region can write: 11 value, 1
                            // '(', 8 uncertainty, 1 fallback '0' and 1 ')', which is 22.
                            a_1 = new char[30];
                            nn = 0;

                            // Scans value columns 11–21, keeping digits, '#', '.' and '-'. Spaces
                            // are dropped.
                            for (int h = j; h < j + 11; h++)
                            {
                                if (h >= a.Length)
                                    break;

                                if (a[h] == '*')
                                {
                                    AME_Data[num].Has_S2nData = false;
                                }
                                // Any '-' in the value columns sets Cloud_S2n, which has the same
                                // effect as the negative-value test used for the other fields.
                                if (a[h] == '-')
                                {
                                    AME_Data[num].Cloud_S2n = true;
                                }

                                if (a[h] == '0' ||
                                    a[h] == '1' ||
                                    a[h] == '2' ||
                                    a[h] == '3' ||
                                    a[h] == '4' ||
                                    a[h] == '5' ||
                                    a[h] == '6' ||
                                    a[h] == '7' ||
                                    a[h] == '8' ||
                                    a[h] == '9' ||
                                    a[h] == '#' ||
                                    a[h] == '.' ||
                                    a[h] == '-')
                                {
                                    a_1[nn] = a[h];
                                    nn++;
                                }
                            }
                            j = j + 11;
                            a_1[nn] = '(';
                            nn++;

                            // Drops leading zeros and the decimal point from the uncertainty in
                            // columns 22–29. Example: "0.50" copies "5" then "0", giving "50".
                            bool Nonzero_Seen = false;

                            for (int h = j; h < j + 8; h++)
                            {
                                if (h >= a.Length)
                                    break;

                                if (a[h] == '*')
                                {
                                    AME_Data[num].Has_S2nData = false;
                                }

                                if (a[h] == '1' ||
                                    a[h] == '2' ||
                                    a[h] == '3' ||
                                    a[h] == '4' ||
                                    a[h] == '5' ||
                                    a[h] == '6' ||
                                    a[h] == '7' ||
                                    a[h] == '8' ||
                                    a[h] == '9')
                                {
                                    if (!Nonzero_Seen)
                                        Nonzero_Seen = true;
                                }
                                // Nonzero_Seen is set earlier in the same pass, so the first
                                // nonzero digit itself is kept. Later zeros are kept too, but '.'
                                // never is.
                                if ((a[h] == '0' ||
                                        a[h] == '1' ||
                                        a[h] == '2' ||
                                        a[h] == '3' ||
                                        a[h] == '4' ||
                                        a[h] == '5' ||
                                        a[h] == '6' ||
                                        a[h] == '7' ||
                                        a[h] == '8' ||
                                        a[h] == '9' ||
                                        a[h] == '#' ||
                                        a[h] == '-') && Nonzero_Seen)
                                {
                                    a_1[nn] = a[h];
                                    nn++;
                                }
                            }

                            // An all-zero or blank uncertainty becomes "0", so the result reads
                            // like "-1234.56#(0)", rather than the "()" the substring path gives.
                            if (!Nonzero_Seen)
                            {
                                a_1[nn] = '0';
                                nn++;
                            }


                            a_1[nn] = ')';
                            nn++;

                            // A '*' in either S2n span leaves S2n unchanged.
                            if (AME_Data[num].Has_S2nData)
                                AME_Data[num].S2n = new string(a_1, 0, nn);
                            j = j + 8;
                            #endregion


                            #region S2p

                            // S2p uses the same column 31 layout and parsing as Sp in Read_QS.
                            int h1 = 13 + 11 + 7;


                            AME_Data[num].Has_S2pData = true;
                            AME_Data[num].Cloud_S2p = false;
                            string str_S2p = objInfoArray[i].Substring(h1, 9).Trim();
                            string str_S2p_Wu = objInfoArray[i].Substring(h1 + 0 + 10, 7).Trim();

                            if (str_S2p == "*")
                            {
                                AME_Data[num].Has_S2pData = false;
                                AME_Data[num].Cloud_S2p = false;
                            }

                            string str_S2p_V = str_S2p_Wu.Replace(".", "").TrimStart('0');



                            if (str_S2p.Length > 1)
                            {
                                AME_Data[num].S2p = str_S2p + "(" + str_S2p_V + ")";
                                double dd_S2p;
                                double.TryParse(str_S2p.Replace("#", ""), out dd_S2p);
                                if (dd_S2p < 0)
                                    AME_Data[num].Cloud_S2p = true;
                            }
                            #endregion

                            #region Qa
                            // Q_alpha field at column 49. Its Cloud flag starts true and is
                            // cleared by '*' or a negative value.
                            int h2 = 13 + (11 + 7) * 2;

                            AME_Data[num].Has_Q_alphaData = true;
                            AME_Data[num].Cloud__Q_alpha = true;
                            string str_Qa = objInfoArray[i].Substring(h2 + 0, 9).Trim();
                            string str_Qa_Wu = objInfoArray[i].Substring(h2 + 0 + 10, 7).Trim();

                            if (str_Qa == "*")
                            {
                                AME_Data[num].Has_Q_alphaData = false;
                                AME_Data[num].Cloud__Q_alpha = false;
                            }

                            string str_Qa_V = str_Qa_Wu.Replace(".", "").TrimStart('0');

                            if (str_Qa.Length > 1)
                            {
                                AME_Data[num].Q_alpha = str_Qa + "(" + str_Qa_V + ")";
                                double dd_Sn;
                                double.TryParse(str_Qa.Replace("#", ""), out dd_Sn);
                                if (dd_Sn < 0)
                                    AME_Data[num].Cloud__Q_alpha = false;
                            }

                            #endregion

                            #region Q_2beta
                            // Q_2Beta field at column 67, parsed like Q_Beta in Read_QS.
                            int h3 = 13 + (11 + 7) * 3;


                            AME_Data[num].Has_Q_2BetaData = true;
                            AME_Data[num].Cloud_Q_2Beta = true;
                            string str_2b = objInfoArray[i].Substring(h3, 9).Trim();
                            string str_2b_Wu = objInfoArray[i].Substring(h3 + 0 + 10, 7).Trim();

                            if (str_2b == "*")
                            {
                                AME_Data[num].Has_Q_2BetaData = false;
                                AME_Data[num].Cloud_Q_2Beta = false;
                            }

                            string str_2b_V = str_2b_Wu.Replace(".", "").TrimStart('0');

                            if (str_2b.Length > 1)
                            {
                                AME_Data[num].Q_2Beta = str_2b + "(" + str_2b_V + ")";
                                double dd_2b;
                                double.TryParse(str_2b.Replace("#", ""), out dd_2b);
                                if (dd_2b < 0)
                                    AME_Data[num].Cloud_Q_2Beta = false;
                            }
                            #endregion

                            #region Q_ep
                            // Q_Ep field at column 85. Reading its 7-character uncertainty from
                            // column 95 needs a line length of at least 102.
                            int h4 = 13 + (11 + 7) * 4;

                            AME_Data[num].Has_Q_EpData = true;
                            AME_Data[num].Cloud_Q_Ep = true;
                            string str_Ep = objInfoArray[i].Substring(h4, 9).Trim();
                            string str_Ep_Wu = objInfoArray[i].Substring(h4 + 0 + 10, 7).Trim();

                            if (str_Ep == "*")
                            {
                                AME_Data[num].Has_Q_EpData = false;
                                AME_Data[num].Cloud_Q_Ep = false;
                            }

                            string str_Ep_V = str_Ep_Wu.Replace(".", "").TrimStart('0');

                            if (str_Ep.Length > 1)
                            {
                                AME_Data[num].Q_Ep = str_Ep + "(" + str_Ep_V + ")";
                                double dd_Ep;
                                double.TryParse(str_Ep.Replace("#", ""), out dd_Ep);
                                if (dd_Ep < 0)
                                    AME_Data[num].Cloud_Q_Ep = false;
                            }

                            #endregion

                            // Q_Beta_n field at column 103, the last one. Its reads are
                            // length-checked because lines may end inside it.
                            int h5 = 13 + (11 + 7) * 5;

                            AME_Data[num].Has_Q_Beta_nData = true;
                            AME_Data[num].Cloud_Q_Beta_n = true;


                            if (objInfoArray[i].Length > h5)
                            {
                                // Value width is whatever remains, up to 9. Example: a
                                // 108-character line gives 108 − 103 = 5 characters.
                                int n6 = (objInfoArray[i].Length - h5 > (9)) ? (9) : (objInfoArray[i].Length - h5);
                                string str_Qb_n = objInfoArray[i].Substring(h5, n6).Trim();

                                if (str_Qb_n == "*")
                                {
                                    AME_Data[num].Has_Q_Beta_nData = false;
                                    AME_Data[num].Cloud_Q_Beta_n = false;
                                }

                                if (str_Qb_n.Length > 1)
                                {
                                    // The uncertainty runs from column 113 to the end of the line.
                                    // If the line ends at or before column 113, Q_Beta_n is not
                                    // written even when a value was read.
                                    if (objInfoArray[i].Length > h5 + (0 + 10))
                                    {
                                        int n7 = (objInfoArray[i].Length - (h5 + (0 + 10)));

                                        string str_Qb_n_V = objInfoArray[i].Substring(h5 + (0 + 10), n7).Trim().Replace(".", "").TrimStart('0');

                                        AME_Data[num].Q_Beta_n = str_Qb_n + "(" + str_Qb_n_V + ")";

                                        double dd_Qb_n;
                                        double.TryParse(str_Qb_n.Replace("#", ""), out dd_Qb_n);
                                        if (dd_Qb_n < 0)
                                            AME_Data[num].Cloud_Q_Beta_n = false;
                                    }
                                }
                            }
                            // Stops after filling the first unclaimed matching record, so no other
                            // record with the same A and Z receives this line.
                            break;
                        }
                    }
                }
            }
        }
    }
}
