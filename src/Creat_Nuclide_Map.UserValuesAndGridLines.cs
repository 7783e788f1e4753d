/*
 * Reads user-entered mass excesses from a text file in the app's persistent data folder, then
 * stores mass differences derived from them in the static AME_Data table: one- and two-step
 * differences in the Sn, S2n, Sp and S2p fields, and a three-point difference in Delta3n.
 * Get_UserInputValue first clears the user flag and error fields of the first Data_Number entries.
 * It then marks each nuclide named in the file and parses its value. A second pass lets each
 * marked nuclide with a positive error fill in its own results and those of up to eight
 * neighbours. A neighbour's mass comes from its text fields unless it has a user value too.
 * Draw_ZN_ScaleLine reads positions and Show_Name components of the existing children of
 * NuclideMap_father, so the nuclide objects must already be there, and it adds inactive grid lines
 * beside them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.IO;
using System.Text;

public partial class Creat_Nuclide_Map : MonoBehaviour {
    public static int MaxTheroyModeNumber = 15;

    public static Lab_Labor[] Lab_to_Laboratory = new Lab_Labor[400];
    public static int Laboratory_Number = 0;

    private static int AME_Data_Max = 10000;
    /// <summary>
    /// Fixed capacity of the table; every loop in this file stops at Data_Number, so entries past
    /// that count are never read.
    /// </summary>
    public static Data_Save[] AME_Data = new Data_Save[AME_Data_Max];

    /// <summary>
    /// Count of filled entries at the front of AME_Data; both passes of Get_UserInputValue scan
    /// only indices 0 to Data_Number − 1.
    /// </summary>
    public static int Data_Number = 0;

    private int n_AMELocation = -1;
    private int p_AMELocation = -1;

    public float scaleSpeed = 1.0f;
    private double u_keV = 931494.013;
    /// <summary>
    /// Per-proton and per-neutron terms in the Sp/S2p and Sn/S2n sums; they start at -1.0, and
    /// whatever they hold when Get_UserInputValue runs feeds straight into those results.
    /// </summary>
    public static double ME_p = -1.0;
    public static double ME_n = -1.0;

    /// <summary>
    /// Always returns true, whether the file is missing, empty, unreadable or parsed; all results
    /// are written into AME_Data entries rather than returned.
    /// </summary>
    public static bool Get_UserInputValue() {
        // Clears the flag and the four separation errors on every filled entry, so a nuclide
        // dropped from the file loses its flag on the next call; ME_User, MEError_User and the
        // stored Sn/Sp values are not reset and keep what an earlier call wrote.
        for (int k = 0; k < Data_Number; k++) {
            AME_Data[k].HasUser_Value = false;
            AME_Data[k].SnError_User = -1.0f;
            AME_Data[k].SpError_User = -1.0f;
            AME_Data[k].S2nError_User = -1.0f;
            AME_Data[k].S2pError_User = -1.0f;
        }
        // A missing file is created empty and then read; any exception while creating or reading
        // is treated as an empty file.
        string path1 = Path.Combine(Application.persistentDataPath, "UserInput_NP.txt");
        string[] input_real_input;
        try {
            if (!(File.Exists(path1))) {
                File.WriteAllText(path1, String.Empty, Encoding.UTF8);
            }
            input_real_input = File.ReadAllLines(path1);
        } catch (Exception) {
            input_real_input = new string[0];
        }
        // An empty file ends the call here, with every flag already cleared.
        if (input_real_input.Length < 1) return true;
        // Up to 500 accepted lines are held in these parallel arrays, indexed by input_length;
        // accepted lines after the 500th are dropped.
        int[] user_A = new int[500];
        int[] user_Z = new int[500];
        string[] user_gs_ter = new string[500];
        string[] user_input_text = new string[500];
        string[] file_Type = new string[500];
        int input_length = 0;
        for (int k = 0; k < input_real_input.Length; k++) {
            // Blank lines and lines whose first non-space character is '#' are skipped.
            if (String.IsNullOrWhiteSpace(input_real_input[k])) continue;
            if (input_real_input[k].Trim().StartsWith("#")) continue;
            // Columns are split on exactly three spaces, so a run of six spaces yields an empty
            // piece between them; fewer than five pieces means the line is ignored. Example: "20
            // 10   gs   -1234.5(6)   x" gives A 20, Z 10, tag gs and value text -1234.5(6).
            string[] input_cols = input_real_input[k].Split(new string[] { "   " }, StringSplitOptions.None);
            if (input_cols.Length < 5) continue;
            // A failed parse leaves 0, which the positive A and Z test below rejects.
            int.TryParse(input_cols[0], out int user_A_input);
            int.TryParse(input_cols[1], out int user_Z_input);
            // A line needs positive A and Z and a non-empty tag; the value and type columns are
            // kept as given, even when empty.
            if (user_A_input > 0 && user_Z_input > 0 && input_cols[2].Length > 0 && input_length < 500) {
                user_A[input_length] = user_A_input;
                user_Z[input_length] = user_Z_input;
                user_gs_ter[input_length] = input_cols[2];
                user_input_text[input_length] = input_cols[3];
                file_Type[input_length] = input_cols[4];
                input_length++;
            }
        }
        // Same early exit when no line passed the column checks.
        if (input_length <= 0) return true;
        for (int k = 0; k < input_length; k++) {
            for (int i = 0; i < Data_Number; i++) {
                // Only the first non-isomer entry with matching A and Z is taken, because of the
                // break below; a line with no match has no effect.
                if (AME_Data[i].A == user_A[k] &&
                    !AME_Data[i].is_isomers && 
                    AME_Data[i].Z == user_Z[k]) {
                    // Any tag marks the nuclide as user-valued, but only the tag gs sets ME_User
                    // and MEError_User; for other tags those fields keep their earlier values and
                    // the second pass still uses them if MEError_User is positive.
                    AME_Data[i].HasUser_Value = true;
                    if (user_gs_ter[k] == "gs") {
                        char[] User_Mass = user_input_text[k].ToCharArray();
                        bool decimal_point = false; double input_real = 0.0; int input_decimals = 0;
                        double input_value = 1;
                        // Reads the value up to the first '#' or '('. Digits before the point
                        // build an integer, each digit after it adds at the next lower power of
                        // ten, and input_decimals ends one above the count of fraction digits.
                        for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                            if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                            if (User_Mass[j] == '.') { input_decimals = 1; decimal_point = true; }
                            // A '-' anywhere before the stop character makes the whole value
                            // negative; the sign is applied when ME_User is stored.
                            if (User_Mass[j] == '-') { input_value = -1; }
                            if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                if (!decimal_point) input_real = char.GetNumericValue(User_Mass[j]) + input_real * 10.0;
                                if (decimal_point) { input_real = input_real + (double)char.GetNumericValue(User_Mass[j]) / Mathf.Pow(10, input_decimals); input_decimals++; }
                            }
                        }
                        double input_error = 0.0; bool error_point = false;
                        // Collects the digits between '(' and ')' as one integer; a '#' before the
                        // '(' ends the scan with the error still 0, and the second pass then skips
                        // that entry because it needs a positive error.
                        for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                            if (User_Mass[j] == '(') error_point = true;
                            if (User_Mass[j] == ')' || User_Mass[j] == '#') break;
                            if ((User_Mass[j] >= '0' && User_Mass[j] <= '9') && error_point) input_error = char.GetNumericValue(User_Mass[j]) + input_error * 10.0;
                        }
                        // Example: "-1234.56(12)" gives ME_User −1234.56 and, with input_decimals
                        // at 3, MEError_User 12 / 10^2 = 0.12, in units of the last digit. With no
                        // point, "150(3)" gives 150 with error 3.
                        input_error = input_error / Mathf.Pow(10, decimal_point ? input_decimals - 1 : 0);
                        // Stored as float, so the value keeps roughly seven significant digits.
                        AME_Data[i].ME_User = (float)(input_real * input_value);
                        AME_Data[i].MEError_User = (float)input_error;
                    }
                    break;
                }
            }
        }


        // Second pass: each entry with a user value and an error above zero computes its own
        // results from lower neighbours and writes the matching results of its higher neighbours
        // into their entries. This lets nuclides without a user value of their own receive
        // results.
        for (int k = 0; k < Data_Number; k++) {
            if (AME_Data[k].HasUser_Value && AME_Data[k].MEError_User > 0) {
                bool readin_previous_n, readin_previous_np, readin_previous_pn, readin_previous_p;
                bool readin_next_n, readin_next_np, readin_next_pn, readin_next_p;
                readin_previous_n = false; readin_previous_np = false; readin_previous_pn = false; 
                readin_previous_p = false; readin_next_n = false; readin_next_np = false; 
                readin_next_pn = false; readin_next_p = false;
                int previous_n_location = -1; int next_n_location = -1; int next_np_location = -1;
                int next_p_location = -1; int next_pn_location = -1;
                double previous_n_ME = 0; double previous_p_ME = 0; double previous_np_ME = 0; double previous_pn_ME = 0;
                double next_n_ME = 0; double next_p_ME = 0; double next_np_ME = 0; double next_pn_ME = 0;
                double previous_n_MEError = 0; double previous_p_MEError = 0; double previous_np_MEError = 0; double previous_pn_MEError = 0;
                double next_n_MEError = 0; double next_p_MEError = 0; double next_np_MEError = 0; double next_pn_MEError = 0;
                int divide;
                char[] User_Mass;
                // A − Z, used only for the sign of the three-point results; A 21 and Z 10 give 11,
                // so the factor (−1)^11 is −1.
                int center_A = AME_Data[k].A - AME_Data[k].Z;
                // One scan fills eight neighbour slots by (Z, A) offset: same Z at A−1, A−2, A+1
                // and A+2; Z−1/A−1 and Z−2/A−2; Z+1/A+1 and Z+2/A+2. Isomer entries are never
                // taken as neighbours.
                for (int i = 0; i < Data_Number; i++) {
                    if (!AME_Data[i].is_isomers) {
                        if (AME_Data[i].Z == AME_Data[k].Z && AME_Data[i].A == AME_Data[k].A - 1) {
                            previous_n_location = i; readin_previous_n = true;
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            // divide ends one past the number of digits after the point in
                            // Mass_dMass, the same rule as input_decimals above, and dMass is
                            // divided by 10 to the number of those digits. With no point it stays 0.
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            // A failed parse of Mass or dMass leaves 0 in the slot.
                            double.TryParse(AME_Data[i].Mass, out previous_n_ME);
                            double.TryParse(AME_Data[i].dMass, out previous_n_MEError);
                            // Example: Mass_dMass "12.345(6)" leaves divide at 4, so a dMass of 6
                            // becomes 6 / 10^3 = 0.006; with no point, dMass is used unscaled.
                            previous_n_MEError = previous_n_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            // A neighbour with its own user value supplies ME_User and
                            // MEError_User instead of its text fields, so user-entered nuclides
                            // next to each other use each other's entered values.
                            if (AME_Data[i].HasUser_Value) {
                                previous_n_ME = AME_Data[i].ME_User;
                                previous_n_MEError = AME_Data[i].MEError_User;
                            }
                        }
                        // Same Z at A − 2; this slot feeds S2n of entry k and the three-point
                        // difference centred on A − 1.
                        if (AME_Data[i].Z == AME_Data[k].Z && AME_Data[i].A == AME_Data[k].A - 2) {
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out previous_np_ME);
                            double.TryParse(AME_Data[i].dMass, out previous_np_MEError);
                            previous_np_MEError = previous_np_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                previous_np_ME = AME_Data[i].ME_User;
                                previous_np_MEError = AME_Data[i].MEError_User;
                            }
                            readin_previous_np = true;
                        }
                        // Z − 1 at A − 1; feeds Sp of entry k, but only together with the Z − 2
                        // slot.
                        if (AME_Data[i].Z == AME_Data[k].Z - 1 && AME_Data[i].A == AME_Data[k].A - 1) {
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out previous_p_ME);
                            double.TryParse(AME_Data[i].dMass, out previous_p_MEError);
                            previous_p_MEError = previous_p_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                previous_p_ME = AME_Data[i].ME_User;
                                previous_p_MEError = AME_Data[i].MEError_User;
                            }
                            readin_previous_p = true;
                        }
                        // Z − 2 at A − 2; feeds S2p of entry k.
                        if (AME_Data[i].Z == AME_Data[k].Z - 2 && AME_Data[i].A == AME_Data[k].A - 2) {
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out previous_pn_ME);
                            double.TryParse(AME_Data[i].dMass, out previous_pn_MEError);
                            previous_pn_MEError = previous_pn_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                previous_pn_ME = AME_Data[i].ME_User;
                                previous_pn_MEError = AME_Data[i].MEError_User;
                            }
                            readin_previous_pn = true;
                        }
                        // The four higher neighbours also record their index, because their
                        // results are written into their own entries rather than into entry k.
                        if (AME_Data[i].Z == AME_Data[k].Z && AME_Data[i].A == AME_Data[k].A + 1) {
                            next_n_location = i; readin_next_n = true;
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out next_n_ME);
                            double.TryParse(AME_Data[i].dMass, out next_n_MEError);
                            next_n_MEError = next_n_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                next_n_ME = AME_Data[i].ME_User;
                                next_n_MEError = AME_Data[i].MEError_User;
                            }
                            readin_next_n = true;
                        }
                        // Same Z at A + 2; receives S2n and is the outer mass for the three-point
                        // difference stored at A + 1.
                        if (AME_Data[i].Z == AME_Data[k].Z && AME_Data[i].A == AME_Data[k].A + 2) {
                            next_np_location = i; readin_next_np = true;
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out next_np_ME);
                            double.TryParse(AME_Data[i].dMass, out next_np_MEError);
                            next_np_MEError = next_np_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                next_np_ME = AME_Data[i].ME_User;
                                next_np_MEError = AME_Data[i].MEError_User;
                            }
                            readin_next_np = true;
                        }
                        // Z + 1 at A + 1; receives Sp.
                        if (AME_Data[i].Z == AME_Data[k].Z + 1 && AME_Data[i].A == AME_Data[k].A + 1) {
                            next_p_location = i; readin_next_p = true;
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out next_p_ME);
                            double.TryParse(AME_Data[i].dMass, out next_p_MEError);
                            next_p_MEError = next_p_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                next_p_ME = AME_Data[i].ME_User;
                                next_p_MEError = AME_Data[i].MEError_User;
                            }
                            readin_next_p = true;
                        }
                        // Z + 2 at A + 2; receives S2p.
                        if (AME_Data[i].Z == AME_Data[k].Z + 2 && AME_Data[i].A == AME_Data[k].A + 2) {
                            next_pn_location = i; readin_next_pn = true;
                            User_Mass = AME_Data[i].Mass_dMass.ToCharArray();
                            bool decimal_point = false; divide = 0;
                            for (int j = 0; j < User_Mass.Length && User_Mass.Length != 0; j++) {
                                if (User_Mass[j] == '#' || User_Mass[j] == '(') break;
                                if (User_Mass[j] == '.') { divide = 1; decimal_point = true; }
                                if (User_Mass[j] >= '0' && User_Mass[j] <= '9') {
                                    if (decimal_point) divide++;
                                }
                            }
                            double.TryParse(AME_Data[i].Mass, out next_pn_ME);
                            double.TryParse(AME_Data[i].dMass, out next_pn_MEError);
                            next_pn_MEError = next_pn_MEError / Mathf.Pow(10, decimal_point ? divide - 1 : 0);
                            if (AME_Data[i].HasUser_Value) {
                                next_pn_ME = AME_Data[i].ME_User;
                                next_pn_MEError = AME_Data[i].MEError_User;
                            }
                            readin_next_pn = true;
                        }

                        // Stops once all eight slots are found; before that, a later entry with
                        // the same offset would overwrite an earlier one in its slot.
                        if (readin_previous_n && readin_previous_np && readin_previous_p && readin_previous_pn
                            && readin_next_n && readin_next_np && readin_next_p && readin_next_pn) break;
                    }
                }
                // Sp and S2p of entry k are written only when both lower-Z neighbours exist; one
                // alone gives neither. The A − Z terms cancel, so Sp reduces to ME(Z−1, A−1) +
                // ME_p − ME_User and S2p to ME(Z−2, A−2) + 2·ME_p − ME_User.
                if (readin_previous_p && readin_previous_pn) {
                    double center_ProtonS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double previousP_ProtonS = previous_p_ME - (AME_Data[k].Z - 1) * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double previousPN_ProtonS = previous_pn_ME - (AME_Data[k].Z - 2) * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double Sp = previousP_ProtonS - center_ProtonS;
                    double S2p = previousPN_ProtonS - center_ProtonS;
                    // Errors combine in quadrature: a user error of 3 and a neighbour error of 4
                    // give sqrt(9 + 16) = 5.
                    double Sp_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + previous_p_MEError * previous_p_MEError;
                    double S2p_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + previous_pn_MEError * previous_pn_MEError;
                    Sp_Error = Unity.Mathematics.math.sqrt(Sp_Error);S2p_Error = Unity.Mathematics.math.sqrt(S2p_Error);
                    AME_Data[k].Sp_User = (float)Sp;
                    AME_Data[k].S2p_User = (float)S2p;
                    AME_Data[k].SpError_User = (float)Sp_Error;
                    AME_Data[k].S2pError_User = (float)S2p_Error;
                }
                // Sn of entry k: the Z terms cancel, leaving ME(Z, A−1) + ME_n − ME_User.
                if (readin_previous_n) {
                    double center_NeutronS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double previous_NeutronS = previous_n_ME - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z - 1) * ME_n - center_NeutronS;
                    double Sn_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + previous_n_MEError * previous_n_MEError;
                    Sn_Error = Unity.Mathematics.math.sqrt(Sn_Error);
                    AME_Data[k].Sn_User = (float)previous_NeutronS;
                    AME_Data[k].SnError_User = (float)Sn_Error;
                }
                // S2n of entry k: ME(Z, A−2) + 2·ME_n − ME_User.
                if (readin_previous_np) {
                    double center_NeutronS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double previous_NP_NeutronS = previous_np_ME - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z - 2) * ME_n - center_NeutronS;
                    double S2n_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + previous_np_MEError * previous_np_MEError;
                    S2n_Error = Unity.Mathematics.math.sqrt(S2n_Error);
                    AME_Data[k].S2n_User = (float)previous_NP_NeutronS;
                    AME_Data[k].S2nError_User = (float)S2n_Error;
                }
                // Sn of the A + 1 neighbour, written into that entry: the centre term minus the
                // neighbour term reduces to ME_User + ME_n − ME(Z, A+1). If that neighbour also
                // has a user value, its own pass forms the same mass difference from the other
                // side.
                if (readin_next_n) {
                    double center_NeutronS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double next_NeutronS = next_n_ME - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z + 1) * ME_n;
                    double next_NeutronS_real = center_NeutronS - next_NeutronS;
                    double Sn_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + next_n_MEError * next_n_MEError;
                    Sn_Error = Unity.Mathematics.math.sqrt(Sn_Error);
                    AME_Data[next_n_location].Sn_User = (float)next_NeutronS_real;
                    AME_Data[next_n_location].SnError_User = (float)Sn_Error;
                }
                // S2n of the A + 2 neighbour: ME_User + 2·ME_n − ME(Z, A+2), stored in that entry.
                if (readin_next_np) {
                    double center_NeutronS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double next_NP_NeutronS = next_np_ME - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z + 2) * ME_n;
                    double NP_NeutronS = center_NeutronS - next_NP_NeutronS;
                    double S2n_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + next_np_MEError * next_np_MEError;
                    S2n_Error = Unity.Mathematics.math.sqrt(S2n_Error);
                    AME_Data[next_np_location].S2n_User = (float)NP_NeutronS;
                    AME_Data[next_np_location].S2nError_User = (float)S2n_Error;
                }
                // Sp of the Z + 1, A + 1 neighbour: ME_User + ME_p − ME(Z+1, A+1), stored in that
                // entry.
                if (readin_next_p) {
                    double center_ProtonS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double next_ProtonS = next_p_ME - (AME_Data[k].Z + 1) * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double Next_ProtonS = center_ProtonS - next_ProtonS;
                    double Sp_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + next_p_MEError * next_p_MEError;
                    Sp_Error = Unity.Mathematics.math.sqrt(Sp_Error);
                    AME_Data[next_p_location].Sp_User = (float)Next_ProtonS;
                    AME_Data[next_p_location].SpError_User = (float)Sp_Error;
                }
                // S2p of the Z + 2, A + 2 neighbour: ME_User + 2·ME_p − ME(Z+2, A+2), stored in
                // that entry.
                if (readin_next_pn) {
                    double center_ProtonS = AME_Data[k].ME_User - AME_Data[k].Z * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double next_PN_ProtonS = next_pn_ME - (AME_Data[k].Z + 2) * ME_p - (AME_Data[k].A - AME_Data[k].Z) * ME_n;
                    double NP_ProtonS = center_ProtonS - next_PN_ProtonS;
                    double S2p_Error = AME_Data[k].MEError_User * AME_Data[k].MEError_User + next_pn_MEError * next_pn_MEError;
                    S2p_Error = Unity.Mathematics.math.sqrt(S2p_Error);
                    AME_Data[next_pn_location].S2p_User = (float)NP_ProtonS;
                    AME_Data[next_pn_location].S2pError_User = (float)S2p_Error;
                }
                // Three-point difference centred on entry k: (−1)^(A−Z) · ½ · (ME(A+1) − 2·ME(A) +
                // ME(A−1)), in which ME_p and ME_n do not appear. Example: masses 10, 4 and 0 with
                // A − Z = 12 give 0.5 · (10 − 8 + 0) = 1. Its error is the square root of the sum
                // of the three squared errors.
                if (readin_previous_n && readin_next_n) {
                    float delta_3n = (float)(Mathf.Pow(-1, center_A) * 0.5 * (next_n_ME - 2 * (double)AME_Data[k].ME_User + previous_n_ME));
                    float delta_3n_error = Mathf.Sqrt((float)(next_n_MEError * next_n_MEError + AME_Data[k].MEError_User * AME_Data[k].MEError_User + previous_n_MEError * previous_n_MEError));
                    AME_Data[k].Delta3n_User = delta_3n;
                    AME_Data[k].Delta3nError_User = delta_3n_error;
                }
                // Same difference centred on the A + 1 neighbour, with sign from (A − Z) + 1 and
                // stored in that entry; it needs both higher same-Z neighbours.
                if (readin_next_n && readin_next_np) {
                    float delta_3n = (float)(Mathf.Pow(-1, center_A + 1) * 0.5 * (next_np_ME - 2 * (double)next_n_ME + AME_Data[k].ME_User));
                    float delta_3n_error = Mathf.Sqrt((float)(next_n_MEError * next_n_MEError + AME_Data[k].MEError_User * AME_Data[k].MEError_User + next_np_MEError * next_np_MEError));
                    AME_Data[next_n_location].Delta3n_User = delta_3n;
                    AME_Data[next_n_location].Delta3nError_User = delta_3n_error;
                }
                // Centred on the A − 1 neighbour, with sign from (A − Z) − 1 and stored there; it
                // needs both lower same-Z neighbours.
                if (readin_previous_n && readin_previous_np) {
                    float delta_3n = (float)(Mathf.Pow(-1, center_A - 1) * 0.5 * (AME_Data[k].ME_User - 2d * previous_n_ME + previous_np_ME));
                    float delta_3n_error = Mathf.Sqrt((float)(previous_n_MEError * previous_n_MEError + AME_Data[k].MEError_User * AME_Data[k].MEError_User + previous_np_MEError * previous_np_MEError));
                    AME_Data[previous_n_location].Delta3n_User = delta_3n;
                    AME_Data[previous_n_location].Delta3nError_User = delta_3n_error;
                }
            }
        }
        return true;
    }

    /// <summary>
    /// Adds reference lines for both axes at steps of 10 from −100 to 250, 36 per axis, each a
    /// child of NuclideMap_father with a number label. Always returns true; when no child matches
    /// the reference nuclide, nothing is added.
    /// </summary>
    private bool Draw_ZN_ScaleLine() {
        bool N_Scale_Line = false;
        bool Z_Scale_Line = false;
        Vector3 N_Scale_Position = new Vector3(0, 0, 0);
        Vector3 Z_Scale_Position = new Vector3(0, 0, 0);
        // Looks for the child whose Show_Name gives Z 10 and A − Z 10; each child visited before
        // it must carry a Show_Name component for these reads to work.
        for (int i = 0; i < NuclideMap_father.transform.childCount; i++) {
            int A_Position = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().A;
            int Z_Position = NuclideMap_father.transform.GetChild(i).GetComponent<Show_Name>().Z;
            if (A_Position - Z_Position == 10 && Z_Position == 10) {
                // The reference point, raised by 0.1 in z, anchors both axes.
                N_Scale_Position.x = NuclideMap_father.transform.GetChild(i).position.x;
                N_Scale_Position.y = NuclideMap_father.transform.GetChild(i).position.y;
                N_Scale_Position.z = NuclideMap_father.transform.GetChild(i).position.z + 0.1f;
                N_Scale_Line = true;
                Z_Scale_Position.x = NuclideMap_father.transform.GetChild(i).position.x;
                Z_Scale_Position.y = NuclideMap_father.transform.GetChild(i).position.y;
                Z_Scale_Position.z = NuclideMap_father.transform.GetChild(i).position.z + 0.1f;
                Z_Scale_Line = true;
            }
            // Both flags are set together, so the scan ends at the first match.
            if (Z_Scale_Line && N_Scale_Line) break;
        }
        float width = 0.07f;
        if (N_Scale_Line) {
            // i takes −100, −90, … up to 250; each pass builds one vertical line and its label.
            for (int i = -100; i <= 250; i = i + 10) {
                GameObject linerenderObject = new GameObject();
                linerenderObject.transform.SetParent(NuclideMap_father.transform);
                linerenderObject.name = "N line " + i.ToString();
                LineRenderer lineRenderer = linerenderObject.AddComponent<LineRenderer>();
                // With useWorldSpace off, the points set below are taken in the line object's own
                // space.
                lineRenderer.useWorldSpace = false;
                lineRenderer.startWidth = width; lineRenderer.endWidth = width;
                lineRenderer.alignment = LineAlignment.TransformZ;
                lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                lineRenderer.receiveShadows = false;
                lineRenderer.allowOcclusionWhenDynamic = false;
                lineRenderer.material = ZN_Line;
                Vector3 Position;
                Position.x = N_Scale_Position.x + i - 10;  Position.y = N_Scale_Position.y - 300f; Position.z = N_Scale_Position.z;
                lineRenderer.SetPosition(0, Position);
                Position.y = N_Scale_Position.y + 300f;
                lineRenderer.SetPosition(1, Position);
                Vector3 instantiatePosition;
                // The number label sits 115 units above the reference point, at the line's x.
                instantiatePosition.x = Position.x; instantiatePosition.y = N_Scale_Position.y + 115f; instantiatePosition.z = N_Scale_Position.z;
                New_Obj = Instantiate(Name, instantiatePosition, Quaternion.identity);
                New_Obj.GetComponent<TextMesh>().text = i.ToString();
                New_Obj.GetComponent<TextMesh>().fontSize = 300;
                New_Obj.GetComponent<TextMesh>().color = new Color(0.8f, 0.8f, 0.8f);
                New_Obj.transform.parent = linerenderObject.transform;
                if (linerenderObject.name == "N line 80") {
                    Vector3 instantiatePosition1;
                    instantiatePosition1.x = instantiatePosition.x; instantiatePosition1.y = N_Scale_Position.y + 115f + 10f; instantiatePosition1.z = N_Scale_Position.z;
                    New_Obj = Instantiate(Name, instantiatePosition1, Quaternion.identity);
                    New_Obj.GetComponent<TextMesh>().text = "N e u t r o n";
                    New_Obj.GetComponent<TextMesh>().fontSize = 800;
                    New_Obj.GetComponent<TextMesh>().color = new Color(0.8f, 0.8f, 0.8f);
                    New_Obj.transform.localScale = new Vector3(3f, 3f, 1f);
                    New_Obj.transform.parent = linerenderObject.transform;
                }
                // Lines and labels are left inactive; nothing in this method shows them.
                lineRenderer.gameObject.SetActive(false);
            }
        }
        if (Z_Scale_Line) {
            for (int i = -100; i <= 250; i = i + 10) {
                GameObject linerenderObject = new GameObject();
                linerenderObject.transform.SetParent(NuclideMap_father.transform);
                linerenderObject.name = "Z line " + i.ToString();
                LineRenderer lineRenderer = linerenderObject.AddComponent<LineRenderer>();
                lineRenderer.useWorldSpace = false;
                lineRenderer.startWidth = width; lineRenderer.endWidth = width;
                lineRenderer.alignment = LineAlignment.TransformZ;
                lineRenderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
                lineRenderer.receiveShadows = false;
                lineRenderer.allowOcclusionWhenDynamic = false;
                lineRenderer.material = ZN_Line;
                Vector3 Position;
                // Horizontal counterpart: y is the reference y plus (i − 10), and the line runs
                // 300 units to each side of the reference x.
                Position.x = Z_Scale_Position.x - 300f; Position.y = Z_Scale_Position.y + i - 10; Position.z = Z_Scale_Position.z;
                lineRenderer.SetPosition(0, Position);
                Position.x = Z_Scale_Position.x + 300f;
                lineRenderer.SetPosition(1, Position);
                Vector3 instantiatePosition;
                // Z labels sit 20 units left of the reference point; their z comes from
                // N_Scale_Position, which always holds the same point as Z_Scale_Position.
                instantiatePosition.x = Z_Scale_Position.x - 20f; instantiatePosition.y = Position.y; instantiatePosition.z = N_Scale_Position.z;
                New_Obj = Instantiate(Name, instantiatePosition, Quaternion.identity);
                New_Obj.GetComponent<TextMesh>().text = i.ToString();
                New_Obj.GetComponent<TextMesh>().fontSize = 300;
                New_Obj.GetComponent<TextMesh>().color = new Color(0.8f, 0.8f, 0.8f);
                New_Obj.transform.parent = linerenderObject.transform;
                if (linerenderObject.name == "Z line 60") {
                    Vector3 instantiatePosition1;
                    instantiatePosition1.x = Z_Scale_Position.x - 32f; instantiatePosition1.y = Position.y; instantiatePosition1.z = N_Scale_Position.z;
                    New_Obj = Instantiate(Name, instantiatePosition1, Quaternion.identity);
                    New_Obj.GetComponent<TextMesh>().text = "P\nr\no\nt\no\nn";
                    New_Obj.GetComponent<TextMesh>().fontSize = 800;
                    New_Obj.GetComponent<TextMesh>().color = new Color(0.8f, 0.8f, 0.8f);
                    New_Obj.transform.localScale = new Vector3(3f, 3f, 1f);
                    New_Obj.transform.parent = linerenderObject.transform;
                }
                lineRenderer.gameObject.SetActive(false);
            }
        }
        return true;
    }

    /// <summary>
    /// Static, so one list is shared by every instance of the class.
    /// </summary>
    private static List<GameObject> labelObjects = new List<GameObject>();
}
