// Display modes, legends and filters, theory menu and drip lines, run from the program's start.
using System.Globalization;
using System.Text.RegularExpressions;
using Xunit;

public class ModesTests
{
    /// <summary>
    /// Theory and every drip-line menu path below are built on Menu, so they all follow it if the
    /// menu object moves.
    /// </summary>
    const string Menu = "Canvas/LeftBottomButton/ModeMenu", Theory = Menu + "/theory/TheoryMode", Legend0 = "Canvas/Obj_Legend/Legend_0";
    /// <summary>
    /// Grey is the colour a filtered-out cell takes, and the count checks leave cells of that
    /// colour out; Count stops at the number, so each use closes it with a quote.
    /// </summary>
    const string Grey = "rgb(0.5,0.5,0.5)", Count = "text \"Number of colored nuclides = ";

    // Each `show` of that object, as the lines of its children.
    static List<string[]> Shows(Run run, string name = "NuclideMap")
    {
        // A header is an unindented line starting with the name and " (", so a show of an inactive
        // object adds no entry and shifts the index of every later show.
        var shows = new List<string[]>();
        var lines = run.Out.Split('\n');
        // The children are the lines right after a header that start with a space; the first
        // unindented line ends the block.
        for (int i = 0; i < lines.Length; i++)
            if (lines[i].StartsWith(name + " ("))
                shows.Add(lines.Skip(i + 1).TakeWhile(l => l.StartsWith(" ")).ToArray());
        return shows;
    }

    /// <summary>
    /// maps[k] is the k-th active show of NuclideMap in the script.
    /// </summary>
    static List<string[]> Maps(Run run) => Shows(run);

    // A theory table of Data/: the mass excess (keV) by (Z, N).
    static Dictionary<(int z, int n), double> Table(string model) =>
        File.ReadLines(Path.Combine(AppContext.BaseDirectory, "Data", model + ".txt")).Select(l => l.Split(' ')).Where(p => p.Length > 2 && char.IsDigit(p[0][0]))
            .ToDictionary(p => (int.Parse(p[0]), int.Parse(p[1])), p => double.Parse(p[2], CultureInfo.InvariantCulture) * 1000);

    // The colour of the cell of N, Z (placed at x = -220 + N + 0.001, y = -10 + Z), and the lines of its children.
    static string Cell(string[] map, int n, int z, string child = null)
    {
        // Invariant culture and the 0.### format match the printed position: for 14C (N 8, Z 6)
        // this gives "  Square(Clone) (-211.999,-4) ". The two leading spaces keep the match to
        // direct children, and the trailing space stops -4 from matching -40.
        var at = string.Create(CultureInfo.InvariantCulture, $"  Square(Clone) ({-220f + n + 0.001f:0.###},{-10f + z:0.###}) ");
        var i = Array.FindIndex(map, l => l.StartsWith(at));
        Assert.True(i >= 0, at);
        // Without a child the result is only the rgb(...) text after "colour", e.g. "rgb(0,0,1)",
        // or an empty string when the line has no colour.
        if (child == null) return Regex.Match(map[i], @"colour (rgb\([^)]*\))").Groups[1].Value;
        // The space after the child's name keeps Isomer1 from matching Isomer10; First throws when
        // no four-space line under the cell matches.
        return map.Skip(i + 1).TakeWhile(l => l.StartsWith("    ")).First(l => l.TrimStart().StartsWith(child + " "));
    }

    static string[] Cells(string[] map) => map.Where(l => l.StartsWith("  Square(Clone) ")).ToArray();

    /// <summary>
    /// This is a prefix match on the name and a space, so "Sn" returns the first child whose name
    /// starts with the word Sn, such as "Sn Dripline (FRDM12)".
    /// </summary>
    static string Line(string[] map, string name) => map.First(l => l.StartsWith("  " + name + " "));

