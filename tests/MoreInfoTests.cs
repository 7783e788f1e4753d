// A click on a cell opens the detail panel, a click on its state row opens the "more information" panel
// (Show_MoreInformation.Show_More); a reference there opens the NSR link dialog (Paper_Location → Open_NSR), OK opens
// the link. The values are those of Data/.
using Xunit;

public class MoreInfoTests
{
    const string Nsr = "https://www.nndc.bnl.gov/nsr/?search-type=keynumber&key=";

    // Opens the detail panel of a ground state, then the more-information panel of one of its rows.
    static string Open(int a, int z, string row = "Isomer_Detial") => $"frames 3\nclick {Run.Cell(a, z)}\nclick {row}\n";

    [Fact]
    public void SecondaryMassShowsReactionConnectedIonReferencesAndEnergies()
    {
        var run = Run.Program(Open(13, 7) + "show MoreInformarion");
        Assert.Contains("text \"13N\"", run.Line("Name"));
        Assert.Contains("text \"Secondary\"", run.Line("PrimaryOrSecondary"));
        Assert.Contains("text \"12C(p,g)13N\"", run.Line("Data_Source_1"));
        Assert.Contains("text \"12C\"", run.Line("ConnectedIon"));
        Assert.Contains("text \"1987Ch03\" rgb(0,0,1)", run.Lines("Key").First());
        Assert.Contains("text \"1943.5(3)\"", run.Line("Value0"));
        Assert.Contains("text \"S(n)=20063.9(10)\"", run.Line("Sn"));
        Assert.Contains("text \"Q(2β-)= unknown\"", run.Line("Q_2beta"));
        Assert.Contains("text \"0__________________________________\"", run.Out);
    }

    [Fact]
    public void ReferenceShowsItsNsrLinkAndOkOpensIt()
    {
        var run = Run.Program(Open(13, 7) + "click MoreInformarion/SecondaryReferenceList/Reference1\nshow WebWarning_obj/NNDC-Web\n"
            + "click WebWarning_obj/OK\nshow WebWarning_obj");
        Assert.Contains($"input \"{Nsr}1999Ga35\"", run.Line("NNDC-Web"));
        Assert.Contains($"open URL: {Nsr}1999Ga35", run.Out);
        Assert.Contains("WebWarning_obj inactive", run.Out);
    }

    // A primary mass: its source rows (weight, reaction) and their papers; a paper opens the dialog, Cancel opens nothing.
    [Fact]
    public void PrimaryMassListsSourcesAndPapersAndAPaperOpensTheDialog()
    {
        var run = Run.Program(Open(2, 1) + "show MoreInformarion/SourceArea/Source_Primary\n"
            + "click MoreInformarion/SourceArea/Source_Primary/SourceRow1/PaperBlock/Paper0\nshow WebWarning_obj/NNDC-Web\n"
            + "click WebWarning_obj/Cancel\nshow WebWarning_obj");
        Assert.Equal(new[] { "text \"70\"", "text \"30\"" }, run.Lines("Weight").Skip(1).Select(l => l.Substring(l.IndexOf("text")).Split(" rgb")[0]));
        Assert.Contains("text \"2H-C.167\"", run.Lines("Reaction").Last());
        Assert.Contains("text \"1982Va13\" rgb(0,0,1)", run.Out);
        Assert.Contains($"input \"{Nsr}2015Za03\"", run.Line("NNDC-Web"));
        Assert.DoesNotContain("open URL", run.Out);
        Assert.Contains("WebWarning_obj inactive", run.Out);
    }

    // The close button closes the panel; the next state then opens (while open, Show_More does nothing); a key with
    // year digits below 29 gets "20".
    [Fact]
    public void ClosedPanelOpensForTheNextStateWithItsOwnKeys()
    {
        var run = Run.Program(Open(13, 7) + "click MoreInformarion/Close_MoreInformation\nshow MoreInformarion\nclick Show_Allotropic_state/Close\n"
            + Open(14, 6).Replace("frames 3\n", "") + "show MoreInformarion/Name\nshow MoreInformarion/SecondaryReferenceList");
        Assert.Contains("MoreInformarion inactive", run.Out);
        Assert.Contains("text \"14C\"", run.Line("Name"));
        Assert.Contains("text \"2010Ro36\" rgb(0,0,1)", run.Lines("Key").First());
    }

    // A ground state's level table lists its isomer under it: 26Al and 26Alm.
    [Fact]
    public void GroundStateLevelTableListsItsIsomer()
    {
        var run = Run.Program(Open(26, 13) + "show MoreInformarion/Ion_Detial");
        Assert.Contains("text \"m\"", run.Lines("State").Last());
        Assert.Contains("text \"228.306(13)\"", run.Lines("Ex").Last());
    }

    [Fact]
    public void Carbon12IsTheReferenceNucleus()
    {
        var run = Run.Program(Open(12, 6) + "show MoreInformarion");
        Assert.Contains("text \"Reference nuclei\"", run.Line("PrimaryOrSecondary"));
        Assert.Contains("SecondaryReferences inactive", run.Out);
    }

    // The hand cursor while the pointer is over a reference, the default once it leaves; none on mobile.
    [Fact]
    public void ReferenceShowsTheHandCursorWhileThePointerIsOverIt()
    {
        const string hover = "hover {0}/SecondaryReferenceList/SecondaryReferences\nhover {0}/SecondaryReferenceList/SecondaryReferences\nhover {0}/Name";
        var run = Run.Program(Open(13, 7) + string.Format(hover, "MoreInformarion"));
        Assert.Equal(new[] { "cursor: hand", "cursor: default" }, run.Lines("cursor:"));
        var mobile = Run.Program(Open(13, 7, "Isomer_Detial_0_Vertical") + string.Format(hover, "MoreInformarion_Vertical"), mobile: true);
        Assert.DoesNotContain("cursor:", mobile.Out);
    }

    // The portrait panel and its own dialog serve the portrait rows.
    [Fact]
    public void PortraitRowOpensThePortraitPanelAndDialog()
    {
        var run = Run.Program(Open(13, 7, "Isomer_Detial_0_Vertical") + "show MoreInformarion_Vertical/Name\n"
            + "click MoreInformarion_Vertical/SecondaryReferenceList/SecondaryReferences\nclick WebWarning_obj_Vertical/OK", mobile: true);
        Assert.Contains("text \"13N\"", run.Line("Name"));
        Assert.Contains($"open URL: {Nsr}1987Ch03", run.Out);
    }
}
