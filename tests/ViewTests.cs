// Moving and zooming the chart with the labels of the cells in view, and the quick search with the
// periodic-table picker. The map root stands at (-200, 0) and a cell's local place is (N - 20, Z - 10) times the zoom;
// the camera starts at (-210, 0), over 20Ne (N = 10, Z = 10).
using System.Globalization;
using System.Linq;
using Xunit;

public class ViewTests
{
    // The world x,y that `show` printed on a line.
    static (float x, float y) At(string line)
    {
        int open = line.IndexOf(" (") + 2;
        var xy = line.Substring(open, line.IndexOf(')', open) - open).Split(',');
        return (float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
    }

    // The lines of the n-th `show NuclideMap` under the cell standing at x,y (0.01 apart at most).
    static string[] Cell(Run run, float x, float y, int n = 0)
    {
        var lines = run.Out.Split('\n');
        var shows = Enumerable.Range(0, lines.Length).Where(i => lines[i].StartsWith("NuclideMap ")).ToList();
        int end = n + 1 < shows.Count ? shows[n + 1] : lines.Length;
        for (int i = shows[n]; i < end; i++)
            if (lines[i].StartsWith("  Square(Clone) (") && !lines[i].Contains("inactive")
                && System.Math.Abs(At(lines[i]).x - x) < 0.01 && System.Math.Abs(At(lines[i]).y - y) < 0.01)
                return lines.Skip(i + 1).TakeWhile(l => l.StartsWith("    ")).Select(l => l.Trim()).ToArray();
        throw new Xunit.Sdk.XunitException($"no active cell at ({x},{y})");
    }

    static (float x, float y) Camera(Run run, int n) => At(run.Lines("Incamera").ElementAt(n));

    [Fact]
    public void MoveAndZoomKeepTheCellInFrontAndLabelTheCellsInView()
    {
        var run = Run.Program("show NuclideMap\nshow Incamera\nscroll 0.5\nshow Incamera\nshow NuclideMap\n" +
                              "drag 1 -200 0\nshow Incamera\nhold RightArrow 10\nshow Incamera\nkey G\nframes 30\nshow Incamera");
        // 20Ne in front of the camera carries its label; 56Fe (N = 30, Z = 26) is out of view and has none.
        Assert.Contains("Name_Lage (-209.999,0) text \"Ne\" rgb(1,1,1)", Cell(run, -210, 0));
        Assert.Contains("A_Text_Lage (-209.999,0) text \"20\" rgb(1,1,1)", Cell(run, -210, 0));
        Assert.Empty(Cell(run, -190, 16));
        // The wheel zooms to 1.5 about the map's origin and the camera stays over 20Ne.
        Assert.Equal((-210f, 0f), Camera(run, 0));
        Assert.Equal((-215f, 0f), Camera(run, 1));
        Assert.Contains("Name_Lage (-214.999,0) text \"Ne\" rgb(1,1,1)", Cell(run, -215, 0, 1));
        // Right-drag to the left and the right arrow both move the camera right.
        Assert.True(Camera(run, 2).x > -215f && Camera(run, 2).y == 0);
        Assert.True(Camera(run, 3).x > Camera(run, 2).x + 10);
        // G steps down to the overview (0.12) and centres on N = 140, Z = 130.
        Assert.Equal((-185.6f, 14.4f), Camera(run, 4));
    }

    [Fact]
    public void ScaleStaysWithinItsBoundsAndGridLinesAndLabelsFollowIt()
    {
        var run = Run.Program("scroll 0.5\nshow NuclideMap\nscroll 5\nshow Incamera\nscroll -5\nshow Incamera\nshow NuclideMap");
        // MaxScale 4: the camera's offset (-10, 0) from the map is 4 times larger; MinScale 0.2: 0.2 times.
        Assert.Equal((-240f, 0f), Camera(run, 0));
        Assert.Equal((-202f, 0f), Camera(run, 1));
        // At 1.5 the grid lines are hidden; at 0.2 (below 1.2, the toggle on) they show, and the labels are closed.
        Assert.Equal("Z line 10 inactive", run.Lines("Z line 10").First().Trim());
        Assert.StartsWith("Z line 10 (", run.Lines("Z line 10").Last().Trim());
        Assert.Equal(new[] { "NuclideInformation(Clone) inactive" }, Cell(run, -202, 0, 1));
    }

    [Fact]
    public void CellsComingIntoViewGetTheirLabels()
    {
        var run = Run.Program("hold UpArrow 2\nhold RightArrow 1\nshow NuclideMap");
        var fe = Cell(run, -190, 16);
        Assert.Contains("Name_Lage (-189.999,16) text \"Fe\" rgb(1,1,1)", fe);
        Assert.Contains("A_Text_Lage (-189.999,16) text \"56\" rgb(1,1,1)", fe);
    }

    [Fact]
    public void IsomerSquaresShowTheirLabelsOnlyFromZoom3()
    {
        // Isomers on (I), zoom 4, up over 26Al (N = 13, Z = 13) and its isomer 26Alm; then zoom 2.5.
        var run = Run.Program("key I\nscroll 3\nhold UpArrow 1\nshow NuclideMap\nscroll -1.5\nshow NuclideMap");
        var al = Cell(run, -228, 12);
        Assert.Contains("Mark (-228.996,11.02) text \"m\" rgb(0,0,0)", al);
        Assert.Contains(al, l => l.StartsWith("Mass (-228.996,11.02) text \"6.346(2) s\\nExc 228.306(13)"));
        Assert.Contains("Jpi (-228.996,11.02) text \"0+\" rgb(0,0,0)", al);
        al = Cell(run, -217.5f, 7.5f, 1);
        Assert.Contains("Mark inactive", al);
        Assert.Contains("Mass inactive", al);
    }

    [Fact]
    public void QuickSearchMovesToTheNuclideAtMaxScaleAndClosesTheTable()
    {
        var run = Run.Program("key S\nshow Table\ntype Canvas/Table/InputField 26Al\nkey Return\nshow Incamera\nshow Table\nshow NuclideMap");
        Assert.StartsWith("Table (", run.Line("Table"));
        // 26Al: N = 13, Z = 13; at MaxScale 4 its cell stands at (-200 - 7*4, 3*4), under the camera.
        Assert.Equal((-228f, 12f), Camera(run, 0));
        Assert.Contains("Name (-227.996,12) text \"Al\" rgb(0,0,0)", Cell(run, -228, 12));
        Assert.Equal("Table inactive", run.Lines("Table").Last());
    }

    [Fact]
    public void AMissShowsTheErrorThatFadesAndKeepsTheTableOpenThenAnElementIsFound()
    {
        var run = Run.Program("key S\ntype Canvas/Table/InputField 99Xx\nkey Return\nshow Locate_Error\nshow Table\nshow Incamera\n" +
                              "frames 60\nshow Locate_Error\ntype Canvas/Table/InputField o\nkey Return\nshow Incamera\nshow Table");
        var alpha = run.Lines("Locate_Error").ToList();
        Assert.EndsWith("alpha 1", alpha[0]);
        Assert.EndsWith("alpha 0", alpha[1]);
        Assert.StartsWith("Table (", run.Line("Table"));
        Assert.Equal((-210f, 0f), Camera(run, 0));
        // "o" is oxygen: Z = 8, N = (int)(1.5357 * 8) = 12, zoom 4.
        Assert.Equal((-232f, -8f), Camera(run, 1));
        Assert.Equal("Table inactive", run.Lines("Table").Last());
    }

    [Fact]
    public void AFullElementNameIsNotFound()
    {
        var run = Run.Program("key S\ntype Canvas/Table/InputField Rutherfordium\nkey Return\nshow Locate_Error");
        Assert.EndsWith("alpha 1", run.Line("Locate_Error"));
        Assert.DoesNotContain("exception", run.Err);
    }

    [Fact]
    public void AnEmptyInputIsNotFound()
    {
        // With no digit and no letter the element name is empty; every record of the mass table has a name,
        // so nothing matches: the error shows, the camera stays and the table stays open.
        var run = Run.Program("key S\nkey Return\nshow Incamera\nshow Locate_Error\nshow Table");
        Assert.Equal((-210f, 0f), Camera(run, 0));
        Assert.EndsWith("alpha 1", run.Line("Locate_Error"));
        Assert.StartsWith("Table (", run.Line("Table"));
    }
}
