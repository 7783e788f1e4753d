// The mobile build (--mobile, a portrait 1080x2340 screen): the portrait panel set, pinch zoom and one-finger
// pan, the portrait mode menu, and the panel sets swapped when the screen turns. The values are those of Data/.
using Xunit;

public class MobileTests
{
    [Fact]
    public void PortraitPanelPinchSwipeTurnAndPortraitMenu()
    {
        var run = Run.Program($"""
            frames 3
            show Canvas/Obj_Help_Note
            show Canvas/LeftBottomButton/ModeMenu/theory
            click {Run.Cell(14, 6)}
            show Canvas/ShowAllotropic_Vertical
            screen 2340 1080
            show Canvas/ShowAllotropic_Vertical
            show Canvas/ModeDisplay_Vertical
            show Canvas/ModeDisplay
            screen 1080 2340
            click Canvas/LeftBottomButton_Vertical/Mode
            click Canvas/LeftBottomButton_Vertical/ModeMenu_Vertical/Half-life
            show Canvas/ModeDisplay_Vertical
            pinch 200
            show {Run.Cell(14, 6)}
            swipe -100 0
            show Main Camera
            """, mobile: true);
        Assert.DoesNotContain("error:", run.Out);
        Assert.Equal("Obj_Help_Note inactive", run.Line("Obj_Help_Note"));
        Assert.Equal("theory inactive", run.Line("theory"));
        foreach (var t in new[] { "14 C", "z= 6", "n= 8", "5.70(3) ky", "β-=100%", "S(n)=8176.4339(40)", "S(p)=20831.3(10)",
            "Q(α)=-12012.51(8)", "Q(β-)=156.4763(40)", "Q(β+)=-20644(21)", "S(2n)=13122.743(4)", "Q(2β+)=-36930(130)" })
            Assert.Contains($"text \"{t}\"", run.Out);
        Assert.Equal("ShowAllotropic_Vertical inactive", run.Lines("ShowAllotropic_Vertical").Last());
        Assert.Equal("ModeDisplay_Vertical inactive", run.Line("ModeDisplay_Vertical"));
        Assert.StartsWith("ModeDisplay (", run.Line("ModeDisplay"));
        Assert.Contains("text \"Half-life\"", run.Lines("ModeDisplay_Vertical").Last());
        // At scale 1 14C's cell is at (-211.999,-4) and the camera at (-210,0); the pinch doubles the scale and the camera's
        // offset from the map, and a 100 px swipe to the left moves the camera 100·0.012·1.5 to the right.
        Assert.StartsWith("Square(Clone) (-223.998,-8)", run.Line("Square(Clone)"));
        Assert.StartsWith("Main Camera (-218.2,0)", run.Line("Main Camera"));
    }

    // A size change closes the open detail and more-information panels; on a landscape screen a click fills the landscape
    // panel; the hotkeys are off in the mobile build.
    [Fact]
    public void TurnClosesOpenPanelsThenLandscapeClickFillsLandscapePanelAndKeysDoNothing()
    {
        var run = Run.Program($"""
            frames 3
            click {Run.Cell(13, 7)}
            click Canvas/ShowAllotropic_Vertical/Isomer_Lise/Isomer_Detial_0_Vertical
            show MoreInformarion_Vertical/Name
            screen 2340 1080
            show MoreInformarion_Vertical
            show Canvas/ShowAllotropic_Vertical
            click {Run.Cell(14, 6)}
            show Canvas/Show_Allotropic_state/Detial_Name
            show Canvas/ShowAllotropic_Vertical
            key Alpha2
            show Canvas/ModeDisplay
            """, mobile: true);
        Assert.DoesNotContain("error:", run.Out);
        Assert.Contains("text \"13N\"", run.Line("Name"));
        Assert.Equal("MoreInformarion_Vertical inactive", run.Line("MoreInformarion_Vertical"));
        Assert.Equal(new[] { "ShowAllotropic_Vertical inactive", "ShowAllotropic_Vertical inactive" }, run.Lines("ShowAllotropic_Vertical"));
        Assert.Contains("text \"C\"", run.Line("Detial_Name"));
        Assert.Contains("text \"Decay\"", run.Line("ModeDisplay"));
    }

    // Q(β+) is the Z-1 neighbour's Q(β-) with its sign flipped, a '-' taken away (14O from 14N) as well as put on (14C).
    [Fact]
    public void PortraitQBetaPlusDropsTheNeighboursMinusSign()
    {
        var run = Run.Program($"frames 3\nclick {Run.Cell(14, 8)}\nshow Canvas/ShowAllotropic_Vertical", mobile: true);
        Assert.Contains("text \"Q(β+)=5144.36(11)\"", run.Line("SPE_B_Vertical"));
        Assert.Contains("text \"Q(2β+)=4987.89(11)\"", run.Line("SPE_2B_Vertical"));
    }

    // On the portrait screen the camera's trigger box is as narrow as the view: a cell 8 units right of the camera
    // (22C) gets no label, 14C 2 units left of it does.
    [Fact]
    public void PortraitViewLabelsOnlyTheCellsInIt()
    {
        var run = Run.Program($"frames 3\nshow {Run.Cell(22, 6)}\nshow {Run.Cell(14, 6)}", mobile: true);
        Assert.Single(run.Lines("NuclideInformation(Clone)"));
        Assert.Contains("(-211.999,-4)", run.Line("NuclideInformation(Clone)"));
    }

    // The quick search on mobile: the soft keyboard's Done (the end of the edit) sends the search of the picker it was typed in:
    // landscape, then portrait; a name that does not exist shows the error box. 26Al at MaxScale 4 is at (-228,12),
    // 16O (the first O) at (-232,-8).
    [Fact]
    public void SearchIsSentWhenTheEditEndsInEitherPicker()
    {
        var run = Run.Program("""
            screen 2340 1080
            click Canvas/PeriodicTable/Search
            type Canvas/Table/InputField 26Al
            show Main Camera
            show Canvas/Table
            screen 1080 2340
            click Canvas/PeriodicTable_Vertical/Search
            type Canvas/Table_Vertical/InputField o
            show Main Camera
            show Canvas/Table_Vertical
            click Canvas/PeriodicTable_Vertical/Search
            type Canvas/Table_Vertical/InputField 99Xx
            show Canvas/Locate_Error
            """, mobile: true);
        Assert.Equal(new[] { "Main Camera (-228,12)", "Main Camera (-232,-8)" }, run.Lines("Main Camera").Select(l => l[..l.IndexOf(')')] + ")"));
        Assert.Equal("Table inactive", run.Line("Table"));
        Assert.Equal("Table_Vertical inactive", run.Line("Table_Vertical"));
        Assert.Contains("alpha 1", run.Line("Locate_Error"));
    }
}
