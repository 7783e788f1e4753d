// A click on a cell opens the detail panel of its states; user values entered on a row are kept in
// persistentDataPath/UserInput_NP.txt and shown on the row.
using Xunit;

/// <summary>
/// Each test runs the program on a script of frames, clicks, typed text, keys and show commands,
/// then checks the printed object lines and the user file left in the run's data folder.
/// </summary>
public class DetailTests
{
    const string Panel = "Canvas/Show_Allotropic_state";
    const string Row1 = Panel + "/Isomer_Lise/Isomer_Detial/Input_UserValue";
    const string Input = Panel + "/User-Input/";

    /// <summary>
    /// The byte-order mark is trimmed so the text compares equal to plain strings, and a file
    /// emptied by a delete trims to "".
    /// </summary>
    static string UserFile(Run run) => File.ReadAllText(Path.Combine(run.DataPath, "UserInput_NP.txt")).TrimStart('\uFEFF');

    [Fact]
    public void ClickOnACellShowsItsStatesAndZoomsInWhenZoomedOut()
    {
        var run = Run.Program($"""
            frames 3
            click {Run.Cell(26, 13)}
            click {Run.Cell(12, 6)}
            show {Panel}
            click {Panel}/Close
            show {Panel}
            click {Run.Cell(12, 6)} 1
            show {Panel}
            click {Run.Cell(12, 6)}
            show {Panel}/Isomer_Lise/Isomer_Detial
            key Escape
            scroll -0.5
            show Canvas/obj_show_Number
            click {Run.Cell(26, 13)}
            show {Panel}
            show Canvas/obj_show_Number
            """);
        // The first "Show_Allotropic_state inactive" comes from the show after Close, so every
        // line before it belongs to the panel's first show, which holds 26Al.
        var lines = run.Out.Split('\n').Select(l => l.Trim()).ToList();
        int closed = lines.IndexOf("Show_Allotropic_state inactive");
        var al = lines.Take(closed).ToList();
        Assert.Contains(al, l => l.StartsWith("Detial_Name ") && l.Contains("text \"Al\""));
        Assert.Contains(al, l => l.StartsWith("A ") && l.Contains("text \"26\""));
        // Label, mass excess, half-life, decay and spin of the gs row and the m row.
        foreach (var t in new[] { "gs", "-12210.30(6)", "717(24) ky", "β+=100%", "5+", "m", "-11982.00(6)", "6.346(2) s", "228.306(13)", "0+" })
            Assert.Contains(al, l => l.Contains($"text \"{t}\""));
        // 26Al has only two states here, so the spare row Isomer_Detial2 stays hidden.
        Assert.Contains("Isomer_Detial2 inactive", al);
        // The show after the click that passes the extra 1 must still find the panel closed.
        Assert.Equal("Show_Allotropic_state inactive", lines[closed + 1]);
        // The next HalfLife line after that comes from the later plain click on cell (12, 6),
        // whose state is stable.
        int c = lines.FindIndex(closed + 2, l => l.StartsWith("HalfLife "));
        Assert.Contains("text \"stable\"", lines[c]);
        int n = lines.FindIndex(c, l => l.StartsWith("obj_show_Number"));
        Assert.DoesNotContain("inactive", lines[n]);
        // Clicking (26, 13) after Escape and the scroll hides both the panel and the number
        // object.
        Assert.Equal(new[] { "Show_Allotropic_state inactive", "obj_show_Number inactive" }, lines.Skip(n + 1).Take(2));
    }

    [Fact]
    public void UserValuesAreSavedReplacedAndDeleted()
    {
        var run = Run.Program($"""
            frames 3
            click {Run.Cell(26, 13)}
            click {Row1}
            type {Input}ME_Input -12000.5(3)
            type {Input}HL_Input 700 ky
            type {Input}Note_Input my note
            click {Row1}
            show {Panel}/Isomer_Lise/Isomer_Detial/User-Set
            """);
        // The fields are A, Z, the row's state label, mass excess, half-life and note, separated
        // by three spaces.
        Assert.Equal("26   13   gs   -12000.5(3)   700 ky   my note", UserFile(run).Trim());
        Assert.Contains("text \"-12000.5(3)\"", run.Line("Energy-user"));
        Assert.Contains("text \"my note\"", run.Line("Notes-user"));

        // This run reuses the first run's data folder, so the saved line is read back and marked
        // on the cell.
        run = Run.Program($"""
            frames 3
            show {Run.Cell(26, 13)}/NuclideInformation(Clone)/UserRecord
            click {Run.Cell(26, 13)}
            show {Panel}/Isomer_Lise/Isomer_Detial/User-Set
            click {Row1}
            type {Input}ME_Input -12001
            click {Row1}
            """, run.DataPath);
        Assert.Contains("text \"700 ky\"", run.Line("HalfLife-user"));
        Assert.DoesNotContain("inactive", run.Line("UserRecord"));       // the cell's marker of a saved value
        // Only ME was typed in this edit, so the replaced line writes '#' for the half-life and
        // the note, although the row still showed "700 ky" before the edit.
        Assert.Equal("26   13   gs   -12001   #   #", UserFile(run).Trim());

        // A row clicked open and closed with nothing typed has its saved line deleted, and the
        // user row is hidden.
        run = Run.Program($"""
            frames 3
            click {Run.Cell(26, 13)}
            click {Row1}
            click {Row1}
            show {Panel}/Isomer_Lise/Isomer_Detial/User-Set
            """, run.DataPath);
        Assert.Equal("", UserFile(run).Trim());
        Assert.Contains("User-Set inactive", run.Out);
    }

    // Lines are matched on A, Z and the row's state label; a replace or a delete keeps every other line in its place.
    [Fact]
    public void OnlyTheLineOfThatStateIsReplacedOrDeleted()
    {
        var dir = Directory.CreateTempSubdirectory("nuclidemap").FullName;
        // Seeded with a comment line, an m line listed before the gs line, and a line for another
        // cell that must not be touched.
        File.WriteAllLines(Path.Combine(dir, "UserInput_NP.txt"), new[]
            { "# mine", "26   13   m   -11980   6 s   isomer", "26   13   gs   -12000   #   old", "27   13   gs   #   #   other" });
        var run = Run.Program($"""
            frames 3
            click {Run.Cell(26, 13)}
            show {Panel}/Isomer_Lise
            click {Row1}
            type {Input}ME_Input -12002
            click {Row1}
            """, dir);
        // Rows show their notes in gs, m order, not in the file's m, gs order.
        Assert.Equal(new[] { "old", "isomer" }, run.Lines("Notes-user").Select(l => l.Split('"')[1]));
        // Replaced in place: the comment, the m line and the 27 13 line keep their positions.
        Assert.Equal("# mine\n26   13   m   -11980   6 s   isomer\n26   13   gs   -12002   #   #\n27   13   gs   #   #   other", UserFile(run).Trim());

        run = Run.Program($"""
            frames 3
            click {Run.Cell(26, 13)}
            click {Row1}
            click {Row1}
            """, dir);
        Assert.Equal("# mine\n26   13   m   -11980   6 s   isomer\n27   13   gs   #   #   other", UserFile(run).Trim());
    }
}