    /// <summary>
    /// The first two-number pair is the object's own position and is skipped, so the rest are the
    /// line's vertices in order; rgb triples and names like (FRDM12) never fit the pattern.
    /// </summary>
    static List<(float x, float y)> Points(string line) =>
        Regex.Matches(line, @"\((-?[\d.]+),(-?[\d.]+)\)").Skip(1)
            .Select(m => (float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture))).ToList();

    [Fact]
    public void KeysAndMenuSwitchTheModeColoursNameCountAndLegend()
    {
        // Alpha2 gives half-life, then the menu gives mass excess; each mode is shown once, so
        // names and maps below are in that order.
        var run = Run.Program($"key Alpha2\nshow Canvas/ModeDisplay\nshow NuclideMap\nkey L\nkey D\nclick {Menu}/Mass-excess\n" +
            "show Canvas/ModeDisplay\nshow NuclideMap\nshow Canvas/Obj_Legend\nkey G\nframes 30\nshow Canvas/obj_show_Number");
        var names = run.Lines("ModeDisplay").ToArray();
        Assert.Contains("text \"Half-life\"", names[0]);
        Assert.Contains("text \"Mass excess (keV)\"", names[1]);
        var (halfLife, massExcess) = (Maps(run)[0], Maps(run)[1]);
        Assert.Equal("rgb(0,0,0.353)", Cell(halfLife, 8, 6));    // 14C, 5.70 ky
        Assert.Equal("rgb(0,0,0.353)", Cell(halfLife, 11, 11));  // 22Na, 2.6018 y
        Assert.Equal("rgb(1,0.588,0)", Cell(halfLife, 8, 4));    // 12Be, 21.46 ms
        Assert.Equal("rgb(0,0,0)", Cell(halfLife, 30, 26));      // 56Fe, stable
        Assert.Equal("rgb(0,0.392,0)", Cell(massExcess, 30, 26)); // -60607 keV
        Assert.Equal("rgb(0,0.49,1)", Cell(massExcess, 13, 13));  // 26Al, -12210 keV
        Assert.Equal("rgb(0,0,1)", Cell(massExcess, 8, 6));       // 14C, 3020 keV
        Assert.Equal("Legend_1 inactive", run.Line("Legend_1").Trim());
        Assert.DoesNotContain("inactive", run.Line("Legend_8"));
        // The expected count is every cell of the mass-excess map that is not grey, taken from the
        // test's own parse of that map.
        Assert.Contains(Count + Cells(massExcess).Count(l => !l.Contains(Grey)) + "\"", run.Line("obj_show_Number"));
    }

    [Fact]
    public void IsomerCountBindingEnergyAndTheoryDifferenceColourTheCells()
    {
        // The three maps in order are Alpha4, Alpha7 and FRDM12's Compare mode.
        var run = Run.Program($"key Alpha4\nshow NuclideMap\nkey Alpha7\nshow NuclideMap\nkey D\nclick {Menu}/theory\n" +
            $"click {Theory}/FRDM12\nclick {Theory}/FRDM12/3rd/Compare\nshow NuclideMap\nshow Canvas/ModeDisplay");
        var maps = Maps(run);
        Assert.Equal("rgb(0,1,0)", Cell(maps[0], 13, 13));        // 26Al and 26Alm: two states
        Assert.Equal("rgb(0,0,0)", Cell(maps[1], 30, 26));        // 56Fe, B/A 8790 keV
        Assert.Equal("rgb(1,0.706,0)", Cell(maps[2], 30, 26));    // 56Fe: -60607 - (-60213) keV
        Assert.Equal("rgb(0.588,1,0)", Cell(maps[2], 13, 13));    // 26Al: -12210 - (-12260) keV
        Assert.Contains("text \"FRDM12 - Compare\"", run.Line("ModeDisplay"));
    }

    [Fact]
    public void LegendFiltersCategoriesParityMagicLinesAndIsomers()
    {
        // The NuclideMap shows come in this order: start, Beta- off, first P, second P, first N,
        // first I, second I. Beta- goes back on before P, and P is pressed a third time (All-Z)
        // before N, so maps[2] to maps[4] each show one filter.
        var run = Run.Program($"show NuclideMap\nkey L\nshow {Legend0}\nclick {Legend0}/Beta-\nshow {Legend0}/Beta-\nshow NuclideMap\n" +
            $"click {Legend0}/Beta-\nkey P\nshow Canvas/Obj_proton\nshow NuclideMap\nkey P\nshow Canvas/Obj_proton\nshow NuclideMap\n" +
            "key P\nshow Canvas/Obj_proton\nkey N\nshow Canvas/Obj_neutron\nshow NuclideMap\nkey N\nkey N\n" +
            "key M\nshow Canvas/Obj_MNL\nshow Canvas/MagnicNumber_N\nkey M\nshow Canvas/Obj_MNL\nkey I\nshow NuclideMap\nkey I\nshow NuclideMap\n" +
            $"key G\nframes 30\nshow Canvas/obj_show_Number\nclick {Legend0}/Beta-\nshow Canvas/obj_show_Number\nclick {Legend0}/Beta-\nshow Canvas/obj_show_Number");
        var maps = Maps(run);
        Assert.Contains("  Beta- ", run.Out);
        Assert.Equal("rgb(0,0,1)", Cell(maps[0], 8, 6));          // 14C, beta-minus
        Assert.Contains("Beta- (960,540) colour " + Grey, run.Out);
        Assert.Contains("Text (960,540) text \"Beta-\" " + Grey, run.Out);
        Assert.Equal(Grey, Cell(maps[1], 8, 6));
        Assert.Equal("rgb(0,0,0)", Cell(maps[1], 30, 26));        // 56Fe, stable, stays
        // The three P presses print Odd-Z, Even-Z and All-Z in turn; the quote after -Z picks
        // these out of all the Text lines.
        var proton = run.Lines("Text").Where(l => l.Contains("-Z\"")).ToArray();
        Assert.Equal(new[] { "Odd-Z", "Even-Z", "All-Z" }, proton.Select(l => Regex.Match(l, "\"(.*)\"").Groups[1].Value));
        Assert.Equal(Grey, Cell(maps[2], 14, 13));                // 27Al, odd Z
        Assert.Equal("rgb(0,0,0)", Cell(maps[2], 30, 26));
        Assert.Equal(Grey, Cell(maps[3], 30, 26));                // 56Fe, even Z
        Assert.Contains("text \"Odd-n\"", run.Out);
        Assert.Equal(Grey, Cell(maps[4], 13, 13));                // 26Al, odd N
        Assert.Contains("text \"M.N.L.OFF\"", run.Out);
        Assert.Contains("text \"M.N.L.ON\"", run.Out);
        Assert.Contains("MagnicNumber_N (960,540) alpha 1", run.Out);
        Assert.DoesNotContain("inactive", Cell(maps[5], 13, 13, "Isomer1"));     // hidden at the start scale (Zoom)
        Assert.Equal("Isomer1 inactive", Cell(maps[6], 13, 13, "Isomer1").Trim());
        // The counts come after G, after Beta- off and after Beta- on again, all derived from the
        // start map: 10 cells with 4 blue would expect 10, 6, 10.
        var counts = run.Lines("obj_show_Number").Select(l => int.Parse(Regex.Match(l, @"= (\d+)").Groups[1].Value)).ToArray();
        Assert.Equal(new[] { Cells(maps[0]).Length, Cells(maps[0]).Length - Cells(maps[0]).Count(l => l.Contains("rgb(0,0,1)")), Cells(maps[0]).Length }, counts);
    }

    [Fact]
    public void TheoryMenuShowsDriplinesAlongTheTableEdgeWithTheirLegend()
    {
        string sn = $"{Theory}/FRDM12/3rd/Dripline/Sn-S2n-Sp-S2p";
        // The map is shown four times: with FRDM12's Sn line on, with it off, after the other
        // FRDM12 lines and HFB27's Sn line, and after the legend's Close.
        var run = Run.Program($"key D\nclick {Menu}/theory\nclick {Theory}/FRDM12\nclick {Theory}/FRDM12/3rd/Dripline\nclick {sn}/Sn\n" +
            $"show Canvas/DriplineLegend\nshow NuclideMap\nclick {sn}/Sn\nshow Canvas/DriplineLegend\nshow NuclideMap\n" +
            $"click {sn}/Sn\nclick {sn}/S2n\nclick {sn}/Sp\nclick {sn}/S2p\nclick {Theory}/HFB27\nclick {Theory}/HFB27/3rd/Dripline\n" +
            $"click {Theory}/HFB27/3rd/Dripline/Sn-S2n-Sp-S2p/Sn\nshow Canvas/DriplineLegend\nshow NuclideMap\n" +
            "click Canvas/DriplineLegend/Close\nshow Canvas/DriplineLegend\nshow NuclideMap");
        var maps = Maps(run);
        var labels = run.Lines("Label").ToArray();
        Assert.Contains("text \"Sn Dripline (FRDM12)\"", labels[0]);
        Assert.Contains("Swatch (960,540) colour rgb(1,0.3,0.3)", run.Out);
        Assert.Contains("line rgb(1,0.3,0.3)", Line(maps[0], "Sn"));
        Assert.Equal("  Sn Dripline (FRDM12) inactive", Line(maps[1], "Sn"));
        var legends = Shows(run, "DriplineLegend");
        Assert.All(legends[1], l => Assert.EndsWith("inactive", l));
        Assert.Equal(new[] { "S2n Dripline (FRDM12)", "Sp Dripline (FRDM12)", "S2p Dripline (FRDM12)", "Sn Dripline (HFB27)" },
            labels.Skip(1).Select(l => Regex.Match(l, "\"(.*)\"").Groups[1].Value));
        Assert.Equal("  Sn Dripline (FRDM12) inactive", Line(maps[2], "Sn Dripline (FRDM12)"));
        Assert.Equal(4, maps[2].Count(l => l.Contains("Dripline (") && !l.EndsWith("inactive")));
        Assert.Equal(6, legends[3].Count(l => l.EndsWith("inactive")));
        Assert.Equal(4, maps[3].Count(l => l.Contains("Dripline (") && !l.EndsWith("inactive")));

        // The Sn line's right-most edge in each row Z of the table is right of the last N that FRDM12 binds (Sn > 0).
        var mass = Table("FRDM12");
        var points = Points(Line(maps[0], "Sn"));
        for (int z = 3; z <= 13; z++)
        {
            // S(n) of (Z, N) is M(Z, N-1) + 8071.3181 - M(Z, N), the constant being the neutron
            // mass excess in keV. bound is the largest N with an N-1 entry and S(n) > 0; Max
            // throws if a row from Z 3 to 13 has none.
            int bound = mass.Keys.Where(k => k.z == z && mass.ContainsKey((z, k.n - 1)) && mass[(z, k.n - 1)] + 8071.3181 - mass[k] > 0).Max(k => k.n);
            // Each segment joins consecutive vertices. A vertical one whose lower end is y = Z -
            // 10.5 runs up from the bottom of row Z, since cells sit at y = Z - 10; for Z 6 that
            // is -4.5.
            float edge = points.Zip(points.Skip(1)).Where(s => s.First.x == s.Second.x && Math.Min(s.First.y, s.Second.y) == z - 10.5f).Max(s => s.First.x);
            // The cell of N sits at -220 + N + 0.001, so its right edge half a unit on is -220 + N
            // + 0.501, compared to two decimals.
            Assert.Equal(-220f + bound + 0.501f, edge, 2);
        }
    }

    [Fact]
    public void ProtonDriplineOfFRDM95RunsAlongTheTopOfTheBoundNuclides()
    {
        string lines = $"{Theory}/FRDM95/3rd/Dripline/Sn-S2n-Sp-S2p";
        var run = Run.Program($"key D\nclick {Menu}/theory\nclick {Theory}/FRDM95\nclick {Theory}/FRDM95/3rd/Dripline\nclick {lines}/Sp\nshow NuclideMap");
        var mass = Table("FRDM95");
        var points = Points(Line(Maps(run)[0], "Sp Dripline (FRDM95)"));
        for (int n = 5; n <= 30; n++)
        {
            // S(p) adds the hydrogen atom's mass excess, 7288.97061 keV, to M(Z-1, N); bound is
            // the highest Z in column N with S(p) > 0.
            int bound = mass.Keys.Where(k => k.n == n && mass.ContainsKey((k.z - 1, n)) && mass[(k.z - 1, n)] + 7288.97061 - mass[k] > 0).Max(k => k.z);
            // A horizontal segment whose left end is within 0.01 of -220.499 + N runs along column
            // N, and the highest one is the line's top there. The tolerance absorbs float
            // rounding.
            float edge = points.Zip(points.Skip(1)).Where(s => s.First.y == s.Second.y && Math.Abs(Math.Min(s.First.x, s.Second.x) - (-220.499f + n)) < 0.01f).Max(s => s.First.y);
            // The top of row Z is Z - 10 + 0.5, so bound 20 expects 10.5.
            Assert.Equal(bound - 9.5f, edge, 2);
        }
    }
}
