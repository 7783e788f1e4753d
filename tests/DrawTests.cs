using System.Globalization;
using Xunit;

// The draw tool. Cells are selected by clicks in select mode, then the selected nuclides are plotted into
// Panel-Draw; a point's value is read back through the tick labels, which sit where their values are plotted.
public class DrawTests
{
    const string Tool = "RightBottomButton/Draw-Tool/";

    static string[] Data(string name) => File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "Data", name + ".txt"));

    static string Click(int a, int z) => "click " + Run.Cell(a, z);

    // A value in MeV from a separation-energy table: A in cols 1-3 (blank: the row above's), Z in cols 8-10.
    static double Table(string name, int a, int z, int col, int len)
    {
        int rowA = -1;
        foreach (var l in Data(name).Where(l => l.Length > col + len && l[0] != '1'))
        {
            if (int.TryParse(l.Substring(1, 3), out var v) && v > 0) rowA = v;
            if (rowA == a && int.Parse(l.Substring(8, 3)) == z) return double.Parse(l.Substring(col, len).Trim('#', ' '), CultureInfo.InvariantCulture) / 1000;
        }
        throw new Exception($"no row for {a} {z} in {name}");
    }

    static (float x, float y) At(string line)
    {
        int b = line.IndexOf(" (") + 2;
        var p = line.Substring(b, line.IndexOf(')', b) - b).Split(',');
        return (float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[1], CultureInfo.InvariantCulture));
    }

    static string Text(string line) => line.Split('"')[1];

    // One `show Panel-Draw`: the points (black measured, purple user) as (axis x, value) read through the tick labels.
    class Plot
    {
        public string[] Lines;
        public Plot(string[] lines) => Lines = lines;
        IEnumerable<string> Named(string name) => Lines.Where(l => !l.EndsWith("inactive") && (l.TrimStart().StartsWith(name + " ") || l.TrimStart().StartsWith(name + "(Clone) ")));
        static Func<float, double> Axis(IEnumerable<string> ticks, Func<(float x, float y), float> coord)
        {
            var t = ticks.Select(l => (at: coord(At(l)), v: double.Parse(Text(l), CultureInfo.InvariantCulture))).OrderBy(t => t.at).ToList();
            return u => t[0].v + (u - t[0].at) * (t[^1].v - t[0].v) / (t[^1].at - t[0].at);
        }
        public List<(double x, double v)> Points(string colour)
        {
            var x = Axis(Named("X-0"), p => p.x);
            var y = Axis(Named("Y-0").Concat(Named("Y-1")), p => p.y);
            return Lines.Where(l => l.StartsWith("  A_Point_") && l.Contains(colour)).Select(At)
                .Select(p => (Math.Round(x(p.x), 2), y(p.y))).OrderBy(p => p.Item1).ToList();
        }
        // Half the height of each point's error bar (bar and caps), in axis units, in the order of Points.
        public List<double> Errors(string colour)
        {
            var y = Axis(Named("Y-0").Concat(Named("Y-1")), p => p.y);
            return Lines.Select((l, i) => (l, i)).Where(p => p.l.StartsWith("  A_Point_") && p.l.Contains(colour))
                .Select(p => (x: At(p.l).x, caps: Lines.Skip(p.i + 1).TakeWhile(l => l.StartsWith("    ")).Where(l => l.StartsWith("    linePrefab")).Select(l => y(At(l).y)).ToList()))
                .OrderBy(p => p.x).Select(p => (p.caps.Max() - p.caps.Min()) / 2).ToList();
        }
        public string[] Labels => Lines.Where(l => l.TrimStart().StartsWith("Label ") && Text(l) != "").Select(Text).ToArray();
        public string Title(string name) => Text(Named(name).Single());
    }

    static List<Plot> Plots(Run run)
    {
        var plots = new List<Plot>();
        foreach (var l in run.Out.Split('\n'))
        {
            if (l.StartsWith("Panel-Draw")) plots.Add(new Plot(new[] { l }));
            else if (plots.Count > 0 && l.StartsWith(" ")) plots[^1].Lines = plots[^1].Lines.Append(l).ToArray();
        }
        return plots;
    }

    const string Black = "rgb(0,0,0)", Purple = "rgb(0.863,0.353,1)";

    [Fact]
    public void SelectedCellsArePlottedByChainWithUserChainValuesAndClose()
    {
        var data = Directory.CreateTempSubdirectory("nuclidemap").FullName;
        File.WriteAllText(Path.Combine(data, "UserInput_NP.txt"), "16   8   gs   -4740.00(5)   #   note\n");
        var run = Run.Program($@"frames 3
click RightBottomButton/DrawTool
click {Tool}SelectMode
{Click(16, 8)}
{Click(17, 8)}
{Click(18, 8)}
{Click(15, 7)}
choose {Tool}X_Dp 1
click {Tool}DrawPlot
show Panel-Draw
click {Tool}ShowValue
show Panel-Draw
click Panel-Draw/Close
show Panel-Draw
choose {Tool}X_Dp 2
choose {Tool}Y_Dp 3
click {Tool}DrawPlot
show Panel-Draw
click Panel-Draw/Close
choose {Tool}X_Dp 0
click {Tool}DrawPlot
show Panel-Draw", data);
        var plots = Plots(run);
        Assert.Equal(5, plots.Count);

        // X "Z": one chain per element against N; 15N alone makes no chain. Sn at cols 13-21.
        var sn = plots[0];
        Assert.Equal("N", sn.Title("X_title"));
        Assert.StartsWith("S<sub><size=120%>n</size></sub>", sn.Title("Y_title"));
        var measured = sn.Points(Black);
        Assert.Equal(new[] { 8.0, 9, 10 }, measured.Select(p => p.x));
        for (int n = 8; n <= 10; n++) Assert.Equal(Table("SingleParticleSeparationEnergy", 8 + n, 8, 13, 9), measured[n - 8].v, 2);
        Assert.Contains("O", sn.Labels);
        // Each point carries its error bar and two caps.
        Assert.Equal(3 * measured.Count, sn.Lines.Count(l => l.StartsWith("    linePrefab(Clone)") && l.Contains(Black)));
        var ticks = sn.Lines.Where(l => l.TrimStart().StartsWith("Y-") && !l.EndsWith("inactive")).Select(l => double.Parse(Text(l), CultureInfo.InvariantCulture)).ToList();
        Assert.True(ticks[0] <= measured.Min(p => p.v) && ticks[^1] + (ticks[1] - ticks[0]) >= measured.Max(p => p.v));

        // The user mass of 16O gives user Sn for 16O and 17O: a purple "(User)" chain; ShowValue labels its points.
        Assert.Equal(new[] { 8.0, 9 }, sn.Points(Purple).Select(p => p.x));
        Assert.Contains("O(User)", sn.Labels);
        Assert.DoesNotContain(sn.Lines, l => l.TrimStart().StartsWith("Value ") && !l.Contains("inactive"));
        var values = plots[1].Lines.Where(l => l.TrimStart().StartsWith("Value ") && l.Contains(Purple)).Select(l => double.Parse(Text(l).Split('(')[0], CultureInfo.InvariantCulture));
        Assert.Equal(plots[1].Points(Purple).Select(p => p.v), values, (a, b) => Math.Abs(a - b) < 0.01);

        // Close hides the panel; the next plot holds only its own points.
        Assert.Single(plots[2].Lines);
        Assert.EndsWith("inactive", plots[2].Lines[0]);

        // X "N": one chain per neutron number against Z (N = 8: 15N, 16O); S2p at cols 31-39 of the two-particle table.
        var s2p = plots[3];
        Assert.Equal("Z", s2p.Title("X_title"));
        Assert.Contains("N = 8", s2p.Labels);
        Assert.Equal(new[] { 7.0, 8 }, s2p.Points(Black).Select(p => p.x));
        Assert.Equal(Table("Bi_ParticleSeparationEnergy", 15, 7, 31, 9), s2p.Points(Black)[0].v, 2);
        Assert.Equal(Table("Bi_ParticleSeparationEnergy", 16, 8, 31, 9), s2p.Points(Black)[1].v, 2);

        // X "A": all four in one chain.
        var byA = plots[4];
        Assert.Equal("A", byA.Title("X_title"));
        Assert.Equal(new[] { 15.0, 16, 17, 18 }, byA.Points(Black).Select(p => p.x));
        Assert.Equal(Table("Bi_ParticleSeparationEnergy", 18, 8, 31, 9), byA.Points(Black)[3].v, 2);
    }

    // The helium chain: unbound 5He and 7He stay below zero, and each error bar reaches one error, counted in units
    // of the value's last digit ("-409.6(70)" is 7.0 keV), above and below its point.
    [Fact]
    public void NegativeValuesKeepTheirSignAndErrorsTheirScale()
    {
        var run = Run.Program($"frames 3\nclick RightBottomButton/DrawTool\nclick {Tool}SelectMode\n{Click(5, 2)}\n{Click(6, 2)}\n" +
            $"{Click(7, 2)}\n{Click(8, 2)}\nchoose {Tool}X_Dp 1\nclick {Tool}DrawPlot\nshow Panel-Draw");
        var plot = Plots(run)[0];
        var (points, errors) = (plot.Points(Black), plot.Errors(Black));
        Assert.Equal(4, points.Count);
        for (int a = 5; a <= 8; a++)
        {
            Assert.Equal(Table("SingleParticleSeparationEnergy", a, 2, 13, 9), points[a - 5].v, 0.01);
            Assert.Equal(Table("SingleParticleSeparationEnergy", a, 2, 23, 7), errors[a - 5], 0.001);
        }
    }

    // Leaving select mode with a plot open clears it, so the plot drawn after coming back holds only its own points.
    [Fact]
    public void LeavingSelectModeClearsTheOpenPlot()
    {
        string plot = $"click {Tool}SelectMode\n{Click(16, 8)}\n{Click(17, 8)}\nclick {Tool}DrawPlot\n";
        var run = Run.Program($"frames 3\nclick RightBottomButton/DrawTool\n{plot}click {Tool}SelectMode\n{plot}show Panel-Draw");
        Assert.Equal(2, Plots(run)[0].Points(Black).Count);
    }

    [Fact]
    public void PlotOpensOnlyInSelectModeAndClosingTheToolLeavesIt()
    {
        var run = Run.Program($@"frames 3
click RightBottomButton/DrawTool
click {Tool}SelectMode
{Click(16, 8)}
{Click(17, 8)}
show SelectShadow
click {Tool}SelectMode
show SelectShadow
click {Tool}DrawPlot
show Panel-Draw
click {Tool}SelectMode
click RightBottomButton/DrawTool
show SelectShadow
show RightBottomButton/Draw-Tool
click RightBottomButton/DrawTool
click {Tool}DrawPlot
show Panel-Draw");
        Assert.Equal(new[] { false, true, true }, run.Lines("SelectShadow").Select(l => l.EndsWith("inactive")));
        Assert.All(run.Lines("Panel-Draw"), l => Assert.EndsWith("inactive", l));
        Assert.EndsWith("inactive", run.Line("Draw-Tool"));
    }
}
