// The background palette, the notes with the exit dialog and the language switch, and the PNG
// sample, run from the program's start as a user does.
using Xunit;

public class NotesTests
{
    /// <summary>
    /// Writes a file holding only a PNG header of the given size, in a new temporary directory on
    /// each call. Width and height are four bytes each, most significant first, made by reversing
    /// BitConverter's little-endian bytes.
    /// </summary>
    static string Png(int width, int height)
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory("png").FullName, "image.png");
        var header = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' };
        var size = new[] { width, height }.SelectMany(v => BitConverter.GetBytes(v).Reverse());
        File.WriteAllBytes(path, header.Concat(size).Concat(new byte[] { 8, 2, 0, 0, 0, 0, 0, 0, 0 }).ToArray());
        return path;
    }

    /// <summary>
    /// Three scroll -1 steps zoom out so the count shows. Key B opens the palette, which two
    /// SV_Area points, a Hue_Bar point and DefaultColor then recolour; the last key B closes it.
    /// </summary>
    [Fact]
    public void PaletteColoursTheBackdropAndResets()
    {
        // Zoomed out, the count of coloured nuclides shows; its text follows BlackGround as the grid lines do.
        var run = Run.Program(string.Join("\n",
            "scroll -1", "scroll -1", "scroll -1", "key B",
            "point Color_palette/SV_Area 0.9 0.1", "show BackGround", "show obj_show_Number", "show NuclideMap/Z line 10",
            "point Color_palette/SV_Area 0.2 0.95", "show BackGround", "show obj_show_Number", "show NuclideMap/Z line 10",
            "point Color_palette/Hue_Bar 0.5 0.5", "show BackGround",
            "click Color_palette/DefaultColor", "show BackGround", "show obj_show_Number", "key B", "show Color_palette"));
        Assert.Equal(new[]
        {
            "BackGround (0,0) camera background rgb(0.1,0.01,0.01) size 5",
            "BackGround (0,0) camera background rgb(0.95,0.76,0.76) size 5",
            "BackGround (0,0) camera background rgb(0.76,0.95,0.95) size 5",
            "BackGround (0,0) camera background rgb(0.424,0.424,0.424) size 5",
        }, run.Lines("BackGround"));
        // The count text is white on the dark backdrop, black on the light one, and white again
        // after the reset.
        Assert.Equal(new[] { "rgb(1,1,1)", "rgb(0,0,0)", "rgb(1,1,1)" }, run.Lines("obj_show_Number").Select(l => l.Split(' ').Last()));
        // The grid lines and their numbers: light grey on a dark background, dark grey on a light one.
        Assert.Equal(new[] { "rgb(0.8,0.8,0.8)", "rgb(0.3,0.3,0.3)" }, run.Lines("Z line 10").Select(l => l.Split(' ')[5]));
        // The grid numbers, whose last field is their colour, follow the grid lines.
        Assert.Equal(new[] { "rgb(0.8,0.8,0.8)", "rgb(0.3,0.3,0.3)" }, run.Lines("Name(Clone)").Select(l => l.Split(' ').Last()));
        Assert.Equal("Color_palette inactive", run.Line("Color_palette"));
    }

    [Fact]
    public void HelpExitDialogSettingsLanguageAndQuit()
    {
        // H toggles help. Escape opens the exit dialog and N answers it, the settings change the
        // language, and H and A open help and about, which a screen size change closes. Escape
        // then Y quits.
        var run = Run.Program(string.Join("\n",
            "key H", "show Obj_Help_Note/Panel", "key H", "show Obj_Help_Note/Panel",
            "show Obj_neutron/Text", "key Escape", "show Esc_obj/Panel", "key N", "show Esc_obj/Panel", "show Obj_neutron/Text",
            "click Setting/Set_parameters", "show Setting/Setting_Panel",
            "click Setting/Setting_Panel/Change_Language", "show Setting/Setting_Panel",
            "key H", "key A", "show Obj_Help_Note/Panel", "show Obj_About_Note/Panel",
            "screen 1080 1920", "show Obj_Help_Note/Panel", "show Obj_About_Note/Panel",
            "key Escape", "key Y", "show Esc_obj"));
        // The Panel lines in order: help on, help off, dialog open, dialog closed, help and about
        // open, then both closed after the size change.
        var panels = run.Lines("Panel").ToList();
        Assert.StartsWith("Panel (", panels[0]);
        Assert.Equal("Panel inactive", panels[1]);
        Assert.StartsWith("Panel (", panels[2]);
        Assert.Equal("Panel inactive", panels[3]);
        // The two unindented neutron-filter texts must match: the N pressed while the dialog is
        // open answers it and does not also switch the filter.
        var neutron = run.Lines("Text").Where(l => !l.StartsWith(" ")).ToList();
        Assert.Equal(neutron[0], neutron[1]);
        Assert.StartsWith("Setting_Panel (", run.Lines("Setting_Panel").First());
        Assert.Equal("Setting_Panel inactive", run.Lines("Setting_Panel").Last());
        Assert.Equal("English inactive", run.Lines("English").Last().Trim());
        Assert.StartsWith("Chinese (", run.Lines("Chinese").Last().Trim());
        Assert.StartsWith("Panel (", panels[4]);
        Assert.StartsWith("Panel (", panels[5]);
        Assert.Equal("Panel inactive", panels[6]);
        Assert.Equal("Panel inactive", panels[7]);
        // Y quits, so the last show never runs and only the quit message on standard error
        // remains.
        Assert.Empty(run.Lines("Esc_obj"));
        Assert.Contains("Quit", run.Err);
    }

    // Escape closes one thing per press: help, then the more-information panel, then the detail panel (13N's), then it
    // opens the exit dialog; Escape with the dialog open quits.
    [Fact]
    public void EscapeClosesOnePanelPerPressThenOpensTheDialogThenQuits()
    {
        // 13N's detail panel and its more-information panel are open before help. Four Escapes
        // close them in turn and then open the dialog, and the fifth Escape quits.
        var run = Run.Program(string.Join("\n",
            "frames 3", "click " + Run.Cell(13, 7), "click Isomer_Detial", "key H",
            "key Escape", "show Obj_Help_Note/Panel", "show MoreInformarion",
            "key Escape", "show MoreInformarion", "show Show_Allotropic_state",
            "key Escape", "show Show_Allotropic_state", "key Escape", "show Esc_obj/Panel", "key Escape", "show Esc_obj"));
        // Line takes the first Panel line, which is the help panel after the first Escape; the
        // last Panel line is the exit dialog.
        Assert.Equal("Panel inactive", run.Line("Panel"));
        Assert.Equal(new[] { false, true }, run.Lines("MoreInformarion").Select(l => l.EndsWith("inactive")));
        Assert.Equal(new[] { false, true }, run.Lines("Show_Allotropic_state").Select(l => l.EndsWith("inactive")));
        Assert.StartsWith("Panel (", run.Lines("Panel").Last());
        Assert.Empty(run.Lines("Esc_obj"));
    }

    [Fact]
    public void PngOpensIntoTheRawImage_CancelledDialogChangesNothing()
    {
        // A click with no pick queued before it acts as a cancelled dialog. The pick answers only
        // the second click, so the third click leaves the 3x2 texture in place.
        var run = Run.Program(string.Join("\n",
            "click OpenFileImage/Open_PNG", "show OpenFileImage/RawImage",
            "pick " + Png(3, 2), "click OpenFileImage/Open_PNG", "show OpenFileImage/RawImage",
            "click OpenFileImage/Open_PNG", "show OpenFileImage/RawImage"));
        var images = run.Lines("RawImage").ToList();
        Assert.EndsWith(" no texture", images[0]);
        Assert.EndsWith(" texture 3x2", images[1]);
        Assert.EndsWith(" texture 3x2", images[2]);
    }
}
