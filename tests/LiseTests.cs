// A LISE++ production file is browsed for and loaded; the chart is coloured by production-rate decade (mode
// 1000) with its legend; an exposure time gives expected counts; the storage ring gives revolution times and the
// sigma-T chart. Cells are found by their place on the map: x = -220 + N (+0.001), y = -10 + Z.
using System.Globalization;
using Xunit;

public class LiseTests
{
    // The LISE load entry in the tool menu at the bottom right (DrawTool opens that menu).
    const string OpenLoadMenu = "click Canvas/RightBottomButton/DrawTool\nclick Canvas/RightBottomButton/Draw-Tool/LoadData\n";
    const string Ring = "Canvas/CalculationPlane/StorageRing-Plane";

    // Beam 24Mg; fragments with rates in five decades (22Na in two charge states); 45Al is not in the table.
    static string ProductionFile(params string[] fragments)
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("lise").FullName, "production.lpp");
        File.WriteAllLines(path, new[] { "LISE++ production file", "line1", "line2", "line3",
            "24Mg 140 MeV/u; dP/P = 0.5%", "line5", "line6", "line7", "Brho = 4.5000 Tm",
            "[Calculations]", "Nuclide Z A E dE T S Q Rate" }.Concat(fragments).Append("[End]"));
        return path;
    }

    static string[] Cell(Run run, string xy) =>
        run.Out.Split('\n').Where(l => l.TrimStart().StartsWith("Square(Clone) (" + xy + ") ")).ToArray();

    [Fact]
    public void LoadColourByRateThenExposureAndStorageRing()
    {
        var file = ProductionFile(
            "20Ne, 10, 20, 140.0, 0.5, 1.0, 0.9, 10+, 2.5e-1",
            "22Na, 11, 22, 140.0, 0.5, 1.0, 0.9, 11+, 4.0e-2",
            "22Na, 11, 22, 140.0, 0.5, 1.0, 0.9, 10+, 1.0e-3",
            "18O, 8, 18, 140.0, 0.5, 1.0, 0.9, 8+, 2.0e-4",
            "45Al, 13, 45, 140.0, 0.5, 1.0, 0.9, 13+, 5.0e-5",
            "14C, 6, 14, 140.0, 0.5, 1.0, 0.9, 6+, 3.0e-6");
        int cellsBefore = Run.Program("show NuclideMap").Lines("Square(Clone)").Count();
        var run = Run.Program(OpenLoadMenu + $"pick {file}\nclick Canvas/LoadMenu/Browse\nshow Canvas/LoadMenu/FilePath_Input\n" +
            "click Canvas/LoadMenu/Load\nkey L\nshow Canvas/ModeDisplay\nshow Canvas/Obj_Legend/Legend_Lise\nshow NuclideMap\n" +
            $"click Canvas/Calculation\nclick Canvas/CalculationPlane/StorageRing\ntype {Ring}/DurationExp 10\n" +
            $"type {Ring}/RingLength 128.8\ntype {Ring}/Gamma-t 1.4\nclick Canvas/CalculationPlane/Calculate\n" +
            $"show Canvas/Obj_Legend/Legend_Lise\nshow NuclideMap\nclick {Ring}/SigmaT-T/Large\nshow {Ring}\n" +
            "click Canvas/Calculation\nkey S\ntype Canvas/Table/InputField 43Al\nkey Return\nframes 3\nkey I\nframes 2\n" +
            $"show NuclideMap/Square(Clone)[{cellsBefore}]\nkey Alpha1\nframes 3");

        Assert.Contains($"input \"{file}\"", run.Line("FilePath_Input"));
        Assert.Contains("text \"Lise++ Data\"", run.Line("ModeDisplay"));
        // Legend after the load: one item a decade, -6 .. -1, from blue on; the rest hidden.
        string[] colours = { "rgb(0.02,0.02,1)", "rgb(0.02,0.216,1)", "rgb(0.02,0.412,1)", "rgb(0.02,0.608,1)", "rgb(0.02,0.804,1)", "rgb(0.02,1,0.804)" };
        var items = run.Out.Split('\n').SkipWhile(l => !l.StartsWith("Legend_Lise")).ToList();
        for (int k = 1; k <= 6; k++)
        {
            int at = items.FindIndex(l => l.StartsWith($"  {k} "));
            Assert.Contains(colours[k - 1], items[at]);
            Assert.Contains($"text \"{k - 7}\"", items[at + 1]);
        }
        Assert.Contains("  7 inactive", items);
        // The map: each fragment in its decade's colour, the beam black, the rest grey; 45Al got a cell of its own.
        Assert.Contains(colours[5], Cell(run, "-209.999,0")[0]);   // 20Ne
        Assert.Contains(colours[4], Cell(run, "-208.999,1")[0]);   // 22Na, both charge states
        Assert.Contains(colours[2], Cell(run, "-209.999,-2")[0]);  // 18O
        Assert.Contains(colours[0], Cell(run, "-211.999,-4")[0]);  // 14C
        Assert.Contains("rgb(0,0,0)", Cell(run, "-207.999,2")[0]);  // 24Mg, the beam
        Assert.Contains("rgb(0.5,0.5,0.5)", Cell(run, "-213.999,-4")[0]); // 12C, not produced
        var shown = run.Out.Split("\nNuclideMap ")[1].Split('\n').Where(l => l.TrimStart().StartsWith("Square(Clone) ")).ToList();
        Assert.Equal(cellsBefore + 1, shown.Count);
        Assert.Contains(colours[1], shown.Last());                 // 45Al
        // In view at zoom 4 (search 43Al), also after key I: its label is its first child, and it has no isomer square.
        var fragment = run.Out.Split("\nSquare(Clone) ")[1].Split('\n').Skip(1).TakeWhile(l => l.StartsWith("  ")).ToList();
        Assert.StartsWith("  NuclideInformation(Clone) ", fragment[0]);
        Assert.Contains("text \"45\\n\\n13\"", fragment[3]);
        Assert.DoesNotContain(fragment, l => l.Contains("Isomer1") || l.Contains("Isomer2"));
        Assert.DoesNotContain("exception", run.Err);               // also after mode 0 (key Alpha1)

        // 10 hours: counts 9000, 1476, 7.2, 1.8, 0.11 -> legend "0".."3" (decades of counts); 14C below one count is grey.
        var after = run.Out.Split("\nLegend_Lise ")[2].Split('\n');
        Assert.Contains("text \"3\"", after[after.ToList().FindIndex(l => l.StartsWith("  4 ")) + 1]);
        Assert.Contains("  5 inactive", after);
        Assert.Contains(colours[3], Cell(run, "-209.999,0")[1]);
        Assert.Contains(colours[3], Cell(run, "-208.999,1")[1]);
        Assert.Contains(colours[0], Cell(run, "-209.999,-2")[1]);
        Assert.Contains("rgb(0.5,0.5,0.5)", Cell(run, "-211.999,-4")[1]);

        // The ring: the centre time from the ring length and gamma-t; Brho and dP/P from the file; one chart point per
        // fully stripped fragment counted (20Ne 10+, 22Na 11+, 18O 8+); the middle T label halfway; the chart enlarged.
        Assert.Contains("input \"613.886\"", run.Line("ReTCenter"));
        Assert.Contains("input \"4.5\"", run.Line("Brho"));
        Assert.Contains("input \"0.5\"", run.Line("dP_P"));
        Assert.Equal(3, run.Lines("Point-0(Clone)").Count());
        float T(string n) => float.Parse(run.Line(n).Split('"')[1], CultureInfo.InvariantCulture);
        Assert.Equal((T("X-0") + T("X-4")) / 2, T("X-2"), 0.01f);
        Assert.Contains("text \"-\"", run.Lines("Text").Last());
    }

    [Fact]
    public void EachCalculationAndEachLoadStartsAfresh()
    {
        var first = ProductionFile("20Ne, 10, 20, 140.0, 0.5, 1.0, 0.9, 10+, 2.5e-1", "22Na, 11, 22, 140.0, 0.5, 1.0, 0.9, 11+, 4.0e-2",
            "22Na, 11, 22, 140.0, 0.5, 1.0, 0.9, 10+, 1.0e-3", "18O, 8, 18, 140.0, 0.5, 1.0, 0.9, 8+, 2.0e-4", "14C, 6, 14, 140.0, 0.5, 1.0, 0.9, 6+, 3.0e-6");
        var second = ProductionFile("20Ne, 10, 20, 140.0, 0.5, 1.0, 0.9, 10+, 2.5e-1", "22Na, 11, 22, 140.0, 0.5, 1.0, 0.9, 10+, 4.0e-2",
            "18O, 8, 18, 140.0, 0.5, 1.0, 0.9, 8+, 2.0e-2");
        var run = Run.Program(OpenLoadMenu + $"type Canvas/LoadMenu/FilePath_Input {first}\nclick Canvas/LoadMenu/Load\nkey L\n" +
            $"click Canvas/Calculation\nclick Canvas/CalculationPlane/StorageRing\ntype {Ring}/DurationExp 0\n" +
            $"type {Ring}/RingLength 128.8\ntype {Ring}/Gamma-t 1.4\nclick Canvas/CalculationPlane/Calculate\nshow Canvas/Obj_Legend/Legend_Lise\n" +
            $"type {Ring}/DurationExp 10\nclick Canvas/CalculationPlane/Calculate\nclick Canvas/CalculationPlane/Calculate\nshow {Ring}/SigmaT-T\n" +
            $"type Canvas/LoadMenu/FilePath_Input {second}\nclick Canvas/LoadMenu/Load\nkey L\nshow Canvas/Obj_Legend/Legend_Lise\n" +
            $"click Canvas/CalculationPlane/Calculate\nshow {Ring}/SigmaT-T");

        // No fragment reaches one count in 0 hours: every legend item is hidden.
        var none = run.Out.Split("Legend_Lise (")[1].Split("SigmaT-T (")[0];
        Assert.Contains("  1 inactive", none);
        Assert.DoesNotContain("error:", run.Out);
        // The second calculation redraws the three points; the second file, read alone, gives two decades and
        // two fully stripped fragments (20Ne 10+, 18O 8+), none of the first file's charge states.
        var charts = run.Out.Split("SigmaT-T (");
        Assert.Equal(3, charts[1].Split('\n').Count(l => l.StartsWith("  Point-0(Clone) ")));
        Assert.Contains("  3 inactive", charts[1].Split("Legend_Lise (")[1].Split('\n'));
        Assert.Equal(2, charts[2].Split('\n').Count(l => l.StartsWith("  Point-0(Clone) ")));
    }

    [Fact]
    public void CancelledBrowseMissingFileAndShortFileChangeNothing()
    {
        var shortFile = Path.Combine(Directory.CreateTempSubdirectory("lise").FullName, "short.lpp");
        File.WriteAllLines(shortFile, new[] { "LISE++ production file", "line1", "line2", "line3", "24Mg 140 MeV/u; dP/P = 0.5%" });
        var run = Run.Program(OpenLoadMenu + "type Canvas/LoadMenu/FilePath_Input /no/such/production.lpp\n" +
            "click Canvas/LoadMenu/Browse\nshow Canvas/LoadMenu/FilePath_Input\nclick Canvas/LoadMenu/Load\n" +
            "show Canvas/ModeDisplay\nshow Canvas/Calculation\n" +
            $"type Canvas/LoadMenu/FilePath_Input {shortFile}\nclick Canvas/LoadMenu/Load\nshow Canvas/ModeDisplay\nshow Canvas/Calculation");

        Assert.Contains("input \"/no/such/production.lpp\"", run.Line("FilePath_Input"));
        Assert.DoesNotContain(run.Lines("ModeDisplay"), l => l.Contains("Lise++"));
        Assert.All(run.Lines("Calculation"), l => Assert.EndsWith("inactive", l));
        Assert.Single(run.Err.Split('\n'), l => l.Contains("读取文件失败"));
    }
}
