/*
 * Reads theory mass tables into per-nuclide slots, counts isomers, and turns the AME_Data entries
 * into a coloured nuclide chart with text labels. BuildNuclideMapWithGraphic walks the static
 * AME_Data array and asks DetermineColor for each ground-state entry's colour under
 * User.Show_Mode. DetermineColor first applies the user's odd/even filters, then hands off to one
 * colouring method per display mode. The finished point list goes to Graphic_NuclideMap_Draw, and
 * the old TextMeshPro labels held in labelObjects are replaced. The isomer display mode reads
 * isomers_number, which IsomersNumber_Scan fills, so that scan must run before that mode gives
 * real counts.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using System;
using TMPro;

public partial class Creat_Nuclide_Map : MonoBehaviour
{
    // 创建9套数据的目的是在后续暂存计算结果，例如衰变模式，单粒子分离getway，理论拟合结果等
    private bool Read_TheoryFitData(string ModeText, int i_th)
    {
        // Each line is one record holding Z, N and a mass value, each field ended by one character
        // that is not a digit, '-' or '.'. The results are written into slot i_th of the matching
        // ground-state entry.
        string[] rows = ModeText.Split('\n');
        int i, j, l, n1;
        foreach (string row in rows)
        {
            char[] charArray = row.ToCharArray();
            char[] a = new char[5];
            int charArray_readed = 0;
            // Read Z
            if (charArray_readed < charArray.Length)
            {
                // The Z field scans at most 4 characters. i counts the stored digits plus one for
                // the terminator, so i is also how far the next field starts. '-' and '.' are
                // neither stored nor end the field. Example: for "26 30 -60.6", the scan reads
                // '2', '6' and then the space, so i=3 and Z=26.
                i = 0; charArray_readed = 0; a = new char[3];
                for (j = charArray_readed; j < charArray_readed + 4 && j < charArray.Length; j++)
                {
                    if (charArray[j] == '0' || charArray[j] == '1' || charArray[j] == '2' || charArray[j] == '3' || charArray[j] == '4' || charArray[j] == '5' || charArray[j] == '6' || charArray[j] == '7' || charArray[j] == '8' || charArray[j] == '9')
                    {
                        a[i] = charArray[j];
                        i++;
                    }
                    if (charArray[j] != '0' && charArray[j] != '1' && charArray[j] != '2' && charArray[j] != '3' && charArray[j] != '4' && charArray[j] != '5' && charArray[j] != '6' && charArray[j] != '7' && charArray[j] != '8' && charArray[j] != '9' && charArray[j] != '-' && charArray[j] != '.')
                    {
                        i++;
                        break;
                    }
                }
                n1 = -1;
                // A single digit followed by a terminator gives i=2. A line that starts with a
                // terminator, or has no digits, leaves n1 at -1, and the row is skipped because n1
                // must be positive.
                if (i > 1) { n1 = int.Parse(new string(a)); }
                if (n1 > 0)
                {
                    // Read Neutron number N
                    charArray_readed += i;
                    i = 0;
                    a = new char[3];
                    for (j = charArray_readed; j < charArray_readed + 4 && j < charArray.Length; j++)
                    {
                        if (charArray[j] == '0' || charArray[j] == '1' || charArray[j] == '2' || charArray[j] == '3' || charArray[j] == '4' || charArray[j] == '5' || charArray[j] == '6' || charArray[j] == '7' || charArray[j] == '8' || charArray[j] == '9')
                        {
                            a[i] = charArray[j];
                            i++;
                        }
                        if (charArray[j] != '0' && charArray[j] != '1' && charArray[j] != '2' && charArray[j] != '3' && charArray[j] != '4' && charArray[j] != '5' && charArray[j] != '6' && charArray[j] != '7' && charArray[j] != '8' && charArray[j] != '9' && charArray[j] != '-' && charArray[j] != '.')
                        {
                            i++;
                            break;
                        }
                    }
                    // N is read the same way, starting just past the Z terminator. For the example
                    // line it starts at index 3 and reads 30.
                    l = int.Parse(new string(a));
                    // Read Mass in keV
                    charArray_readed += i; i = 0; a = new char[8];
                    for (j = charArray_readed; j < charArray_readed + 7 && j < charArray.Length; j++)
                    {
                        if (charArray[j] == '0' || charArray[j] == '1' || charArray[j] == '2' || charArray[j] == '3' || charArray[j] == '4' || charArray[j] == '5' || charArray[j] == '6' || charArray[j] == '7' || charArray[j] == '8' || charArray[j] == '9' || charArray[j] == '-' || charArray[j] == '.')
                        {
                            a[i] = charArray[j];
                            i++;
                        }
                        if (charArray[j] != '0' && charArray[j] != '1' && charArray[j] != '2' && charArray[j] != '3' && charArray[j] != '4' && charArray[j] != '5' && charArray[j] != '6' && charArray[j] != '7' && charArray[j] != '8' && charArray[j] != '9' && charArray[j] != '-' && charArray[j] != '.')
                        {
                            break;
                        }
                    }

                    // This is a linear search for the first non-isomer entry with this Z and A = Z
                    // + N. Only that entry is updated, and rows with no match change nothing.
                    for (i = 0; i < Data_Number; i++)
                    {
                        if ((AME_Data[i].is_isomers == false) && (n1 == AME_Data[i].Z) && (n1 + l == AME_Data[i].A))
                        {
                            AME_Data[i].Has_TheroyMode[i_th] = true;
                            AME_Data[i].TheroyMass[i_th] = new string(a);
                            // When the entry has experimental mass text, the difference is
                            // double_Mass minus the value times 1000, and the stored text becomes
                            // that product truncated to an integer. Otherwise the raw field text
                            // stays. Example: "-60.6" becomes "-60600", and a double_Mass of
                            // -60606 gives a delta of -6.
                            if (AME_Data[i].Mass.Length > 0)
                            {
                                AME_Data[i].TheroyDeltaMass[i_th] = AME_Data[i].double_Mass - double.Parse(AME_Data[i].TheroyMass[i_th]) * 1000;
                                int a1_int = (int)(double.Parse(AME_Data[i].TheroyMass[i_th]) * 1000);
                                AME_Data[i].TheroyMass[i_th] = a1_int.ToString();
                            }
                            break;
                        }
                    }
                }
            }
        }
        // The method returns false no matter how many rows matched, so callers learn the results
        // only through AME_Data.
        return false;
    }

    // Scan the location of isomers. Next time should use this data structure.
    public void IsomersNumber_Scan()
    {
        // For every entry, this looks through nearby entries for others with the same A and Z that
        // have Stable_isomer set. The first match fills no location, the second goes to
        // Isomer1_Location and the third to Isomer2_Location. The count stored includes that first
        // match.
        int key_Number, start_number, end_number;
        for (key_Number = 0; key_Number < Data_Number; key_Number++)
        {
            int local_i_s = 0;
            start_number = 0; end_number = Data_Number;
            // The window runs from key-10 up to but not including key+10, clipped to the array.
            // Example: with key 5 it covers 0..14, and with key 100 and Data_Number 105 it covers
            // 90..104.
            if (key_Number - 10 > 0) { start_number = key_Number - 10; }
            if (key_Number + 10 < Data_Number) { end_number = key_Number + 10; }
            for (int i = start_number; i < end_number; i++)
            {
                // There are 2 isomers at most.
                if (AME_Data[i].A == AME_Data[key_Number].A && AME_Data[i].Z == AME_Data[key_Number].Z && AME_Data[i].Stable_isomer)
                {
                    if (local_i_s == 1) { AME_Data[key_Number].Isomer1_Location = i; }
                    if (local_i_s == 2) { AME_Data[key_Number].Isomer2_Location = i; }
                    local_i_s++;
                }
                // Stopping at the first larger A is only correct because entries are ordered by
                // ascending A.
                if (AME_Data[i].A > AME_Data[key_Number].A) { break; }
            }
            AME_Data[key_Number].isomers_number = local_i_s;
        }
        // This flag marks isomers_number as filled for every entry.
        IsomerScaned = true;
    }
    public static void BuildNuclideMapWithGraphic()
    {
        // 1. 计算参数
        float cellSize = 20f;
        // Each nuclide gets one 20-unit cell, with x from neutron number n and y from Z. With the
        // minimums and offsets at zero, n=30 and Z=26 land at (600, 520).
        float cellWidth = cellSize, cellHeight = cellSize;
        float offsetX = 0f, offsetY = 0f;
        int minN = 0, minZ = 0;

        // 2. 创建核素点数据
        List<NuclideMapGraphic.NuclidePoint> points = new List<NuclideMapGraphic.NuclidePoint>();
        List<int> pointData = new List<int>();

        for (int i = 0; i < Data_Number; i++)
        {
            var data = AME_Data[i];
            // Isomer entries and entries with A of 0 or less get no point, so points do not line
            // up index for index with AME_Data; pointData keeps each point's AME_Data index.
            if (data.A <= 0 || data.is_isomers) continue;

            // 坐标计算（基于N-Z参数化）
            float x = (data.n - minN) * cellWidth + offsetX;
            float y = (data.Z - minZ) * cellHeight + offsetY;

            // 使用显示模式决定颜色
            Color pointColor = DetermineColor(data, User.Show_Mode);

            float errorBar = 0f;
            int Isomer_Levels = 0;
            if (data.is_isomers) { Isomer_Levels = data.gs_Levels; }

            points.Add(new NuclideMapGraphic.NuclidePoint
            {
                pos = new Vector2(x, y),
                color = pointColor,
                size = cellSize,
                errorBar = errorBar,
                is_Isomer = data.is_isomers,
                Isomer_Levels = Isomer_Levels
            });
            pointData.Add(i);
        }

        // 3. 传递数据给自定义图形组件
        Graphic_NuclideMap_Draw.SetNuclideData(points);

        // 4. 添加标签系统（Text组件）
        ClearNuclideLabels();
        // Old labels were destroyed just above, so rebuilding does not stack them. Each point gets
        // an element-name label and a mass-number label. Both are parented to NuclideMap_Gpu and
        // anchored at its centre, so p.pos is measured from that centre.
        for (int i = 0; i < points.Count; i++)
        {
            var p = points[i];
            var data = AME_Data[pointData[i]];

            // 创建元素符号标签
            var nameGO = new GameObject($"Name_{data.Name}_{data.A}");
            nameGO.transform.SetParent(NuclideMap_Gpu.transform, false);
            var nameText = nameGO.AddComponent<TextMeshProUGUI>();
            nameText.text = data.Name;
            // With 20-unit cells this gives 7-point text.
            nameText.fontSize = p.size * 0.35f; // 由cellSize决定
            nameText.alignment = TextAlignmentOptions.Center;
            // Label colour is black or white, depending on the brightness of the cell colour.
            nameText.color = GetContrastColor(p.color);
            var nameRect = nameGO.GetComponent<RectTransform>();
            nameRect.anchorMax = nameRect.anchorMin = new Vector2(0.5f, 0.5f);
            nameRect.anchoredPosition = p.pos;
            nameRect.sizeDelta = new Vector2(p.size * 0.9f, p.size * 0.5f);

            // 创建质量数标签
            var massGO = new GameObject($"Mass_{data.A}");
            massGO.transform.SetParent(NuclideMap_Gpu.transform, false);
            var massText = massGO.AddComponent<TextMeshProUGUI>();
            massText.text = data.A.ToString();
            massText.fontSize = p.size * 0.35f;
            massText.alignment = TextAlignmentOptions.TopLeft;
            massText.color = GetContrastColor(p.color);
            massText.enableWordWrapping = false;
            var massRect = massGO.GetComponent<RectTransform>();
            massRect.anchorMax = massRect.anchorMin = new Vector2(0.5f, 0.5f);
            // The mass number is shifted up and left by 0.35 of the cell (7 units), toward the
            // cell's top-left corner.
            float massOffset = p.size * 0.35f;
            massRect.anchoredPosition = new Vector2(p.pos.x - massOffset, p.pos.y + massOffset);
            massRect.sizeDelta = new Vector2(p.size * 0.5f, p.size * 0.3f);

            // Both labels are kept so the next ClearNuclideLabels call can destroy them.
            labelObjects.Add(nameGO);
            labelObjects.Add(massGO);
        }

    }

    #region 显示模式颜色分配
    /// <summary>
    /// The parity filter wins over every mode. A Z_odd_even of 2 greys even Z, 1 greys odd Z, and
    /// any other value filters nothing; N_odd_even works the same way on n. Modes 0–8 and 10 each
    /// have their own colouring, while 9 and any other value fall back to decay colours.
    /// </summary>
    public static Color DetermineColor(Data_Save data, int mode)
    {
        // 处理奇偶性筛选
        bool isZFiltered = (data.Z % 2 == 0 && User.Z_odd_even == 2) ||
                          (data.Z % 2 == 1 && User.Z_odd_even == 1);
        bool isNFiltered = (data.n % 2 == 0 && User.N_odd_even == 2) ||
                          (data.n % 2 == 1 && User.N_odd_even == 1);

        if (isZFiltered || isNFiltered)
        {
            return Color.gray;
        }

        // 根据不同显示模式返回对应颜色
        switch (mode)
        {
            case 0: // 衰变模式
                return DecayModeColor(data);

            case 1: // 半衰期模式
                return HalfLifeModeColor(data);

            case 2: // 结合能偏差模式
                return DMassModeColor(data);

            case 3: // 同质异能素模式
                return IsomersModeColor(data);

            case 4: // 自旋奇偶性模式
                return SpinParityModeColor(data);

            case 5: // 次级离子模式
                return PrimaryIonModeColor(data);

            case 6: // 比结合能模式
                return BindingEnergyModeColor(data);

            case 7: // 发现年份模式
                return DiscoveryYearModeColor(data);

            case 8: // 质量过剩模式
                return MassExcessModeColor(data);

            case 10: // FRDM12质量偏差模式
                return FRDM12DeltaModeColor(data);

            default:
                return DecayModeColor(data); // 默认使用衰变模式
        }
    }

    // 显示模式 1: 衰变模式
    private static Color DecayModeColor(Data_Save data)
    {
        // The first matching check wins. For example, a nuclide flagged for both alpha decay and
        // β⁺ is yellow, and NewNucleus overrides even stable.
        if (data.NewNucleus) return Color.gray;
        if (data.stable) return Color.black;
        if (data.Alpha_Decay == 1) return Color.yellow;
        if (data.n_Decay == 1) return new Color(132f / 255f, 112f / 255f, 1f);
        if (data.B_Decay == -1) return Color.blue;        // β⁻ 衰变
        if ((data.B_Decay == 1) || (data.EC_Decay == 1)) return new Color(1f, 145f / 255f, 40f / 255f); // β⁺ 或 EC 衰变
        if (data.p_Decay == 1) return Color.red;
        if (data.SF_Decay == 1) return Color.green;       // 自发裂变
        return Color.white; // 其他衰变类型
    }

    // 显示模式 2: 半衰期模式
    private static Color HalfLifeModeColor(Data_Save data)
    {
        if (data.NewNucleus) return Color.gray;
        if (data.half_life == null) return Color.gray;

        string halfLife = data.Halflife_Unit + "  ";
        int len = halfLife.Length;
        // A stable entry with no unit gets past this check. Its padded text "  " then reaches the
        // stable test below and comes out black.
        if (len < 3 && !data.stable) return Color.gray;
        // The unit is the stored Halflife_Unit (e.g. "ky", "y", "ms"), padded with spaces so that
        // a one-letter unit still has a second character. Entries without a unit (and not stable)
        // have already been sent to grey.
        char unit = halfLife[0];
        char unit2 = halfLife[1];

        // && binds before ||, so this reads: stable, or one of the listed prefixes followed by
        // 'y'. For example, "Gy" is black.
        if (data.stable || "GEPZYT".IndexOf(unit) >= 0 && (unit2 == 'y')) return Color.black;
        // "y" not followed by 's', or "My", "ky" or "Ky", gives dark blue.
        if (unit == 'y' && unit2 != 's' || "MKk".IndexOf(unit) >= 0 && (unit2 == 'y')) return new Color(0f, 0f, 90f / 255f); // 年或百万年级
        if (unit == 'd') return Color.blue;              // 天级
        if (unit == 'h') return Color.cyan;              // 小时级
        // A bare "m" is green. "ms" is skipped here and caught by the millisecond check below.
        // Units starting with "mi" match no branch and end white.
        if (unit == 'm' && (unit2 != 'i') && (unit2 != 's')) return Color.green;             // 分钟级
        if (unit == 's') return new Color(1f, 1f, 88f / 255f);             // 秒级
        if (unit == 'm' && unit2 == 's') return new Color(1f, 150f / 255f, 0f);             // 毫秒级
        if (unit == 'u' && unit2 == 's') return new Color(1f, 80f / 255f, 0f);             // 微秒级
        if (unit == 'n' && unit2 == 's') return Color.red;               // 纳秒级
        if (unit == 'p' && unit2 == 's') return Color.magenta;           // 皮秒级
        return Color.white; // 其他情况
    }

    // 显示模式 3: 质量偏差模式
    private static Color DMassModeColor(Data_Save data)
    {
        // The order is new nucleus, then empty dMass (white), then extrapolated (magenta), then
        // error bands with exclusive upper bounds. Example: an error of 7.2 is green, and exactly
        // 100 is red.
        if (data.NewNucleus) return Color.gray;
        // 空值检查
        if (string.IsNullOrEmpty(data.dMass))
            return Color.white;

        // 处理外推数据
        if (data.Extrapolated)
            return new Color(1f, 0f, 1f); // 品红色

        // 按误差范围分配颜色
        if (data.double_MassError < 1.0)
            return Color.black;

        if (data.double_MassError < 5.0)
            return new Color(0f, 0.156862751f, 0f); // DarkGreen

        if (data.double_MassError < 10.0)
            return Color.green;

        if (data.double_MassError < 50.0)
            return Color.yellow;

        if (data.double_MassError < 100.0)
            return new Color(1f, 0.521568656f, 0f); // Orange-like

        return Color.red;
    }

    // 显示模式 4: 同质异能素模式
    private static Color IsomersModeColor(Data_Save data)
    {
        if (data.NewNucleus) return Color.gray;
        // This count comes from IsomersNumber_Scan. The final white is reached only for negative
        // counts.
        int numIsomers = data.isomers_number;
        if (numIsomers == 0) return Color.white;
        if (numIsomers == 1) return Color.black;
        if (numIsomers == 2) return Color.green;
        if (numIsomers == 3) return Color.yellow;
        if (numIsomers == 4) return new Color(1f, 97f / 255f, 0);
        if (numIsomers > 4) return Color.red;
        return Color.white;
    }

    // 显示模式 5: 自旋奇偶性模式
    private static Color SpinParityModeColor(Data_Save data)
    {
        if (string.IsNullOrEmpty(data.Jpi)) return Color.white;
        string jpiStr = data.Jpi;
        int commaIndex = jpiStr.IndexOf(',');
        // Only the first listed value before a comma is used, trimmed at both ends of brackets,
        // parity signs, '#' and '*'. Example: "(3/2-)" becomes "3/2", which is 1.5 and gives cyan.
        string spinStr = ((commaIndex >= 0) ? jpiStr.Substring(0, commaIndex) : jpiStr).Trim('(', ')', '+', '-', '#', '*');

        double spin = 0.0;
        // 分数形式解析（示例处理 X/Y 格式）
        int slashIndex = spinStr.IndexOf('/');
        if (slashIndex >= 0)
        {
            string numStr = spinStr.Substring(0, slashIndex);
            string denomStr = spinStr.Substring(slashIndex + 1);

            // An unreadable numerator counts as 0 and an unreadable denominator as 1. A zero
            // denominator leaves spin at 0.
            double numerator = double.TryParse(numStr, out double parsedNumerator) ? parsedNumerator : 0.0;
            double denominator = double.TryParse(denomStr, out double parsedDenominator) ? parsedDenominator : 1.0;
            if (denominator != 0)
                spin = numerator / denominator;
        }
        else
        {
            // A failed parse sets spin to 0, so unreadable text shows black, the same as a real
            // spin of 0.
            double.TryParse(spinStr, out spin);
        }
        // These are exact comparisons, and each half-integer shares a colour with the next
        // integer. Values such as 2.25 fall between the bands and end white.
        if (spin == 6.5 || spin == 7) return new Color(1f, 0f, 0f);
        if (spin == 5.5 || spin == 6.0) return new Color(1f, 0.49019608f, 0); // Orange-like
        if (spin == 4.5 || spin == 5.0) return Color.yellow;
        if (spin == 3.5 || spin == 4.0) return new Color(125f / 255f, 1f, 0);  // LightGreen-like
        if (spin == 2.5 || spin == 3.0) return new Color(0f, 0.49019608f, 0); // Dark Green
        if (spin == 1.5 || spin == 2.0) return Color.cyan;
        if (spin == 0.5 || spin == 1.0) return Color.blue;
        if (spin == 0.0) return Color.black;
        if (spin == 7.5 || spin == 8.0) return Color.magenta;
        if (spin > 8.0) return new Color(0.49019608f, 0f, 1f); // Purple-like
        return Color.white;
    }

    // 显示模式 6: 次级离子模式
    private static Color PrimaryIonModeColor(Data_Save data)
    {
        if (data.NewNucleus) return Color.gray;
        // Carbon-12's ground state is black before the primary-ion flags are checked.
        if (data.Name == "C" && data.A == 12 && !data.is_isomers) return Color.black;
        if (data.PrimaryIon) return new Color(0f, 200f / 255f, 0f);
        if (!data.PrimaryIon && data.Extrapolated) return Color.red;
        return Color.yellow;
    }

    // 显示模式 8: 比结合能模式
    private static Color BindingEnergyModeColor(Data_Save data)
    {
        if (string.IsNullOrEmpty(data.BindingEnergy_A))
            return Color.gray;

        string s = data.BindingEnergy_A;

        double integerPart = 0.0;
        int sign = 1;
        bool decimalPointFound = false;
        int fractionDigits = 0;

        // This parses the text by hand. A '-' anywhere negates the value, digits before '.' build
        // the whole part and digits after it add decimal places, and other characters such as '#'
        // or spaces are skipped. Example: "8790.356#" gives 8790.356. Despite its name,
        // integerPart holds the full value.
        foreach (char c in s)
        {
            if (c == '-') { sign = -1; }
            else if (c == '.') { decimalPointFound = true; }
            else if (char.IsDigit(c))
            {
                int digit = c - '0';
                if (!decimalPointFound)
                    integerPart = integerPart * 10 + digit;
                else
                {
                    fractionDigits++;
                    integerPart += digit / Math.Pow(10, fractionDigits);
                }
            }
        }

        integerPart *= sign;

        // The bands are 500 wide and cover [5000, 9000). Anything outside that range is white.
        if (integerPart >= 8500 && integerPart < 9000) { return Color.black; }
        if (integerPart >= 8000 && integerPart < 8500) { return new Color(0.49019608f, 0f, 1f); }
        if (integerPart >= 7500 && integerPart < 8000) { return Color.blue; }
        if (integerPart >= 7000 && integerPart < 7500) { return Color.cyan; }
        if (integerPart >= 6500 && integerPart < 7000) { return Color.green; }
        if (integerPart >= 6000 && integerPart < 6500) { return Color.yellow; }
        if (integerPart >= 5500 && integerPart < 6000) { return new Color(1f, 0.49019608f, 0f); }
        if (integerPart >= 5000 && integerPart < 5500) { return Color.red; }
        return Color.white;
    }

    // 显示模式 9: 发现年份模式
    private static Color DiscoveryYearModeColor(Data_Save data)
    {
        if (!data.Has_Discover || string.IsNullOrEmpty(data.Discovery))
            return Color.gray;

        // int.Parse needs Discovery to be plain integer text, or it throws. The bands are five
        // years wide from 2000 to 2019 and ten years wide from 1950 to 1999. Years from 101 to
        // 1949 are black, and 2020 or later, or 100 or less, are white.
        int discoveryYear = int.Parse(data.Discovery);

        if (discoveryYear >= 2015 && discoveryYear < 2020) { return Color.red; }
        if (discoveryYear >= 2010 && discoveryYear < 2015) { return new Color(1f, 0.49019608f, 0f); }
        if (discoveryYear >= 2005 && discoveryYear < 2010) { return Color.yellow; }
        if (discoveryYear >= 2000 && discoveryYear < 2005) { return Color.green; }
        if (discoveryYear >= 1990 && discoveryYear < 2000) { return Color.cyan; }
        if (discoveryYear >= 1980 && discoveryYear < 1990) { return Color.blue; }
        if (discoveryYear >= 1970 && discoveryYear < 1980) { return Color.magenta; }
        if (discoveryYear >= 1960 && discoveryYear < 1970) { return new Color(0.29411766f, 0f, 0.6862745f); }
        if (discoveryYear >= 1950 && discoveryYear < 1960) { return new Color(0.39215687f, 0f, 0f); }
        if (discoveryYear < 1950 && discoveryYear > 100) { return Color.black; }
        return Color.white;
    }

    // 显示模式 11: 质量过剩模式
    private static Color MassExcessModeColor(Data_Save data)
    {
        // 检查质量数据是否存在
        if (!data.Has_Mass_Data)
            return Color.gray;

        // The bands are 10,000 wide from -80,000 to -60,000 and 20,000 wide from there up to
        // 80,000. Example: -45,000 falls in [-60,000, -40,000) and is green. The final white is
        // reached only for NaN, because every comparison with NaN is false.
        double massExcess = data.double_Mass;

        // 按质量过剩值分配颜色
        if (massExcess < -80_000) { return Color.black; }
        if (massExcess >= -80_000 && massExcess < -70_000) { return new Color(0f, 0.2549019754f, 0f); }
        if (massExcess >= -70_000 && massExcess < -60_000) { return new Color(0f, 0.3921568692f, 0f); }
        if (massExcess >= -60_000 && massExcess < -40_000) { return Color.green; }
        if (massExcess >= -40_000 && massExcess < -20_000) { return new Color(0f, 0.6078431606f, 0.6078431606f); }
        if (massExcess >= -20_000 && massExcess < 0) { return new Color(0f, 0.49019608f, 1f); }
        if (massExcess >= 0 && massExcess < 20_000) { return Color.blue; }
        if (massExcess >= 20_000 && massExcess < 40_000) { return new Color(75f / 255f, 0f, 200f / 255f); }
        if (massExcess >= 40_000 && massExcess < 60_000) { return new Color(0.49019608f, 0f, 0.49019608f); }
        if (massExcess >= 60_000 && massExcess < 80_000) { return new Color(0.5882353f, 0f, 0.19607843f); }
        if (massExcess >= 80_000) { return Color.red; }
        return Color.white;
    }

    // 显示模式 10: FRDM12质量偏差模式
    private static Color FRDM12DeltaModeColor(Data_Save data)
    {
        // 检查FRDM12数据是否存在
        if (!data.Has_FRDM12_Mass)
            return Color.gray;

        // Each band is closed at its upper end. For example, 250 falls in (100, 300] and is dark
        // green, -100 is yellow, and 100 is light green. NaN matches nothing and returns white.
        double frdm12Delta = data.FRDM12_Delta_Mass; // 使用Delta值而不是原始值

        // 按偏差值分配颜色
        if (frdm12Delta <= -1000) { return Color.red; }
        if (frdm12Delta > -1000 && frdm12Delta <= -500) { return new Color(1f, 0.47058824f, 0f); }
        if (frdm12Delta > -500 && frdm12Delta <= -300) { return new Color(1f, 0.7058824f, 0f); }
        if (frdm12Delta > -300 && frdm12Delta <= -100) { return Color.yellow; }
        if (frdm12Delta > -100 && frdm12Delta <= 100) { return new Color(0.5882353f, 1f, 0f); }
        if (frdm12Delta > 100 && frdm12Delta <= 300) { return new Color(0.09803922f, 0.5882353f, 0f); }
        if (frdm12Delta > 300 && frdm12Delta <= 500) { return new Color(0f, 1f, 0.98039216f); }
        if (frdm12Delta > 500 && frdm12Delta <= 1000) { return new Color(0f, 0.3137255f, 1f); }
        if (frdm12Delta > 1000) { return new Color(0f, 0f, 0.7058824f); }
        return Color.white;
    }
    #endregion
    private static void ClearNuclideLabels()
    {
        // Unity's null test also matches objects that are already destroyed, so those are skipped.
        // Destroy takes effect at the end of the frame, and clearing the list afterwards leaves
        // only the next set of labels tracked.
        foreach (var obj in labelObjects)
        {
            if (obj != null)
            {
                Destroy(obj);
            }
        }
        labelObjects.Clear();
    }

    /// <summary>
    /// The weights sum to 1, so luminance runs from 0 to 1. Example: yellow (1,1,0) gives 0.886 and
    /// black text, while blue gives 0.114 and white text.
    /// </summary>
    private static Color GetContrastColor(Color bg)
    {
        // 计算亮度公式（ITU-R BT.601）
        float luminance = 0.299f * bg.r + 0.587f * bg.g + 0.114f * bg.b;
        // 亮度阈值建议0.5
        return luminance > 0.5f ? Color.black : Color.white;
    }
}
