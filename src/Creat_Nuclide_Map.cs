/*
 * Parses fixed-width text tables of nuclide data into the AME_Data records. Read_AMEFile turns
 * each line of the main table into one record at the same index, holding name, A, Z, isomer
 * letter, mass, excitation energy, half-life, spin-parity, a formatted decay-mode string and decay
 * flags. Read_BE splits the BingEnergy_A asset into lines in the shared objInfoArray, runs
 * Read_BingEnergy over slices of it on worker tasks, waits for all of them and then sets
 * HasRead_BE. Read_BingEnergy and Read_MassDNA create no records. They match each line to an
 * existing record by A, Z and isomer letter, so AME_Data must already be filled. All three readers
 * index objInfoArray, so it must hold the right file's lines before each reader is called.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    public GameObject NuclideMap_father;
    public GameObject Cube_Obj;
    public GameObject Text_Box_father;
    public GameObject Text_Box, Name,A,Z,n,Mass,dMass,Half_life,dHalf_life,Jpi,BR;
    public Vector3 TextCreat_Location;
    public static Vector3 NuclideMapCreat_Location;
    public float X_text_Difference = 0, Y_text_Difference;
    public float X_step, Y_step;

    public TextAsset AME_TXT, Lab_Laboratory, BingEnergy_A;
    public TextAsset PrimaryIonSource, SecondaryIonSource, SecondaryIonSource2;
    public TextAsset SingleParticleSeparationEnergy, Bi_ParticleSeparationEnergy;
    public TextAsset Internal_Transition;
    public TextAsset FRDM12, HFB27, KTUY05, DZ28;
    public TextAsset WS4, RMF, ETFSI_2, FRDM95;
    public TextAsset MassDegree;

    public Material Sp_Dripline, S2p_Dripline, Sn_Dripline, S2n_Dripline, ZN_Line;
    public TextMesh Text_Name;
    GameObject New_Obj;
    string[] Lab_Array;
    /// <summary>
    /// HasRead_BE is set by Read_BE only after every worker task has finished, so it signals that
    /// all binding-energy lines have been matched.
    /// </summary>
    public bool Create_Over, HasRead_BE;

    /// <summary>
    /// Holds the lines of whichever text asset is being parsed. Read_BE fills it from BingEnergy_A,
    /// and every reader below indexes it by line number.
    /// </summary>
    string[] objInfoArray;
    static NuclideMapGraphic Graphic_NuclideMap_Draw;
    public Transform target;
    public bool isLimitScale;
    public float min, max;
    public bool IsomerScaned;
    public static GameObject NuclideMap_Gpu;

    /// <summary>
    /// Parses lines i_Start up to but not including i_End and writes each into AME_Data[i] with the
    /// same index, so AME_Data needs at least as many entries as there are lines. Apart from those
    /// entries it writes only n_AMELocation and p_AMELocation, so disjoint ranges touch disjoint
    /// records.
    /// </summary>
    void Read_AMEFile(int i_Start,int i_End)
    {
        for (int i = i_Start; i < i_End; i++)
        {
            char[] chars = objInfoArray[i].ToCharArray();
            char[] header = new char[5];
            int chars_Length = 0;
            // chars_Length is always 0 here, so this only skips empty lines, such as the one Split
            // leaves after a final newline.
            if (chars_Length < chars.Length)
            {
                int n = 0;
                // Columns 0-2 hold A, 4-6 hold Z and column 7 the level digit. A 0 there means
                // ground state, and higher digits become isomer letters below.
                string S_A = objInfoArray[i].Substring(0, 3).Trim();
                string S_Z = objInfoArray[i].Substring(4, 3).Trim();
                string S_00 = objInfoArray[i].Substring(7, 1).Trim();
                int begin = 11;
                //Name
                header = new char[2];
                n = 0;
                // Collects at most two letters from columns 11-15 and skips digits and spaces. The
                // first letter is always kept. A second 'x' is kept only after a first letter
                // outside the listed set; after a listed letter it ends the scan, so "Bx" gives
                // "B" but "Ex" gives "Ex". Any other second letter is kept, as in "Be", and third
                // letters match neither branch.
                for (int j = begin; j < (begin + 5) && j < chars.Length; j++)
                {
                    if ((chars[j] >= 'a' && chars[j] <= 'z') || (chars[j] >= 'A' && chars[j] <= 'Z'))
                    {
                        if (n == 1)
                        {
                            if (chars[j] == 'x')
                            {
                                if (header[0] != 'B' && header[0] != 'C' && header[0] != 'N' && header[0] != 'O' && header[0] != 'P' &&
                                    header[0] != 'S' && header[0] != 'K' && header[0] != 'V' && header[0] != 'Y' && header[0] != 'I' &&
                                    header[0] != 'H' && header[0] != 'W')
                                {
                                    header[n] = chars[j];
                                    n++;
                                }
                                if (header[0] == 'B' || header[0] == 'C' || header[0] == 'N' || header[0] == 'O' || header[0] == 'P' || header[0] == 'S' ||
                                    header[0] == 'K' || header[0] == 'V' || header[0] == 'Y' || header[0] == 'I' || header[0] == 'H' || header[0] == 'W')
                                    break;
                            }
                            if (chars[j] != 'x')
                            {
                                header[n] = chars[j];
                                n++;
                            }
                        }
                        if (n == 0)
                        {
                            header[n] = chars[j];
                            n++;
                        }
                    }
                }

                string End_Name = new string(header);
                // Trimming drops the unused '\0' slot, so a one-letter symbol becomes a
                // one-character string.
                End_Name = End_Name.Trim('\0', ' ', '\t');
                AME_Data[i].Name = End_Name;

                AME_Data[i].A = 0;
                AME_Data[i].Z = 0;
                AME_Data[i].gs_Levels = 0;
                // TryParse leaves 0 in A or Z when a field is not a number, and n is then computed
                // from those zeros.
                Int32.TryParse(S_A, out AME_Data[i].A);
                Int32.TryParse(S_Z, out AME_Data[i].Z);
                AME_Data[i].n = AME_Data[i].A - AME_Data[i].Z;
                Int32.TryParse(S_00, out AME_Data[i].gs_Levels);
                AME_Data[i].HasUser_Value = false;

                // Records the line index of the A=1, Z=0 row and of the A=1, Z=1 row, so these two
                // entries can be reached without a search.
                if (AME_Data[i].n == 1 && AME_Data[i].Z == 0)
                { 
                    n_AMELocation = i;
                }

                if (AME_Data[i].n == 0 && AME_Data[i].Z == 1)
                {
                    p_AMELocation = i;
                }

                // Level digits map to letters: 1 to m, 2 to n, 3 to p, 4 to q, 5 to r, 6 to x, 8
                // to i and 9 to j. A 7 marks the row as an isomer but leaves isomers unset.
                // Read_BingEnergy and Read_MassDNA compare against these letters.
                if (AME_Data[i].gs_Levels > 0)
                {
                    AME_Data[i].is_isomers = true;
                    if (AME_Data[i].gs_Levels == 1)
                        AME_Data[i].isomers = "m";
                    if (AME_Data[i].gs_Levels == 2)
                        AME_Data[i].isomers = "n";
                    if (AME_Data[i].gs_Levels == 3)
                        AME_Data[i].isomers = "p";
                    if (AME_Data[i].gs_Levels == 4)
                        AME_Data[i].isomers = "q";
                    if (AME_Data[i].gs_Levels == 5)
                        AME_Data[i].isomers = "r";
                    if (AME_Data[i].gs_Levels == 6)
                        AME_Data[i].isomers = "x";
                    if (AME_Data[i].gs_Levels == 8)
                        AME_Data[i].isomers = "i";
                    if (AME_Data[i].gs_Levels == 9)
                        AME_Data[i].isomers = "j";
                }

                //mass
                int begin_Mass = 18;
                int begin_Mass_error = 31;
                AME_Data[i].stable = false;
                string S_Mass = "";
                string S_Mass_Error = "";

                AME_Data[i].dMass = ""; AME_Data[i].Mass = "";
                // Mass occupies up to 13 characters from column 18, and its uncertainty up to 11
                // from column 31. The length is clamped, so a short line yields a shorter or empty
                // field instead of overrunning.
                if (objInfoArray[i].Length > begin_Mass)
                {
                    int Value_Length_Mass = objInfoArray[i].Length - begin_Mass > 13 ? 13 : objInfoArray[i].Length - begin_Mass;
                    S_Mass = objInfoArray[i].Substring(begin_Mass, Value_Length_Mass).Trim();
                }
                if (objInfoArray[i].Length > begin_Mass_error)
                {
                    int Value_Length_Mass_Error = objInfoArray[i].Length - begin_Mass_error > 11 ? 11 : objInfoArray[i].Length - begin_Mass_error;
                    S_Mass_Error = objInfoArray[i].Substring(begin_Mass_error, Value_Length_Mass_Error).Trim();
                }

                if(S_Mass.Length < 1)
                {
                    // Only the false case is set here; a row with a mass keeps whatever
                    // Has_Mass_Data already held.
                    AME_Data[i].Has_Mass_Data = false;
                }

                if (S_Mass.Length > 0)
                {
                    // A '#' is removed before parsing, and its presence sets Extrapolated, while
                    // Mass keeps the original text including the '#'.
                    string S_Mass_Plain = S_Mass.Replace("#", "");
                    double.TryParse(S_Mass_Plain, out AME_Data[i].double_Mass);
                    AME_Data[i].Mass = S_Mass;

                    if (S_Mass_Plain.Length < S_Mass.Length)
                    {
                        AME_Data[i].Extrapolated = true;
                    }
                }

                if (S_Mass_Error.Length > 0)
                {
                    string S_Mass_Error_Plain = S_Mass_Error.Replace("#", "");
                    // The uncertainty becomes parenthesis notation by deleting the decimal point
                    // and leading zeros. A mass of "12.345" with error "0.012" gives dMass "12",
                    // Mass_dMass "12.345(12)" and dMass_Length 2. The '#' stays in this text but
                    // is removed for double_MassError.
                    string Yparse = S_Mass_Error.Replace(".", "").TrimStart('0');
                    AME_Data[i].dMass = Yparse;
                    AME_Data[i].Mass_dMass = S_Mass + "(" + Yparse + ")";
                    AME_Data[i].dMass_Length = Yparse.Length;                   
                    double.TryParse(S_Mass_Error_Plain, out AME_Data[i].double_MassError);
                }
                //Excitation_Energy
                int begin_Ex = 42;
                // Excitation energy starts at column 42 (13 characters) and its uncertainty at
                // column 55 (11 characters), clamped the same way as the mass.
                int begin_error_Ex = 55;
                string S_Ex = "";
                string S_error_Ex = "";
                AME_Data[i].Ex_dEx = "";
                if (objInfoArray[i].Length > begin_Ex)
                {
                    int Length = objInfoArray[i].Length - begin_Ex > 13 ? 13 : objInfoArray[i].Length - begin_Ex;
                    S_Ex = objInfoArray[i].Substring(begin_Ex, Length).Trim();
                }
                if (objInfoArray[i].Length > begin_error_Ex)
                {
                    int Length = objInfoArray[i].Length - begin_error_Ex > 11 ? 11 : objInfoArray[i].Length - begin_error_Ex;
                    S_error_Ex = objInfoArray[i].Substring(begin_error_Ex, Length).Trim();
                }
                if (S_Ex.Length > 0)
                {
                    double.TryParse(S_Ex, out AME_Data[i].Exc);
                }
                // Ex_dEx is built only when the stripped uncertainty is non-empty, so an error of
                // "0" or "0.0" leaves it empty.
                if (S_error_Ex.Length > 0)
                {
                    double.TryParse(S_error_Ex.Replace("#", ""), out AME_Data[i].ExcError);
                    string Yparse = S_error_Ex.Replace(".", "").TrimStart('0');
                    if (Yparse.Length > 0)
                    {
                        AME_Data[i].Ex_dEx = S_Ex + "(" + Yparse + ")";
                    }
                }

                //mass Origin
                AME_Data[i].Orig = "";
                // The two-character origin code is read only when the line reaches past column 66.
                if (objInfoArray[i].Length > 66)
                {
                    AME_Data[i].Orig = objInfoArray[i].Substring(65, 2).Trim();
                }
                //Half_life
                int begin_Half_life = 81;
                AME_Data[i].stable = false;
                string S2_Half_life = " ";
                string S2_Half_life_unit = "";
                string S2_Half_life_error = " ";
                string T_Unclear_Isomers = "";

                // All half-life fields are read only from lines longer than 81 characters.
                // Otherwise the value stays " " and the unit empty, so half_life becomes " " and
                // HalfT_dT becomes " ( ) ".
                if (objInfoArray[i].Length > begin_Half_life)
                {
                    T_Unclear_Isomers = objInfoArray[i].Substring(67, 1).Trim();//1 byte
                    S2_Half_life = objInfoArray[i].Substring(69, 8).Trim();//8 bytes
                    S2_Half_life_unit = objInfoArray[i].Substring(78, 2).Trim();//2 bytes
                    int Value_Length_H_L = objInfoArray[i].Length - begin_Half_life > 6 ? 6 : objInfoArray[i].Length - begin_Half_life;
                    S2_Half_life_error = objInfoArray[i].Substring(begin_Half_life, Value_Length_H_L).Trim();
                }

                // An empty unit clears Has_HalfT_Data, but a "stbl" value sets it back to true
                // just below, regardless of the unit, together with stable.
                if(S2_Half_life_unit.Length <= 0)
                {
                    AME_Data[i].Has_HalfT_Data = false;
                }

                if(S2_Half_life == "stbl")
                {
                    AME_Data[i].Has_HalfT_Data = true;
                    AME_Data[i].stable = true;
                }
                AME_Data[i].half_life = S2_Half_life + S2_Half_life_unit;
                // This method only ever clears Stable_isomer and never sets it. It is cleared for
                // an isomer with an empty half-life field, for a unit of ps or shorter, or for a
                // nanosecond value under 100.
                if (AME_Data[i].is_isomers && S2_Half_life.Length < 1)
                {
                    AME_Data[i].Stable_isomer = false;
                }

                //限制短于100ns的自发辐射同质异能素显示红色为半衰期的最初在5ns。
                if (AME_Data[i].is_isomers && S2_Half_life_unit.Length > 0)
                {
                    bool Limit = false;
                    // Picoseconds and shorter units clear Stable_isomer outright. Nanoseconds go
                    // through the numeric check below, and longer units are left alone.
                    if (S2_Half_life_unit == "ps" || S2_Half_life_unit == "fs" || S2_Half_life_unit == "as" || S2_Half_life_unit == "zs" || S2_Half_life_unit == "ys")
                    {
                        AME_Data[i].Stable_isomer = false;
                    }
                    if (S2_Half_life_unit == "ns")
                    {
                        Limit = true;
                    }
                    if (Limit)
                    {
                        // Characters other than digits and points are stripped before parsing. So
                        // "~30" ns parses as 30 and clears Stable_isomer, while "150" ns keeps it.
                        string output = Regex.Replace(S2_Half_life, "[^0-9.]", "");
                        if (output.Length > 0)
                        {
                            float T_HalfLife;
                            float.TryParse(output, out T_HalfLife);
                            if (T_HalfLife < 100)
                            {
                                AME_Data[i].Stable_isomer = false;
                            }
                        }

                    }
                }
                // The half-life uncertainty gets the same point-and-leading-zero stripping as the
                // mass. Value "1.23", error "0.04" and unit "ms" give HalfT_dT "1.23(4) ms".
                string Half_life_Error = S2_Half_life_error.Replace(".", "").TrimStart('0');
                // A '*' in column 67 sets Unclear_Isomer; nothing here clears it.
                if (T_Unclear_Isomers == "*")
                {
                    AME_Data[i].Unclear_Isomer = true;
                }
                AME_Data[i].Halflife_Error = S2_Half_life_error;
                AME_Data[i].Halflife_Unit = S2_Half_life_unit;
                AME_Data[i].HalfT_dT = S2_Half_life + "(" + Half_life_Error + ") " + S2_Half_life_unit;
                //Jpi
                int Jpi_begin = 87;
                string S2_Jpi = "";
                // Spin and parity take up to 14 characters from column 87, and the two-character
                // year field starts at column 112.
                if (objInfoArray[i].Length > Jpi_begin)
                {
                    int Value_Length_Jpi = objInfoArray[i].Length - Jpi_begin > 14 ? 14 : objInfoArray[i].Length - Jpi_begin;
                    S2_Jpi = objInfoArray[i].Substring(Jpi_begin, Value_Length_Jpi).Trim();
                }
                AME_Data[i].Jpi = S2_Jpi;

                //Ensdf year
                int y = 112;
                string edys = "";
                if (objInfoArray[i].Length > y)
                {
                    int Value_Length = objInfoArray[i].Length - y > 2 ? 2 : objInfoArray[i].Length - y;
                    edys = objInfoArray[i].Substring(y, Value_Length).Trim();
                }
                AME_Data[i].Ensdf_year = edys;

                //discovery
                AME_Data[i].Discovery = " ";
                AME_Data[i].Has_Discover = false;
                // The decay text from column 119 to the end of the line is copied into a 120-slot
                // buffer and rewritten in place for display. The same buffer feeds the decay-flag
                // tests below.
                begin = 119;

                header = new char[120];
                int header_Length = 0;
                bool Has_Level1 = false; bool Has_Level2 = false;
                bool Has_Level3 = false; bool Has_Level4 = false; bool Has_Level5 = false; bool Has_Level6 = false;
                int Location1 = 0, Location2 = 0, Location3 = 0, Location4 = 0, Location5 = 0, Location6 = 0;
                // While copying, the first positions of 'B', 'p', "EC", "SF", and of an 'A' or 'n'
                // not preceded by a sign, are recorded, but only for ground states. For isomers
                // every Location stays 0, so all later tests look at the start of the decay text.
                for (int j = begin; j < objInfoArray[i].Length; j++)
                {
                    header[header_Length] = chars[j];
                    if (AME_Data[i].gs_Levels == 0)
                    {
                        if (!Has_Level1 && header[header_Length] == 'B')
                        {
                            Has_Level1 = true;
                            Location1 = header_Length;
                        }
                        if (!Has_Level2 && header[header_Length] == 'p')
                        {
                            Has_Level2 = true;
                            Location2 = header_Length;
                        }
                        if (header_Length == 0)
                        {
                            if (!Has_Level3 && header[header_Length] == 'A')
                            {
                                Has_Level3 = true;
                                Location3 = header_Length;
                            }
                            if (!Has_Level4 && header[header_Length] == 'n')
                            {
                                Has_Level4 = true;
                                Location4 = header_Length;
                            }
                        }
                        // The sign check stops an 'A' or 'n' that directly follows '-' or '+' from
                        // counting as the alpha or neutron token.
                        if (header_Length > 0)
                        {
                            if (!Has_Level3 && header[header_Length] == 'A' && header[header_Length - 1] != '-' && header[header_Length - 1] != '+')
                            {
                                Has_Level3 = true;
                                Location3 = header_Length;
                            }
                            if (!Has_Level4 && header[header_Length] == 'n' && header[header_Length - 1] != '-' && header[header_Length - 1] != '+')
                            {
                                Has_Level4 = true;
                                Location4 = header_Length;
                            }
                        }
                        // EC and SF are matched as two-letter pairs by looking one character ahead
                        // in the source line.
                        if (!Has_Level5 && chars[j] == 'E' && chars[j + 1] == 'C')
                        {
                            Has_Level5 = true;
                            Location5 = header_Length;
                        }
                        if (!Has_Level6 && chars[j] == 'S' && chars[j + 1] == 'F')
                        {
                            Has_Level6 = true;
                            Location6 = header_Length;
                        }
                    }

                    //分支比写入
                    if (header[header_Length] == ';' && header[header_Length - 1] != '?')
                    {
                        // A ';' separator not preceded by '?' becomes '%' followed by two spaces,
                        // so each share ends in a percent sign. header_Length advances past the
                        // inserted slots.
                        header[header_Length] = '%';
                        header_Length++;
                        header[header_Length] = ' ';
                        header_Length++;
                        header[header_Length] = ' ';
                    }
                    header_Length++;
                    // On the last character a closing '%' is appended unless that character is
                    // '?', so "B-=100" becomes "B-=100%".
                    if (j == chars.Length - 1 && header[header_Length - 1] != '?')
                    {
                        header[header_Length] = '%';
                        header_Length++;
                    }
                }

                // The decay flags are rebuilt from scratch for every row. B_Decay is -1 for B- and
                // 1 for B+, and each other flag is 1 when set.
                if (AME_Data[i].gs_Levels >= 0)
                {
                    //衰变显示,成品显示颜色，已处理自发辐射的情况
                    AME_Data[i].B_Decay = 0;
                    AME_Data[i].Alpha_Decay = 0;
                    AME_Data[i].p_Decay = 0;
                    AME_Data[i].n_Decay = 0;
                    AME_Data[i].EC_Decay = 0;
                    AME_Data[i].SF_Decay = 0;
                    AME_Data[i].IT_Decay = 0;

                    // A token is flagged when it is followed by '=' or '~' and "100", or by '=',
                    // '~' or '>' and a two-digit value starting with 5 to 9. So "B-=100" gives
                    // B_Decay -1, "B+>95" gives B_Decay 1, and "B-~40" sets nothing.
                    if ((header[Location1] == 'B' && header[Location1 + 1] == '-' && ((header[Location1 + 2] == '=' || header[Location1 + 2] == '~') && (header[Location1 + 3] == '1' && header[Location1 + 4] == '0' && header[Location1 + 5] == '0')))
                        || (header[Location1] == 'B' && header[Location1 + 1] == '-' && ((header[Location1 + 2] == '=' || header[Location1 + 2] == '~' || header[Location1 + 2] == '>') &&
                        (header[Location1 + 3] == '9' || header[Location1 + 3] == '8' || header[Location1 + 3] == '7' || header[Location1 + 3] == '6' || header[Location1 + 3] == '5') &&
                        (header[Location1 + 4] <= '9' && header[Location1 + 4] >= '0'))))
                    {
                        AME_Data[i].B_Decay = -1;
                    }
                    if ((header[Location1] == 'B' && header[Location1 + 1] == '+' && ((header[Location1 + 2] == '=' || header[Location1 + 2] == '~') && (header[Location1 + 3] == '1' && header[Location1 + 4] == '0' && header[Location1 + 5] == '0')))
                        || (header[Location1] == 'B' && header[Location1 + 1] == '+' && ((header[Location1 + 2] == '=' || header[Location1 + 2] == '~' || header[Location1 + 2] == '>') &&
                        (header[Location1 + 3] == '9' || header[Location1 + 3] == '8' || header[Location1 + 3] == '7' || header[Location1 + 3] == '6' || header[Location1 + 3] == '5') &&
                        (header[Location1 + 4] <= '9' && header[Location1 + 4] >= '0'))))
                    {
                        AME_Data[i].B_Decay = 1;
                    }
                    if ((header[Location5] == 'E' && header[Location5 + 1] == 'C' && ((header[Location5 + 2] == '=' || header[Location5 + 2] == '~') && (header[Location5 + 3] == '1' && header[Location5 + 4] == '0' && header[Location5 + 5] == '0')))
                        || (header[Location5] == 'E' && header[Location5 + 1] == 'C' && ((header[Location5 + 2] == '=' || header[Location5 + 2] == '~' || header[Location5 + 2] == '>') &&
                        (header[Location5 + 3] == '9' || header[Location5 + 3] == '8' || header[Location5 + 3] == '7' || header[Location5 + 3] == '6' || header[Location5 + 3] == '5') &&
                        (header[Location5 + 4] <= '9' && header[Location5 + 4] >= '0'))))
                    {
                        AME_Data[i].EC_Decay = 1;
                    }
                    if ((header[Location6] == 'S' && header[Location6 + 1] == 'F' && ((header[Location6 + 2] == '=' || header[Location6 + 2] == '~') && (header[Location6 + 3] == '1' && header[Location6 + 4] == '0' && header[Location6 + 5] == '0')))
                        || (header[Location6] == 'S' && header[Location6 + 1] == 'F' && ((header[Location6 + 2] == '=' || header[Location6 + 2] == '~' || header[Location6 + 2] == '>') &&
                        (header[Location6 + 3] == '9' || header[Location6 + 3] == '8' || header[Location6 + 3] == '7' || header[Location6 + 3] == '6' || header[Location6 + 3] == '5') &&
                        (header[Location6 + 4] <= '9' && header[Location6 + 4] >= '0'))))
                    {
                        AME_Data[i].SF_Decay = 1;
                    }
                    // The p, A and n tokens have no sign character, so their digits start one
                    // position earlier than for B-, B+, EC and SF.
                    if ((header[Location2] == 'p' && ((header[Location2 + 1] == '=' || header[Location2 + 1] == '~')
                        && (header[Location2 + 2] == '1' && header[Location2 + 3] == '0' && header[Location2 + 4] == '0'))) || (header[Location2] == 'p' && (header[Location2 + 1] == '=' || header[Location2 + 1] == '~' || header[Location2 + 1] == '>') && (header[Location2 + 2] == '9' || header[Location2 + 2] == '8' || header[Location2 + 2] == '7' || header[Location2 + 2] == '6' || header[Location2 + 2] == '5') && (header[Location2 + 3] <= '9' && header[Location2 + 3] >= '0')))
                    {
                        // A proton share is not flagged when B+ already is, so B_Decay takes
                        // precedence for that row.
                        if (AME_Data[i].B_Decay != 1)
                        {
                            AME_Data[i].p_Decay = 1;
                        }
                    }
                    if ((header[Location3] == 'A' && ((header[Location3 + 1] == '=' || header[Location3 + 1] == '~')
                        && (header[Location3 + 2] == '1' && header[Location3 + 3] == '0' && header[Location3 + 4] == '0')))
                        || (header[Location3] == 'A' && (header[Location3 + 1] == '=' || header[Location3 + 1] == '~' || header[Location3 + 1] == '>') &&
                        (header[Location3 + 2] == '9' || header[Location3 + 2] == '8' || header[Location3 + 2] == '7' || header[Location3 + 2] == '6' || header[Location3 + 2] == '5') && (header[Location3 + 3] <= '9' && header[Location3 + 3] >= '0')))
                    {
                        AME_Data[i].Alpha_Decay = 1;
                    }
                    if ((header[Location4] == 'n' && ((header[Location4 + 1] == '=' || header[Location4 + 1] == '~')
                        && (header[Location4 + 2] == '1' && header[Location4 + 3] == '0' && header[Location4 + 4] == '0')))
                        || (header[Location4] == 'n' && (header[Location4 + 1] == '=' || header[Location4 + 1] == '~' || header[Location4 + 1] == '>') &&
                        (header[Location4 + 2] == '9' || header[Location4 + 2] == '8' || header[Location4 + 2] == '7' || header[Location4 + 2] == '6' ||
                        header[Location4 + 2] == '5') && (header[Location4 + 3] <= '9' && header[Location4 + 3] >= '0')))
                    {
                        AME_Data[i].n_Decay = 1;
                    }
                    // IT is tested at Location1, the position of the first 'B'. With no 'B'
                    // recorded, Location1 is 0, so "IT" is recognised only when it starts the
                    // decay text, as happens for isomers.
                    if ((header[Location1] == 'I' && header[Location1 + 1] == 'T' && ((header[Location1 + 2] == '=' || header[Location1 + 2] == '~')
                        && (header[Location1 + 3] == '1' && header[Location1 + 4] == '0' && header[Location1 + 5] == '0')))
                        || (header[Location1] == 'I' && header[Location1 + 1] == 'T' && (header[Location1 + 2] == '=' || header[Location1 + 2] == '~' || header[Location1 + 2] == '>') &&
                        (header[Location1 + 3] == '9' || header[Location1 + 3] == '8' || header[Location1 + 3] == '7' || header[Location1 + 3] == '6' || header[Location1 + 3] == '5') &&
                        (header[Location1 + 4] <= '9' && header[Location1 + 4] >= '0')))
                    {
                        AME_Data[i].IT_Decay = 1;
                    }
                    // This is a fallback for unstable rows where no share reached the threshold. A
                    // token followed by '=' or '~' and a '?' value is flagged instead, so "B+=?"
                    // sets B_Decay 1 and "A~?" sets Alpha_Decay 1.
                    if (AME_Data[i].B_Decay == 0 && AME_Data[i].Alpha_Decay == 0 && AME_Data[i].p_Decay == 0 &&
                        AME_Data[i].n_Decay == 0 && AME_Data[i].EC_Decay == 0 && AME_Data[i].SF_Decay == 0 &&
                        AME_Data[i].IT_Decay == 0 && AME_Data[i].stable == false)
                    {
                        if (header[Location1] == 'I' && header[Location1 + 1] == 'T')
                        {
                            if (header[Location1 + 2] == '=' || header[Location1 + 2] == '~')
                            {
                                if (header[Location1 + 3] == '?' || header[Location1 + 4] == '?')
                                {
                                    AME_Data[i].IT_Decay = 1;
                                }
                            }
                        }
                        if (header[Location1] == 'B' && header[Location1 + 1] == '+')
                        {
                            if (header[Location1 + 2] == '=' || header[Location1 + 2] == '~')
                            {
                                if (header[Location1 + 3] == '?' || header[Location1 + 4] == '?')
                                {
                                    AME_Data[i].B_Decay = 1;
                                }
                            }
                        }
                        if (header[Location1] == 'B' && header[Location1 + 1] == '-')
                        {
                            if (header[Location1 + 2] == '=' || header[Location1 + 2] == '~')
                            {
                                if (header[Location1 + 3] == '?' || header[Location1 + 4] == '?')
                                {
                                    AME_Data[i].B_Decay = -1;
                                }
                            }
                        }
                        if (header[Location3] == 'A')
                        {
                            if (header[Location3 + 1] == '=' || header[Location3 + 1] == '~')
                            {
                                if (header[Location3 + 2] == '?' || header[Location3 + 3] == '?')
                                {
                                    AME_Data[i].Alpha_Decay = 1;
                                }
                            }
                        }
                        if (header[Location2] == 'p')
                        {
                            if (header[Location2 + 1] == '=' || header[Location2 + 1] == '~')
                            {
                                if (header[Location2 + 2] == '?' || header[Location2 + 3] == '?')
                                {
                                    AME_Data[i].p_Decay = 1;
                                }
                            }
                        }
                    }
                }

                // Greek letters replace 'B' and 'A' only after the decay tests, because those
                // tests rely on the Latin letters. Every 'B' and 'A' in the text is replaced, not
                // only the tokens.
                for (int j = 0; j < header_Length; j++)
                {
                    if (header[j] == 'B')
                    {
                        header[j] = 'β';
                    }
                    if (header[j] == 'A')
                    {
                        header[j] = 'α';
                    }
                }
                // Each '%' gets its number wrapped in parentheses. The scan walks back over
                // letters, digits, signs, brackets, points, commas and Greek letters, and the
                // first other character, such as a space, becomes '('. Meeting '=', '<', '>', '?'
                // or '~' first leaves the share unchanged.
                for (int j = 0; j < header_Length; j++)
                {
                    if (header[j] == '%')
                    {
                        bool find = false;
                        // The scan stops before index 0, so the first character of the text is
                        // never turned into '('.
                        for (int k = j - 1; k > 0; k--)
                        {
                            bool finda = true;
                            if ((header[k] >= 'a' && header[k] <= 'z') ||
                                (header[k] >= 'A' && header[k] <= 'Z') ||
                                (header[k] <= '9' && header[k] >= '0') ||
                                (header[k] == '(' || header[k] == ')' || header[k] == '.' || header[k] == '+' || header[k] == '-' ||
                                header[k] == '[' || header[k] == ']' || header[k] == 'β' || header[k] == 'α' || header[k] == ','))
                            {
                                finda = false;
                            }
                            if (header[k] == '=' || header[k] == '<' || header[k] == '>' || header[k] == '?' || header[k] == '~')
                            {
                                finda = false;
                                break;
                            }
                            if (finda)
                            {
                                find = true;
                                header[k] = '(';
                                break;
                            }
                        }
                        // The '%' moves one slot right, behind the new ')'. So "β- 45%" becomes
                        // "β-(45)%", while "β-=100%" stays as it is.
                        if (find)
                        {
                            header[j] = ')';
                            header[j + 1] = '%';
                        }
                    }
                }
                // The string is built from the whole 120-slot buffer, so slots past the text
                // remain '\0' characters in DecayMode.
                AME_Data[i].DecayMode = new string(header);
            }
        }
    }

    /// <summary>
    /// Task.WaitAll blocks the calling thread until every worker task is done, so HasRead_BE is
    /// true as soon as this returns.
    /// </summary>
    public void Read_BE()
    {
        // One processor is left free, with a minimum of one task: 8 logical processors give 7
        // tasks, and 1 gives 1.
        int Cpu_Number = Math.Max(1, Environment.ProcessorCount - 1);

        string readTextAssetorg = BingEnergy_A.text;
        objInfoArray = readTextAssetorg.Split('\n');

        int Read_Number = objInfoArray.Length / Cpu_Number;
        Task[] taskOps = new Task[Cpu_Number];
        Task[] taskOpsEC = new Task[Cpu_Number];
        //循环开启多线程 存储数据到集合
        for (int i = 0; i < taskOps.Length; i++)
        {
            //方案1 线程一读一半 线程二读另一半
            //存储信息
            //1.当前开启的线程应该从什么位置开始读
            int start = i * Read_Number;
            //2.当前开启的线程应该结束不读
            //计算读取信息结束的位置 某线程负责多少信息读取
            //i = 0 [ 0 50000 )
            //i = 1 [ 50000 100000 )

            int end = (i == taskOps.Length - 1) ? objInfoArray.Length : start + Read_Number;
            // start and end are declared inside the loop body, so each lambda captures its own
            // pair rather than the final loop values.
            taskOpsEC[i] = Task.Run(() =>
            {
                Read_BingEnergy(start, end);
            });
        }
        Task.WaitAll(taskOpsEC);
        HasRead_BE = true;
    }

    /// <summary>
    /// Matches each binding-energy line to an AME_Data record with the same A, Z and isomer letter,
    /// and copies the value and error text into it. It creates no records, so AME_Data must already
    /// be filled by Read_AMEFile.
    /// </summary>
    void Read_BingEnergy(int i_Start, int i_End)
    {
        for (int i = i_Start; i < i_End; i++)
        {
            char[] chars = objInfoArray[i].ToCharArray();
            char[] header = new char[5];
            int chars_Length = 0;

            if (chars_Length < chars.Length)
            {
                int begin = 11;
                header = new char[5];
                int n = 0;
                // Z comes from the digits in columns 11-13 and A from those in columns 16-18. A
                // line with no digits in the Z field is skipped.
                for (int j = begin; j < (begin + 3) && j < chars.Length; j++)
                {
                    if (chars[j] >= '0' && chars[j] <= '9')
                    {
                        header[n] = chars[j];
                        n++;
                    }
                }
                if (n > 0)
                {
                    string End_Name = new string(header);
                    int Z = Int32.Parse(End_Name);

                    //------------------------------------
                    begin = 16;
                    header = new char[5];
                    n = 0;
                    for (int j = begin; j < (begin + 3) && j < chars.Length; j++)
                    {
                        if (chars[j] >= '0' && chars[j] <= '9')
                        {
                            header[n] = chars[j];
                            n++;
                        }
                    }
                    string End_Name_A = new string(header);
                    int A = Int32.Parse(End_Name_A);
                    //-----------------------------------------

                    begin = begin + 4;
                    if (A > 0)
                    {
                        header = new char[2];
                        n = 0;
                        for (int j = begin + 5; j < (begin + 2) && j < chars.Length; j++)
                        {
                            if ((chars[j] >= 'a' && chars[j] <= 'z') || (chars[j] >= 'A' && chars[j] <= 'Z'))
                            {
                                header[n] = chars[j];
                                n++;
                            }
                        }
                        string S_1 = new string(header);
                        //-----------------------------------------
                        begin = begin + 2;
                        bool isomer = false;
                        header = new char[2];
                        n = 0;
                        // Column 22 holds an optional letter; any letter there makes the line an
                        // isomer, and that letter is compared with AME_Data[j].isomers.
                        for (int j = begin; j < (begin + 1) && j < chars.Length; j++)
                        {
                            if ((chars[j] >= 'a' && chars[j] <= 'z') || (chars[j] >= 'A' && chars[j] <= 'Z'))
                            {
                                header[n] = chars[j];
                                n++;
                            }
                        }
                        string S_Level = new string(header);
                        if (n > 0)
                        {
                            isomer = true;
                        }
                        begin = begin + 1;
                        // This is a linear search over all Data_Number records, so the cost grows
                        // with lines times records. The first unread record with matching A and Z
                        // takes the values, pairing ground state with ground state or isomer with
                        // isomer of the same letter, and the search then stops.
                        for (int j = 0; j < Data_Number; j++)
                        {
                            // BindingEnergy_Read marks a record as filled, so a later line with
                            // the same key goes to the next matching unread record, if there is
                            // one.
                            if (AME_Data[j].BindingEnergy_Read == false)
                            {
                                if (A == AME_Data[j].A && Z == AME_Data[j].Z)
                                {
                                    if (isomer == AME_Data[j].is_isomers && isomer == false)
                                    {
                                        // The value keeps only digits, signs, points and '#' from
                                        // columns 52-62. The uncertainty from columns 63-72 is
                                        // appended to the same buffer between '(' and ')', so
                                        // BindingEnergyA_Error holds the value followed by its
                                        // error, e.g. "7570.49(0.05)".
                                        begin = 52;
                                        header = new char[30];
                                        n = 0;
                                        for (int k = begin; k < (begin + 11) && k < chars.Length; k++)
                                        {
                                            if ((chars[k] <= '9' && chars[k] >= '0') || 
                                                (chars[k] == '+' || chars[k] == '-' || chars[k] == '.' || chars[k] == '#'))
                                            {
                                                header[n] = chars[k];
                                                n++;
                                            }
                                        }

                                        AME_Data[j].BindingEnergy_A = new string(header);

                                        begin = 63;
                                        header[n] = '(';
                                        n++;
                                        for (int k = begin; k < (begin + 10) && k < chars.Length; k++)
                                        {
                                            if ((chars[k] <= '9' && chars[k] >= '0') ||
                                                (chars[k] == '+' || chars[k] == '-' || chars[k] == '.' || chars[k] == '#'))
                                            {
                                                header[n] = chars[k];
                                                n++;
                                            }
                                        }
                                        header[n] = ')';

                                        AME_Data[j].BindingEnergyA_Error = new string(header);
                                        AME_Data[j].BindingEnergy_Read = true;
                                        break;
                                    }

                                    if (isomer == AME_Data[j].is_isomers && isomer == true)
                                    {
                                        // A String.Compare result of 0 means the letters are
                                        // equal, such as "m" in the line and "m" set from level
                                        // digit 1.
                                        if (String.Compare(S_Level, AME_Data[j].isomers) == 0)
                                        {
                                            begin = 52;
                                            header = new char[30];
                                            n = 0;
                                            for (int k = begin; k < (begin + 11) && k < chars.Length; k++)
                                            {
                                                if ((chars[k] <= '9' && chars[k] >= '0') ||
                                                    (chars[k] == '+' || chars[k] == '-' || chars[k] == '.' || chars[k] == '#'))
                                                {
                                                    header[n] = chars[k];
                                                    n++;
                                                }
                                            }

                                            AME_Data[j].BindingEnergy_A = new string(header);

                                            begin = 63;
                                            header[n] = '(';
                                            n++;
                                            for (int k = begin; k < (begin + 10) && k < chars.Length; k++)
                                            {
                                                if ((chars[k] <= '9' && chars[k] >= '0') ||
                                                    (chars[k] == '+' || chars[k] == '-' || chars[k] == '.' || chars[k] == '#'))
                                                {
                                                    header[n] = chars[k];
                                                    n++;
                                                }
                                            }
                                            header[n] = ')';

                                            AME_Data[j].BindingEnergyA_Error = new string(header);
                                            AME_Data[j].BindingEnergy_Read = true;
                                            break;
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

    /// <summary>
    /// Reads A, Z, a level digit and a two-digit MassDegree from each line, and stores MassDegree
    /// on the first AME_Data record with the same A, Z and isomer state. There is no read flag, so
    /// when several lines share a key, the one processed last wins.
    /// </summary>
    void Read_MassDNA(int i_Start,int i_End)
    {
        for (int i = i_Start; i < i_End; i++)
        {
            char[] chars = objInfoArray[i].ToCharArray();
            char[] header = new char[5];
            int chars_Length = 0;

            if (chars_Length < chars.Length)
            {
                // A is read from the digits in columns 2-4; a line without them keeps A at 0 and
                // is skipped.
                int begin = 2;
                header = new char[5];
                int n = 0;
                for (int j = begin; j < (begin + 3) && j < chars.Length; j++)
                {
                    if (chars[j] >= '0' && chars[j] <= '9')
                    {
                        header[n] = chars[j];
                        n++;
                    }
                }
                int A = 0;
                if (n > 0)
                {
                    string End_Name = new string(header);
                    A = Int32.Parse(End_Name);
                }

                if (A > 0)
                {
                    begin = 5;
                    header = new char[3];
                    n = 0;
                    for (int j = begin; j < (begin + 3) && j < chars.Length; j++)
                    {
                        if (chars[j] >= '0' && chars[j] <= '9')
                        {
                            header[n] = chars[j];
                            n++;
                        }
                    }
                    string End_Name_Z = new string(header);
                    int Z = Int32.Parse(End_Name_Z);

                    begin = 8;
                    header = new char[1];
                    n = 0;
                    // Column 8 is the level digit. If it is not a digit, header[0] stays '\0' and
                    // the line counts as a ground state.
                    for (int j = begin; j < (begin + 1) && j < chars.Length; j++)
                    {
                        if (chars[j] >= '0' && chars[j] <= '9')
                        {
                            header[n] = chars[j];
                            n++;
                        }
                    }
                    //-----------------------------------------
                    string S_1 = " ";
                    bool isomer = false;
                    // The digit-to-letter table matches Read_AMEFile's. A 7 or 0 leaves isomer
                    // false, so such a line is matched against the ground-state record.
                    if (header[0] == '1')
                    {
                        isomer = true;
                        S_1 = "m";
                    }
                    if (header[0] == '2')
                    {
                        isomer = true;
                        S_1 = "n";//n
                    }
                    if (header[0] == '3')
                    {
                        isomer = true;
                        S_1 = "p";
                    }
                    if (header[0] == '4')
                    {
                        isomer = true;
                        S_1 = "q";
                    }
                    if (header[0] == '5')
                    {
                        isomer = true;
                        S_1 = "r";
                    }
                    if (header[0] == '6' || header[0] == '8')
                    {
                        isomer = true;
                        S_1 = header[0] == '6' ? "x" : "i";
                    }
                    if (header[0] == '9')
                    {
                        isomer = true;
                        S_1 = "j";
                    }
                    //-----------------------------------------

                    begin = 15;
                    header = new char[2];
                    n = 0;
                    // MassDegree takes the digits in columns 15-16, collected without gaps, so "
                    // 7" gives 7.
                    for (int j = begin; j < (begin + 2) && j < chars.Length; j++)
                    {
                        if (chars[j] >= '0' && chars[j] <= '9')
                        {
                            header[n] = chars[j];
                            n++;
                        }
                    }

                    string End_MassDegree = new string(header);
                    int MassDegree = Int32.Parse(End_MassDegree);

                    for (int j = 0; j < Data_Number; j++)
                    {
                        // Ground states match on A, Z and the isomer flag alone. Isomers must also
                        // share the letter, and the search stops at the first match.
                        if (A == AME_Data[j].A && Z == AME_Data[j].Z && isomer == AME_Data[j].is_isomers)
                        {
                            if (isomer == false)
                            {
                                AME_Data[j].MassDegree = MassDegree;
                                break;
                            }
                            if (isomer == true && String.Compare(AME_Data[j].isomers, S_1) == 0)
                            {
                                AME_Data[j].MassDegree = MassDegree;
                                break;
                            }
                        }
                    }
                }
            }
        }
    }
}
