using System.Globalization;
using Xunit;

// The start loads the tables and builds the chart.
public class StartTests
{
    // (N, Z) of every ground state in the AME table: A in cols 0-2, Z in cols 4-6, level 0 in col 7.
    static List<(int n, int z)> GroundStates() =>
        File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", "AME_TXT.txt"))
            .Where(l => l.Trim().Length > 0 && l[7] == '0' && int.TryParse(l.Substring(0, 3), out var a) && a > 0)
            .Select(l => (int.Parse(l.Substring(0, 3)) - int.Parse(l.Substring(4, 3)), int.Parse(l.Substring(4, 3)))).ToList();

    static (float x, float y) At(string line)
    {
        var m = System.Text.RegularExpressions.Regex.Match(line, @" \((-?[\d.]+),(-?[\d.]+)\)");
        return (float.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture));
    }

    [Fact]
    public void StartBuildsOneCellPerGroundStateWithGridDriplinesAndGpuMap()
    {
        var run = Run.Program("frames 5\nshow NuclideMap\nshow NuclideMap-Gpu");
        var ground = GroundStates();
        var cells = run.Lines("Square(Clone)").Select(At).Select(p => ((int)Math.Round(p.x + 220), (int)Math.Round(p.y + 10))).ToList();
        Assert.Equal(ground.OrderBy(c => c), cells.OrderBy(c => c));
        Assert.Single(run.Lines("Z line 0"));
        Assert.Single(run.Lines("N line 10"));
        foreach (var model in new[] { "FRDM12", "HFB27", "KTUY05", "DZ28", "WS4", "RMF", "ETFSI_2", "FRDM95" })
            foreach (var s in new[] { "Sn", "S2n", "Sp", "S2p" })
                Assert.Contains($"{s} Dripline ({model}) inactive", run.Out);
        Assert.EndsWith($"mesh quads {ground.Count}", run.Line("NuclideMap-Gpu").Trim());
        // Each ground state's name label sits on its own point at (N*20, Z*20), so N + Z there is the A of its name.
        var names = run.Out.Split('\n').Where(l => l.StartsWith("  Name_")).ToList();
        Assert.Equal(ground.Count, names.Count);
        Assert.All(names, l => Assert.Equal(int.Parse(l.Split(' ', 4)[2].Split('_')[2]), (int)((At(l).x + At(l).y) / 20)));
        // Mode 0 paints by decay: 12C stable black, 14C beta-minus blue.
        Assert.Contains("colour rgb(0,0,0)", run.Lines("Square(Clone)").Single(l => l.Contains("(-213.999,-4)")));
        Assert.Contains("colour rgb(0,0,1)", run.Lines("Square(Clone)").Single(l => l.Contains("(-211.999,-4)")));
    }
}
