/*
 * Colours each nuclide cell under this GameObject for the display mode held in User.Show_Mode, and
 * keeps User.showIonNumber equal to how many cells stay visible. Update watches three things: the
 * select flag, the mode with its refresh stamp, and the Zoom scale. On a mode change it visits
 * every child that has a Show_Name, rebuilds the cell's Mass_Self label through ChangeInformation,
 * clears the per-cell flags, and calls the one Mode_ method that matches the mode. Each Mode_
 * method finds the cell's record in Creat_Nuclide_Map.AME_Data through Show_Name.AME_Location. It
 * then picks a fill and a legend category, greys the cell for the parity and legend filters, and
 * colours the labels from the shared Dark_backGround flag. Leaving select mode restores selected
 * cells, and crossing zoom scale 0.5 rescales every cell through Change_ScaleRate.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using System.Linq;

// For Show_mode
public class ShowColor : MonoBehaviour {
    /// <summary>
    /// Colours every nuclide cell under this transform for the mode in User.Show_Mode. Mode_Use
    /// starts at -1 so the first frame after map creation always triggers a full repaint.
    /// </summary>
    public int Mode_Use = -1;
    /// <summary>
    /// Last User.Refresh_Show_Mode value that was applied. A different value forces a repaint in
    /// the same mode.
    /// </summary>
    int Has_Refresh = -1;
    /// <summary>
    /// Must point at the object that carries both the User and the Creat_Nuclide_Map components.
    /// Every mode reads User.Show_Mode_Child and writes User.showIonNumber through it, and Update
    /// reads Creat_Nuclide_Map.Create_Over from it before any repaint.
    /// </summary>
    public GameObject Player_Setting;
    /// <summary>
    /// Shared across cells and set by the mode methods for each cell before the text colour is
    /// chosen. It also holds whatever the previous cell left until a mode overwrites it.
    /// </summary>
    bool Dark_backGround = false;
    /// <summary>
    /// This component's own flag, not the Show_Name field of the same name that Update clears for
    /// each cell. The code in this class only ever assigns false to it, at the start of most mode
    /// methods.
    /// </summary>
    public bool NotShowinThisMode;
    /// <summary>
    /// A mode method sets this true once it reaches its label-colouring block. Update clears it
    /// before each cell. If it is still false after the first call, which happens for cells with
    /// NoTxetInformation set, Update calls the same mode a second time.
    /// </summary>
    public bool TextColorChanged = false;
    /// <summary>
    /// Whether the current cell's box has already been coloured in this pass. Update clears it
    /// before each cell.
    /// </summary>
    bool BoxColorChanged = false;
    /// <summary>
    /// Only Mode_ShowLiseData reads this. Cells are coloured by looking up its children by name, so
    /// a degree or exponent with no child of that name makes Find return null and the following
    /// GetComponent call throw.
    /// </summary>
    public GameObject Legend_Lise_obj;
    /// <summary>
    /// Counts repaint passes so the mode is stored only after the third one.
    /// </summary>
    int Srart_Refresh = 0;

    /// <summary>
    /// Empty on purpose. All work happens in Update, which waits for Creat_Nuclide_Map.Create_Over
    /// before painting anything.
    /// </summary>
    void Start() {
    }

    /// <summary>
    /// Decay-type mode. Category indices (1–9) index User.Show_Mode_Child for the legend filter.
    /// </summary>
    void Mode_0(GameObject Nuclide_obj) {
        // Each call turns the cell's renderer on, including Update's possible second call for the
        // same cell.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        // Category 9 is the default legend index. A cell that matches no decay flag, or that is a
        // new nucleus, keeps it, so Show_Mode_Child[9] decides whether those cells stay visible.
        int color = 9;
        int AME_Location, IsomerNumber;

        // AME_Location is the cell's index into Creat_Nuclide_Map.AME_Data. Every decay, parity
        // and stable field read below comes from that one record.
        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        // The box block runs at most once per cell in a pass. Update clears BoxColorChanged before
        // the first call, and this block sets it, so a second call skips the fill and the count.
        if (!BoxColorChanged) {
            NotShowinThisMode = false;
            // Each cell first counts as visible. The legend filter further down takes the one back
            // when the cell is hidden, so every cell adds either 0 or 1 to the total.
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            BoxColorChanged = true;
            Dark_backGround = false;
            // White is the base fill that new nuclei, and records with none of the flags below,
            // keep until the filters run.
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            // New nuclei skip the whole decay chain and keep category 9. The NewNucleus test in
            // the legend filter below then greys them anyway.
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                // In this chain the later check wins. Effective precedence is stable > SF > p >
                // β+/EC > β- > n > α, and cells that match none keep category 9 with a white box.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Alpha_Decay == 1) {
                    // A record with both Alpha_Decay 1 and B_Decay 1 is yellow here and then
                    // orange at the β+/EC check, ending as category 4, because later checks
                    // overwrite both the fill and the category.
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.yellow;
                    color = 2;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].n_Decay == 1) {
                    // Channels are written as 0–255 integers and divided by 255f below, so 132,
                    // 112, 255 becomes about (0.52, 0.44, 1.0) in Unity's 0–1 colour range.
                    float R, G, B;
                    R = 132;
                    G = 112;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    color = 6;
                }
                // B_Decay -1 is the β- case. A B_Decay of 1 is handled together with EC_Decay in
                // the next check, so the same field picks two different categories by its sign.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].B_Decay == -1) {
                    // β- and stable fills are dark, and Show_Name.Dark_backGround tells the label
                    // to switch to light text.
                    Dark_backGround = true;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.blue;
                    color = 3;
                }
                // Only the β- and stable checks change Dark_backGround. A record that is β- and
                // also β+/EC, p or SF therefore keeps the dark flag under the lighter fill chosen
                // later.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].B_Decay == 1 || Creat_Nuclide_Map.AME_Data[AME_Location].EC_Decay == 1) {
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(255f / 255f, 145f / 255f, 40f / 255f);
                    color = 4;
                }
                // p_Decay gives red category 5. It is overridden only by SF_Decay or stable
                // further down.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].p_Decay == 1) {
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.red;
                    color = 5;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].SF_Decay == 1) {
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.green;
                    color = 7;
                }
                // A stable record that also has decay flags still ends black as category 1,
                // because this check runs last in the chain.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].stable) {
                    Dark_backGround = true;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.black;
                    color = 1;
                }
            }
            // Parity filter: a value of 2 greys even Z (or N) and 1 greys odd. This only
            // recolours; unlike the legend filter below, it does not change showIonNumber.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                // This check leaves Dark_backGround as the decay chain set it, so a greyed stable
                // or β- cell still reports a dark background to Show_Name. For example, with
                // Z_odd_even 2, Z = 50 greys the cell and Z = 51 does not.
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }

            // Cells whose category is switched off in the legend, and new nuclei, are greyed and
            // removed from the visible count.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                // In this mode color reaches 9, so Show_Mode_Child must have at least ten entries.
                // Hidden cells lose the dark flag so Show_Name reports a light background for the
                // grey box.
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                // This cancels the +1 added at the start of the block, so a hidden cell nets zero
                // in showIonNumber.
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            // Written after both filters, so Show_Name holds the dark flag for the box as it is
            // finally drawn.
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }

        // Isomer_showNumber selects which child of the cell holds the label set on screen. The
        // loop below only touches that child's children.
        IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;
        // Cells flagged NoTxetInformation skip the label pass and leave TextColorChanged false.
        // That is what makes Update call this mode a second time for them.
        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            TextColorChanged = true;
            // Only children that carry a TextMesh are recoloured. Any other child of the isomer
            // object is passed over.
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    // Label colour here follows the decay data, not Dark_backGround. Stable and β-
                    // cells keep white text even when the box has been greyed.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].stable || Creat_Nuclide_Map.AME_Data[AME_Location].B_Decay == -1) {
                        // For example, a greyed stable cell still gets white text here, because
                        // this test reads the record and not the box colour.
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }

    }//Mode_0End

    /// <summary>
    /// Half-life mode, bucketed by Halflife_Unit string rather than by a numeric value.
    /// </summary>
    void Mode_1(GameObject Nuclide_obj) {
        // Each mode method starts the same way: the renderer is turned on and the cell's record
        // index is taken from Show_Name.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        // In this block the steps run in order: fallback fill, unit checks, parity grey, legend
        // grey. Each later step can overwrite the fill chosen by the earlier ones.
        if (!BoxColorChanged) {
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            NotShowinThisMode = false;
            BoxColorChanged = true;
            // Purple fill with category 11 is the fallback for cells whose half-life unit matches
            // none below, and for new nuclei.
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(135f / 255f, 0f, 188f / 255f);
            // The fallback category is 11, so Show_Mode_Child needs at least twelve entries in
            // this mode.
            int color = 11;
            // New nuclei skip all unit checks and keep the purple fallback until the NewNucleus
            // test in the legend filter greys them.
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {

                // Units from Ty upward share the black category 1. The later checks override this
                // chain, so the last match wins.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Gy"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Ey"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Py"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Zy"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Yy"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Ty") {
                    // Halflife_Unit is compared with ordinal, case-sensitive string equality. A
                    // unit stored as "gy", or with surrounding spaces, matches none of the checks
                    // and keeps the purple fallback.
                    color = 1;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }


                // Year-scale units from ky to 'y' share dark blue, category 2.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "y"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "My"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "Ky"
                    || Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "ky") {
                    // "Ky" and "ky" are both listed because the equality test is case-sensitive.
                    // "My" falls in the same dark-blue category 2.
                    color = 2;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 90;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    // The dark-blue fill 0,0,90 takes light text, like the black band above.
                    Dark_backGround = true;
                }

                // Stable nuclides reuse category 1, but any later unit match below still replaces
                // this colour.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].stable) {
                    color = 1;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.black;
                    Dark_backGround = true;
                }
                // Units from "d" to "ps" each set one category from 3 to 10. Only "d" keeps
                // Dark_backGround true; from "h" onward the fills are light and take dark text.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "d") {
                    color = 3;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }

                // For example, a record whose unit is "h" ends cyan 0,255,255 as category 4 with
                // black labels, unless a filter greys it.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "h") {
                    color = 4;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }

                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "m") {
                    color = 5;
                    float R, G, B;
                    R = 00;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }

                // A record with unit "s" gets the pale yellow 255,255,88, about (1.0, 1.0, 0.35),
                // as category 6.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "s") {
                    color = 6;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 88;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }

                // Milliseconds give orange 255,150,0 and category 7. The bands from here down move
                // from orange through red to magenta.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "ms") {
                    color = 7;
                    float R, G, B;
                    R = 255;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "us") {
                    color = 8;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 80;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                }
                // Category 9 in this mode is the nanosecond band, not a fallback as it is in some
                // other modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "ns") {
                    color = 9;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                }

                // "ps" is the last unit tested. Any unit not named in this method keeps the purple
                // 135,0,188 fill and category 11.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Halflife_Unit == "ps") {
                    color = 10;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                }

            }

            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                // Unlike Mode_0, this mode clears the dark flag when the parity filter greys the
                // box, so the labels on a grey cell turn black.
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Index 11 is reachable here, so hiding legend entry 11 greys every cell whose unit
            // matched nothing, together with the new nuclei.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            // Written before the labels are coloured, so Show_Name and the TextMesh colours agree
            // on the final background.
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }

        // On Update's second call for a NoTxetInformation cell, this block is skipped again and
        // the box block is already done. That call then only turns the renderer on.
        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    // White text goes on the dark fills (black, dark blue, blue). Every grey or
                    // light fill gets black text.
                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }// Mode_1 End

    /// <summary>
    /// Mass-uncertainty mode, based on double_MassError, with extrapolated masses as their own
    /// category.
    /// </summary>
    void Mode_2(GameObject Nuclide_obj) {
        // In this mode BoxColorChanged is set later than in the other modes. The box block can
        // therefore finish every check before the flag is raised.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        if (!BoxColorChanged) {
            // Category 8 is both the default and the band for errors of 1000 or more. Hiding
            // legend entry 8 hides both kinds of cell.
            int color = 8;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            NotShowinThisMode = false;
            // White is the base fill for new nuclei, which skip all checks below.
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                // have_color is local to this call. The first-match-wins rule applies only within
                // one cell's chain and resets for the next cell.
                bool have_color = false;
                if (Creat_Nuclide_Map.AME_Data[AME_Location].dMass == null) {
                    color = 8;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                }
                // An empty dMass sets white category 8 but leaves have_color false, so the checks
                // below can still override it.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].dMass.Length < 1) {
                    color = 8;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                }

                // have_color makes this chain first-match-wins. Extrapolated masses take
                // precedence over every error band.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].Extrapolated) {
                    // Extrapolated is tested before any numeric band, so an extrapolated record
                    // shows magenta category 7 whatever its double_MassError is.
                    color = 7;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                    Dark_backGround = false;
                }

                // Error thresholds rise 1, 5, 10, 50, 100, 1000, and the first one exceeded picks
                // the band. For example, double_MassError 7 skips <1 and <5, then matches <10 and
                // gives category 3 (green).
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError < 1) {
                    // The strict bound < 1 also takes an error of exactly zero, and any negative
                    // value, into black category 1.
                    color = 1;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                    Dark_backGround = true;
                }
                // For example, double_MassError 3 fails < 1 and stops here as dark green 0,40,0,
                // category 2, with light text.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError < 5) {
                    color = 2;
                    Dark_backGround = true;
                    float R, G, B;
                    R = 0;
                    G = 40;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                }


                // Every bound is strict, so an error of exactly 5 fails < 5 and lands in this band
                // as category 3.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError < 10) {
                    color = 3;
                    Dark_backGround = true;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                }
                // Errors from 10 up to but not including 50 are yellow, category 4, with dark
                // text.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError < 50) {
                    color = 4;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                }


                // Errors from 50 up to 100 are orange 255,133,0, category 5.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError < 100) {
                    color = 5;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 133;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                }
                // An error of 999.9 is still category 6. Exactly 1000 fails this test and moves to
                // the last check.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError < 1000) {
                    color = 6;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    have_color = true;
                }


                // Errors of 1000 or more reuse the red fill but fall into category 8, so the
                // legend can hide them separately from category 6.
                if (!have_color && Creat_Nuclide_Map.AME_Data[AME_Location].double_MassError >= 1000) {
                    // This is the last check, so it does not need to set have_color. Its fill
                    // matches category 6, and only the legend index separates the two.
                    color = 8;
                    Dark_backGround = false;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                }
            }
            // This is written before the parity and legend filters, so Show_Name keeps the band's
            // dark flag even when the box ends grey. The local flag, which drives the labels, is
            // cleared by those filters.
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
            // Set only after the box is fully coloured. The text block below depends on it.
            BoxColorChanged = true;

            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // color is at most 8 in this mode, so Show_Mode_Child needs nine entries. A new
            // nucleus is greyed here whatever its category.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }
        // BoxColorChanged is true here on both calls: set just above on the first, already set on
        // the second. The label block is therefore gated only by NoTxetInformation.
        if (BoxColorChanged) {
            //Text Color
            if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
                IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

                TextColorChanged = true;
                for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                    if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                        TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                        if (Dark_backGround) {
                            Temp_Text.color = Color.white;
                        }
                        else {
                            Temp_Text.color = Color.black;
                        }
                    }
                }
            }
        }
    }// Mode_2 End

    /// <summary>
    /// Isomer-count mode, based on isomers_number.
    /// </summary>
    void Mode_3(GameObject Nuclide_obj) {
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        if (!BoxColorChanged) {
            // Category 0 is the default. It covers zero isomer entries and any count the checks
            // below do not match, such as a negative one.
            int color = 0;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            Dark_backGround = false;
            NotShowinThisMode = false;
            // One isomer entry gives a black fill with light text. Zero entries keep category 0
            // and white.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].isomers_number == 1) {
                color = 1;
                Dark_backGround = false;
                Dark_backGround = true;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.black;
                Dark_backGround = true;
            }

            // Counts of 2, 3 and 4 get green, yellow and orange. Dark_backGround stays false from
            // the start of the block, so their labels are black.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].isomers_number == 2) {
                color = 2;
                float R, G, B;
                R = 0;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            if (Creat_Nuclide_Map.AME_Data[AME_Location].isomers_number == 3) {
                color = 3;
                float R, G, B;
                R = 255;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            // Four isomer entries give orange 255,97,0 and category 4.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].isomers_number == 4) {
                color = 4;
                float R, G, B;
                R = 255;
                G = 97;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            // Every count above 4 shares category 5.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].isomers_number > 4) {
                color = 5;
                float R, G, B;
                R = 255;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            // Parity runs after the count colour, so a greyed two-isomer cell still carries
            // category 2 into the legend check below.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Index 0 is a real category in this mode. Legend entry 0 therefore controls the cells
            // with no isomer entries, and Show_Mode_Child needs six entries.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }// Mode_3 End

    /// <summary>
    /// Spin mode. Jpi is parsed from its text form, and J and J-½ share a colour band.
    /// </summary>
    void Mode_4(GameObject Nuclide_obj) {
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location;
        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        // Jpi is read before the BoxColorChanged test. The record must therefore hold a non-null
        // Jpi even on Update's second call, which skips the box block.
        char[] Jpi_dChar = Creat_Nuclide_Map.AME_Data[AME_Location].Jpi.ToCharArray();
        int Jpi_dChar_Lenght = Creat_Nuclide_Map.AME_Data[AME_Location].Jpi.Length;

        if (!BoxColorChanged) {
            // The top category here is 11, so Show_Mode_Child needs twelve entries. Category 9 is
            // the white fallback handled at the end of the band checks.
            int color = 9;
            // Jpi_PN records the parity sign the scan meets: -1 for '-', +1 for '+', or 0 when it
            // meets neither before the end or a ','.
            int Jpi_PN = 0;
            bool Cut_Number = false;
            double Jpi = 0;

            // Parses only the first spin in Jpi and stops at the first ',' or parity sign.
            // Brackets and other characters are ignored. For example "(3/2)-" gives Jpi 1.5 with
            // parity -1.
            for (int i = 0; i < Jpi_dChar.Length; i++) {
                // A ',' ends the scan without a parity. "1,2+" therefore gives Jpi 1 and parity 0,
                // which lands in blue category 7.
                if (Jpi_dChar[i] == ',')
                    break;
                if (Jpi_dChar[i] == '-') {
                    Jpi_PN = -1;
                    break;
                }
                if (Jpi_dChar[i] == '+') {
                    Jpi_PN = 1;
                    break;
                }
                // After a '/', every further digit divides the value instead of being appended.
                // "7/2+" gives 7, then 7 / 2 = 3.5, then '+' ends the scan with parity 1.
                if (Jpi_dChar[i] == '/')
                    Cut_Number = true;

                // Only the ASCII digits 0–9 take part. Letters, spaces, brackets and any other
                // characters fall through without changing Jpi.
                if (Jpi_dChar[i] == '0' || Jpi_dChar[i] == '1' || Jpi_dChar[i] == '2' || Jpi_dChar[i] == '3' || Jpi_dChar[i] == '4' || Jpi_dChar[i] == '5' || Jpi_dChar[i] == '6'
                    || Jpi_dChar[i] == '7' || Jpi_dChar[i] == '8' || Jpi_dChar[i] == '9') {
                    if (!Cut_Number) {
                        // Decimal accumulation of the numerator: "11/2" reads 1, then 11, before
                        // the '/'.
                        Jpi = char.GetNumericValue(Jpi_dChar[i]) + Jpi * 10;
                    }

                    if (Cut_Number) {
                        // Each digit after '/' divides on its own. "15/2" gives 15 / 2 = 7.5,
                        // which ends in magenta category 10.
                        Jpi = Jpi / char.GetNumericValue(Jpi_dChar[i]);
                    }
                }
            }

            // The count is raised after parsing, so every cell is counted, including those whose
            // Jpi could not be read.
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // Each colour covers a half-integer spin and the integer above it, e.g. 6.5 and 7.
            // Exact double comparison holds here because halves and integers are represented
            // exactly.
            if (Jpi == 6.5 || Jpi == 7) {
                color = 1;
                float R, G, B;
                R = 255;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }

            // "11/2-" parses to 5.5 and lands here as orange 255,125,0, category 2, with dark
            // labels.
            if (Jpi == 5.5 || Jpi == 6) {
                color = 2;
                float R, G, B;
                R = 255;
                G = 125;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (Jpi == 4.5 || Jpi == 5) {
                color = 3;
                float R, G, B;
                R = 255;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // Spins 3.5 and 4 share light green 125,255,0, category 4.
            if (Jpi == 3.5 || Jpi == 4) {
                color = 4;
                float R, G, B;
                R = 125;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // Dark green 0,125,0 takes light text, like red, dark blue, black and the violet
            // bands.
            if (Jpi == 2.5 || Jpi == 3) {
                color = 5;
                float R, G, B;
                R = 0;
                G = 125;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // A spin read without a parity still gets a band. "3/2" gives 1.5 with parity 0 and
            // lands in cyan category 6.
            if (Jpi == 1.5 || Jpi == 2) {
                color = 6;
                float R, G, B;
                R = 0;
                G = 255;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // Spin ½ ("1/2+") and spin 1 both give blue 0,0,255, category 7, with light text.
            if (Jpi == 0.5 || Jpi == 1) {
                color = 7;
                float R, G, B;
                R = 00;
                G = 00;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // Spin 0 gets its own category only when a parity sign was found. An empty or
            // unparsable Jpi also gives 0, but with parity 0, so it stays in category 9 (white).
            if (Jpi == 0 && Jpi_PN != 0) {
                color = 8;
                float R, G, B;
                R = 0;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }

            // These bands do not overlap, so with exact comparisons the order of the checks does
            // not change the result.
            if (Jpi == 7.5 || Jpi == 8) {
                color = 10;

                float R, G, B;
                R = 255;
                G = 0;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // Every spin above 8, such as 17/2 = 8.5, shares category 11.
            if (Jpi > 8) {
                color = 11;
                float R, G, B;
                R = 125;
                G = 00;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // Category 9 is the fallback for spins that match no band, and it forces a white box
            // with dark text.
            if (color == 9) {
                float R, G, B;
                R = 255;
                G = 255;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }

            // Parity grey here also clears the dark flag, so greyed spin cells get black labels.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // This mode does not test NewNucleus, so only the legend switch can grey a spin cell.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            int IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }//Mode_4 End

    /// <summary>
    /// Beam-production mode: primary ions, other ions, extrapolated nuclides and 12C.
    /// </summary>
    void Mode_5(GameObject Nuclide_obj) {
        // Same opening as the other modes: the renderer is turned on and the record index is read.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        if (!BoxColorChanged) {
            // 0 is only the starting value. Every record ends in 1, 2, 3 or 4, because exactly one
            // of the two PrimaryIon checks below matches.
            int color = 0;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // Primary ions are green. Other nuclides are yellow, or red when also extrapolated.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon) {
                color = 1;
                float R, G, B;
                R = 0;
                G = 200;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            // This is the complement of the check above, so exactly one of green or yellow is
            // applied before the extrapolated override.
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon) {
                color = 2;
                float R, G, B;
                R = 255;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            // For example, a non-primary extrapolated record is first yellow, category 2, then
            // red, category 3. A primary extrapolated record stays green.
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].PrimaryIon && Creat_Nuclide_Map.AME_Data[AME_Location].Extrapolated) {
                color = 3;
                float R, G, B;
                R = 255;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
            }
            BoxColorChanged = true;

            // The 12C ground state, the atomic-mass reference, is singled out with its own black
            // category 4. Isomers of 12C are excluded.
            if (string.Compare("C", Creat_Nuclide_Map.AME_Data[AME_Location].Name) == 0 && Creat_Nuclide_Map.AME_Data[AME_Location].A == 12 && !Creat_Nuclide_Map.AME_Data[AME_Location].is_isomers) {
                // string.Compare returns 0 only when Name compares equal to "C". A 12C
                // ground-state record that was green or yellow turns black here.
                color = 4;
                float R, G, B;
                R = 0;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                // Only this branch sets the dark flag in this mode. Every other fill is light and
                // takes black labels.
                Dark_backGround = true;
            }

            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Category 4 is the highest index here, so Show_Mode_Child needs five entries. New
            // nuclei are also greyed and uncounted.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }// Mode_5 End

    /// <summary>
    /// Binding-energy-per-nucleon mode, parsed from the BindingEnergy_A string.
    /// </summary>
    void Mode_6(GameObject Nuclide_obj) {
        // Same opening as the other modes. The binding-energy string is checked inside the box
        // condition below.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        // When BindingEnergy_A is null, the cell is neither recoloured nor counted in
        // showIonNumber.
        if (!BoxColorChanged && Creat_Nuclide_Map.AME_Data[AME_Location].BindingEnergy_A != null) {
            // The string is turned into characters and read by hand, not with double.Parse, so
            // separators, spaces and other symbols are ignored and never throw.
            char[] BE_A_dChar = Creat_Nuclide_Map.AME_Data[AME_Location].BindingEnergy_A.ToCharArray();
            int BE_PN = 1;  // 1: +, -1: -
            bool Cut_Number = false;
            double BE_Value = 0;
            // StoredDecimals is the power of ten for the next fractional digit: 1 for tenths, 2
            // for hundredths, and so on.
            int StoredDecimals = 0;

            // Parses BindingEnergy_A by hand. Digits before '.' build the integer part. Each later
            // digit adds digit / 10^k, and k increases by one per digit. Any other character is
            // skipped.
            for (int i = 0; i < BE_A_dChar.Length; i++) {
                if (BE_A_dChar[i] == '-')
                    BE_PN = -1;
                // A second '.' resets StoredDecimals to 1, so any digits after it are added again
                // starting as tenths.
                if (BE_A_dChar[i] == '.') {
                    StoredDecimals = 1;
                    Cut_Number = true;
                }

                if (BE_A_dChar[i] == '0' || BE_A_dChar[i] == '1' || BE_A_dChar[i] == '2' || BE_A_dChar[i] == '3' || BE_A_dChar[i] == '4' || BE_A_dChar[i] == '5' || BE_A_dChar[i] == '6'
                    || BE_A_dChar[i] == '7' || BE_A_dChar[i] == '8' || BE_A_dChar[i] == '9') {
                    if (!Cut_Number) {
                        // The integer part builds left to right: "87" reads 8, then 8 * 10 + 7 =
                        // 87.
                        BE_Value = char.GetNumericValue(BE_A_dChar[i]) + BE_Value * 10;
                    }
                    if (Cut_Number) {
                        // Example: "8794.553" gives 8794 + 0.5 + 0.05 + 0.003 = 8794.553, which
                        // falls in category 1.
                        BE_Value = BE_Value + char.GetNumericValue(BE_A_dChar[i]) / Mathf.Pow(10, StoredDecimals);
                        // For example, "8650.5" with a trailing symbol gives 8650 + 0.5 = 8650.5.
                        // The symbol is skipped, and the value falls in category 2.
                        StoredDecimals++;
                    }
                }
            }
            // A '-' anywhere in the string makes the whole value negative, and it is applied once
            // after the scan.
            BE_Value = BE_Value * BE_PN;

            // Category 9 is the fallback. A negative result such as "-123.4" → -123.4 matches no
            // band and stays white here, so Show_Mode_Child needs ten entries.
            int color = 9;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // Bands are half-open [low, high). Values below 5000 or at or above 9000 keep category
            // 9 and a white box.
            if (BE_Value >= 8700.0 && BE_Value < 9000) {
                // 8700 up to 9000 is black with light text, the highest coloured band.
                color = 1;
                float R, G, B;
                R = 0;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }

            // A value of 8650 falls here as mauve 190,110,190, category 2, with light text.
            if (BE_Value >= 8600.0 && BE_Value < 8700) {
                color = 2;
                float R, G, B;
                R = 190;
                G = 110;
                B = 190;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // This band is 80 wide, from 8520 to 8600. The neighbouring bands are wider.
            if (BE_Value >= 8520.0 && BE_Value < 8600) {
                color = 3;
                float R, G, B;
                R = 0;
                G = 0;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // The green band and every band below it take dark labels.
            if (BE_Value >= 8400.0 && BE_Value < 8520) {
                color = 4;
                float R, G, B;
                R = 0;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (BE_Value >= 8200.0 && BE_Value < 8400) {
                color = 5;
                float R, G, B;
                R = 255;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // 7600 up to 8200 is orange 255,175,0, category 6. Exactly 8200 belongs to the yellow
            // band above it.
            if (BE_Value >= 7600.0 && BE_Value < 8200) {
                color = 6;
                float R, G, B;
                R = 255;
                G = 175;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (BE_Value >= 6600.0 && BE_Value < 7600) {
                color = 7;
                float R, G, B;
                R = 255;
                G = 100;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // The lowest coloured band starts at 5000. A value of 4999.9 keeps the white fallback,
            // category 9.
            if (BE_Value >= 5000.0 && BE_Value < 6600) {
                color = 8;
                float R, G, B;
                R = 255;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // A null BindingEnergy_A skips this whole block, so such cells keep their earlier fill
            // and are neither counted nor filtered.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }// Mode_6 End

    /// <summary>
    /// Discovery-year mode in 5- and 10-year bands.
    /// </summary>
    void Mode_7(GameObject Nuclide_obj) {
        // Same opening as the other modes. Label children are addressed by fixed index further
        // down.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        if (!BoxColorChanged) {
            int Discovery_Year = 0;
            // Without a discovery year, Discovery_Year stays 0. Like any year of 2020 or later, it
            // then keeps category 11 and a white box.
            int color = 11;
            // Has_Discover gates the parse, so records without a year never reach int.Parse and
            // keep Discovery_Year 0.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Discover) {
                // Discovery must hold a plain integer whenever Has_Discover is set, because
                // int.Parse throws on anything else.
                Discovery_Year = int.Parse(Creat_Nuclide_Map.AME_Data[AME_Location].Discovery);
            }
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // The newest band runs from 2015 to 2019. For example, 2017 gives red 255,0,0,
            // category 1, with light text.
            if (Discovery_Year >= 2015 && Discovery_Year < 2020) {
                color = 1;
                float R, G, B;
                R = 255;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }

            // Bands from 2000 upward are five years wide. From 1950 to 2000 they are ten years
            // wide.
            if (Discovery_Year >= 2010 && Discovery_Year < 2015) {
                color = 2;
                float R, G, B;
                R = 255;
                G = 125;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (Discovery_Year >= 2005 && Discovery_Year < 2010) {
                color = 3;
                float R, G, B;
                R = 255;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (Discovery_Year >= 2000 && Discovery_Year < 2005) {
                color = 4;
                float R, G, B;
                R = 00;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // 1990 to 1999 is the first ten-year band, cyan 0,255,255, category 5.
            if (Discovery_Year >= 1990 && Discovery_Year < 2000) {
                color = 5;
                float R, G, B;
                R = 0;
                G = 255;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (Discovery_Year >= 1980 && Discovery_Year < 1990) {
                color = 6;
                float R, G, B;
                R = 0;
                G = 0;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (Discovery_Year >= 1970 && Discovery_Year < 1980) {
                color = 7;
                float R, G, B;
                R = 255;
                G = 0;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // The 1960s band, purple 75,0,175, takes light text, as do the two older bands below
            // it.
            if (Discovery_Year >= 1960 && Discovery_Year < 1970) {
                color = 8;
                float R, G, B;
                R = 75;
                G = 0;
                B = 175;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            if (Discovery_Year >= 1950 && Discovery_Year < 1960) {
                color = 9;
                float R, G, B;
                R = 100;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // The lower bound of 100 keeps the 0 default out of the oldest band.
            if (Discovery_Year < 1950 && Discovery_Year > 100) {
                // Years 101 to 1949 share black category 10. For example, a discovery in 1932
                // lands here.
                color = 10;
                float R, G, B;
                R = 00;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Category 11 is the highest index used, so Show_Mode_Child must hold twelve entries.
            // Undated records are hidden together with 2020-and-later ones.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }
        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            TextMesh Temp_Text;
            // This mode addresses children 0–10 by index rather than looping. The shown isomer
            // child needs at least 11 children, each with a TextMesh.
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(0).transform.GetComponent<TextMesh>();

            // Each of the eleven fixed children gets the same two-way choice, white on a dark fill
            // and black otherwise. Only the child index changes from block to block.
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(1).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(2).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(3).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(4).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(5).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(6).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(7).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(8).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(9).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(10).transform.GetComponent<TextMesh>();
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
        }
    }//Mode_7 End

    /// <summary>
    /// Mass-excess mode, from double_Mass.
    /// </summary>
    void Mode_8(GameObject Nuclide_obj) {
        // Same opening as the other modes.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            double Mass_Value = double.NaN;
            // Category 12 is kept for records without mass data, so this mode uses thirteen legend
            // entries, 0 to 12.
            int color = 12;
            // Without mass data, Mass_Value stays NaN, fails every band and keeps category 12.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_Mass_Data) {
                // Only this assignment replaces the NaN. A record with Has_Mass_Data set takes
                // double_Mass as it is, with no parsing.
                Mass_Value = Creat_Nuclide_Map.AME_Data[AME_Location].double_Mass;
            }
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // Bands are [low, high) with 10000-wide steps at the extremes and 20000-wide steps in
            // the middle. For example, -45000 is in [-60000, -40000), category 4.
            if (Mass_Value < -80000) {
                // The lowest band has no lower bound, so any value under -80000, however far
                // below, is black category 1.
                color = 1;
                float R, G, B;
                R = 0;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // For example, -75000 gives dark green 0,65,0, category 2, with light text.
            if (Mass_Value >= -80000 && Mass_Value < -70000) {
                color = 2;
                float R, G, B;
                R = 0;
                G = 65;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            if (Mass_Value >= -70000 && Mass_Value < -60000) {
                color = 3;
                float R, G, B;
                R = 0;
                G = 100;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // This band and the three above it are 20000 wide. The outer bands below -60000 and
            // from 60000 up to 80000 are 10000 wide.
            if (Mass_Value >= -60000 && Mass_Value < -40000) {
                color = 4;
                float R, G, B;
                R = 0;
                G = 255;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            if (Mass_Value >= -40000 && Mass_Value < -20000) {
                color = 5;
                float R, G, B;
                R = 0;
                G = 155;
                B = 155;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // Values from -20000 up to just under zero are category 6. Zero itself starts category
            // 7.
            if (Mass_Value >= -20000 && Mass_Value < 0) {
                color = 6;
                float R, G, B;
                R = 0;
                G = 125;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            // Blue 0,0,255 from 0 up to 20000 takes light text, as do the three bands above it.
            if (Mass_Value >= 0 && Mass_Value < 20000) {
                color = 7;
                float R, G, B;
                R = 00;
                G = 00;
                B = 255;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            if (Mass_Value >= 20000 && Mass_Value < 40000) {
                color = 8;
                float R, G, B;
                R = 75;
                G = 0;
                B = 200;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            if (Mass_Value >= 40000 && Mass_Value < 60000) {
                color = 9;
                float R, G, B;
                R = 125;
                G = 0;
                B = 125;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            if (Mass_Value >= 60000 && Mass_Value < 80000) {
                color = 10;
                float R, G, B;
                R = 150;
                G = 0;
                B = 50;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = true;
            }
            // The top band has no upper bound, so 80000 and more give red, category 11, with dark
            // labels.
            if (Mass_Value >= 80000) {
                color = 11;
                float R, G, B;
                R = 255;
                G = 0;
                B = 0;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                Dark_backGround = false;
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // New nuclei are greyed here along with legend-hidden categories, so a new nucleus
            // never counts in this mode.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
            Nuclide_obj.transform.GetComponent<Show_Name>().Dark_backGround = Dark_backGround;
        }
        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }// Mode_8 End

    /// <summary>
    /// Deviation of the FRDM12 mass from the measured mass. Categories 1–9 are bands and 10 means
    /// no model value.
    /// </summary>
    void Mode_10(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only FRDM12_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            // Category 10 means the record has no value from this model, so Show_Mode_Child needs
            // eleven entries.
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // Nuclides without a value from this model keep category 10 and a white box.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM12_Mass) {
                // Deviation bands are open below and closed above: ≤-1000, (-1000,-500],
                // (-500,-300], (-300,-100], (-100,100], (100,300], (300,500], (500,1000], >1000.
                // For example, -250 gives category 4 (yellow).
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= -1000) {
                    // The lowest band includes -1000 itself, because this test uses <=.
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                // For example, -750 passes > -1000 and <= -500, giving orange 255,120,0, category
                // 2, with light text.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // The middle band is (-100, 100]: a deviation of 0 or 100 is category 5, and -100
                // is category 4.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // Above 1000 the fill is dark blue 0,0,180 with light text. It sits at the
                // opposite end of the scale from the red lowest band.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // In this mode both the legend switch and NewNucleus grey the cell. The later model
            // modes test only the legend switch.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] || Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        // This mode leaves Show_Name.Dark_backGround as it was. Only the local flag drives the
        // label colours below.
        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deviation of the HFB27 mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_12(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only HFB27_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // When Has_HFB27_Mass is false, HFB27_Delta_Mass is never read and the cell stays
            // white, category 10.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_HFB27_Mass) {
                // Same band edges and colours as the other model-deviation modes, so their legends
                // stay interchangeable.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                // For example, -400 lands in (-500, -300] as amber 255,180,0, category 3, with
                // dark labels.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Only the legend switch greys the cell here; NewNucleus is not tested, so new nuclei
            // with a model value keep their band colour.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        // As in Mode_10, Show_Name.Dark_backGround is not written in this mode. The label colour
        // comes from the local flag alone.
        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deviation of the KTUY05 mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_14(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only KTUY05_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // Records without a value from this model skip every band and stay white, category 10.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_KTUY05_Mass) {
                // Same band edges and colours as the other model-deviation modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // For example, a deviation of 250 lands in (100, 300] as green 25,150,0, category
                // 6, with black labels.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Legend entry 10 hides the cells that have no value from this model. NewNucleus plays
            // no part here.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Deviation of the DZ28 mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_15(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only DZ28_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;
            // A record without a value from this model keeps the white fill and category 10 set
            // just above.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_DZ28_Mass) {
                // Same band edges and colours as the other model-deviation modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // A deviation of exactly 300 stays in category 6, since that band is closed above;
                // 300.5 moves here to cyan 0,255,250, category 7.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Index 10 is the no-value category, so hiding it greys every cell this model does not
            // cover.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Deviation of the WS4 mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_16(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only WS4_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;

            // Without a value from this model, the cell keeps white category 10 and takes dark
            // labels.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_WS4_Mass) {
                // Same band edges and colours as the other model-deviation modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // 1000 itself is category 8, blue 0,80,255. Only values above 1000 reach category
                // 9.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Category 10 cells, those without a value from this model, are hidden when legend
            // entry 10 is off.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deviation of the RMF mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_17(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only RMF_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;


            // A false Has_RMF_Mass leaves the cell white as category 10 and RMF_Delta_Mass unread.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_RMF_Mass) {
                // Same band edges and colours as the other model-deviation modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                // A deviation of exactly -500 stays in category 2, because that band is closed
                // above; -499 lands here as category 3.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;

            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // As in the other model modes after Mode_10, only the legend switch can grey the cell.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }



    /// <summary>
    /// Deviation of the ETFSI_2 mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_18(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only ETFSI_2_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;



            // Records without a value from this model keep the white category 10 fill and black
            // labels.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_ETFSI_2_Mass) {
                // Same band edges and colours as the other model-deviation modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // For example, a deviation of -50 or 80 lands in (-100, 100] as light green
                // 150,255,0, category 5.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Legend entry 10 controls the cells this model does not cover.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Deviation of the FRDM95 mass from the measured mass, with the same categories as Mode_10.
    /// </summary>
    void Mode_19(GameObject Nuclide_obj) {
        // Same opening as the other modes. The band chain reads only FRDM95_Delta_Mass.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            int color = 10; ; ;
            NotShowinThisMode = false;
            Dark_backGround = false;
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.white;
            BoxColorChanged = true;

            // A false Has_FRDM95_Mass skips every band, leaving white category 10.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM95_Mass) {
                // Same band edges and colours as the other model-deviation modes.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= -1000) {
                    color = 1;
                    float R, G, B;
                    R = 255;
                    G = 0;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > -1000 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= -500) {
                    color = 2;
                    float R, G, B;
                    R = 255;
                    G = 120;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > -500 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= -300) {
                    color = 3;
                    float R, G, B;
                    R = 255;
                    G = 180;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                // For example, -120 lands in (-300, -100] as yellow 255,255,0, category 4, with
                // dark labels.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > -300 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= -100) {
                    color = 4;
                    float R, G, B;
                    R = 255;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > -100 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= 100) {
                    color = 5;
                    float R, G, B;
                    R = 150;
                    G = 255;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > 100 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= 300) {
                    color = 6;
                    float R, G, B;
                    R = 25;
                    G = 150;
                    B = 0;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > 300 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= 500) {
                    color = 7;
                    float R, G, B;
                    R = 0;
                    G = 255;
                    B = 250;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > 500 && Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass <= 1000) {
                    color = 8;
                    float R, G, B;
                    R = 0;
                    G = 80;
                    B = 255;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = false;
                }
                if (Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Delta_Mass > 1000) {
                    color = 9;
                    float R, G, B;
                    R = 0;
                    G = 0;
                    B = 180;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = new Color(R / 255f, G / 255f, B / 255f);
                    Dark_backGround = true;
                }
            }
            BoxColorChanged = true;
            if (Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 0 && User.Z_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].Z % 2 == 1 && User.Z_odd_even == 1
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 0 && User.N_odd_even == 2
                || Creat_Nuclide_Map.AME_Data[AME_Location].n % 2 == 1 && User.N_odd_even == 1) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
            }
            // Only the legend switch greys the cell in this mode; NewNucleus is not tested.
            if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color]) {
                Dark_backGround = false;
                Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            for (int Text_I = 0; Text_I < Nuclide_obj.transform.GetChild(IsomerNumber).childCount; Text_I++) {
                if (Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>() != null) {
                    TextMesh Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(Text_I).transform.GetComponent<TextMesh>();

                    if (Dark_backGround) {
                        Temp_Text.color = Color.white;
                    }
                    else {
                        Temp_Text.color = Color.black;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Production-rate mode (Show_Mode 1000). Colours come from the Legend_Lise_obj legend images
    /// rather than fixed RGB values.
    /// </summary>
    void Mode_ShowLiseData(GameObject Nuclide_obj) {
        // Same opening as the other modes. Both the fill and the label colour come from the legend
        // images and the blue channel.
        Nuclide_obj.transform.GetComponent<Renderer>().enabled = true;
        int AME_Location, IsomerNumber;

        AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;
        if (!BoxColorChanged) {
            // The count is raised before the AME_Location test, so a cell with no data entry adds
            // one that this method never subtracts.
            Player_Setting.gameObject.GetComponent<User>().showIonNumber += 1;
            // Cells with a negative AME_Location have no data entry and are left uncoloured.
            if (AME_Location >= 0) {
                // color stays 0 for records that are not fragments. The legend check below applies
                // only to fragments, so their 0 is never used.
                int color = 0;
                if (Creat_Nuclide_Map.AME_Data[AME_Location].Fragment_Ion) {
                    // Shifts the degree so the lowest production-rate degree maps to legend child
                    // "1" and to Show_Mode_Child index 0. For example, with Min_DegreeProdRate -3
                    // and degree 2, Num_use is 6 and the filter category is 5.
                    int Num_use = Creat_Nuclide_Map.AME_Data[AME_Location].Degree_IonProdRate - LiseData.Min_DegreeProdRate + 1;
                    color = Num_use - 1;
                    // The legend GameObject must have children named "1", "2", … whose Image
                    // colours define this scale. The cell copies that colour directly.
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Legend_Lise_obj.transform.Find(Num_use.ToString()).GetComponent<Image>().color;
                    // Default setting
                    Dark_backGround = false;
                    // Label contrast is judged from the blue channel alone. Any fill with blue ≥
                    // 100/255 gets white text.
                    if (Nuclide_obj.transform.GetComponent<SpriteRenderer>().color.b >= 100f / 255f) {
                        Dark_backGround = true;
                    }
                }
                // With an exposure time set, the fill is re-taken from the order of magnitude of
                // the expected total production. The filter category stays the one derived from
                // the degree.
                if (LiseData.ExpTime_Set > 0) {
                    // The exposure-based fill needs both Fragment_Ion and Possible_Ion. Fragments
                    // without Possible_Ion go to the next check instead.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Fragment_Ion && Creat_Nuclide_Map.AME_Data[AME_Location].Possible_Ion) {
                        // The cast truncates toward zero. A total of 3500 gives log10 ≈ 3.54, then
                        // 3, then legend child "4".
                        int Ion_Exp = (int)Math.Log10(Creat_Nuclide_Map.AME_Data[AME_Location].Total_IonProductionExp);
                        // Totals from 1 up to 9.99 give Ion_Exp 0 and legend child "1". A total of
                        // 0.5 also gives 0, because the cast truncates -0.30 toward zero.
                        Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Legend_Lise_obj.transform.Find((Ion_Exp + 1).ToString()).GetComponent<Image>().color;
                        // Default setting
                        Dark_backGround = false;
                        if (Nuclide_obj.transform.GetComponent<SpriteRenderer>().color.b >= 100f / 255f) {
                            Dark_backGround = true;
                        }
                    }
                    // Fragments that cannot be produced under the set exposure are greyed and
                    // dropped from the count.
                    if (Creat_Nuclide_Map.AME_Data[AME_Location].Fragment_Ion && !Creat_Nuclide_Map.AME_Data[AME_Location].Possible_Ion) {
                        Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
                        Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                    }
                }

                // Beam and target nuclides are drawn black and are not counted as produced ions.
                if (Creat_Nuclide_Map.AME_Data[AME_Location].MainBeam_Ion || Creat_Nuclide_Map.AME_Data[AME_Location].Target_Ion) {
                    // This runs after the fragment colouring, so a record that is both a fragment
                    // and a beam or target ion ends black with white labels.
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.black;
                    Dark_backGround = true;
                    Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
                }

                // Cells that are neither a fragment nor the main beam are greyed and uncounted.
                if (!Creat_Nuclide_Map.AME_Data[AME_Location].Fragment_Ion && !Creat_Nuclide_Map.AME_Data[AME_Location].MainBeam_Ion) {
                    // A target ion that is not a fragment also falls into this branch, so it ends
                    // grey rather than black.
                    Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                }
                // The legend filter applies only to fragments, because only they have a category
                // derived from the production degree.
                if (!Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[color] && Creat_Nuclide_Map.AME_Data[AME_Location].Fragment_Ion) {
                    // For example, with Min_DegreeProdRate -3 and degree 2, the cell is hidden
                    // when Show_Mode_Child[5] is false.
                    Player_Setting.gameObject.GetComponent<User>().showIonNumber -= 1;
                    Nuclide_obj.transform.GetComponent<SpriteRenderer>().color = Color.gray;
                }
                // Set only when the record exists, at the end of all colouring steps.
                BoxColorChanged = true;
            }
        }

        if (!Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;

            TextColorChanged = true;
            TextMesh Temp_Text;
            // This mode addresses label children by fixed index. The shown isomer child must have
            // at least 13 children, and children 0–10 and 12 must carry a TextMesh. Child 11 is
            // left unchanged.
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(0).transform.GetComponent<TextMesh>();

            // This mode does not reset Dark_backGround for cells that are not fragments. Those
            // cells take whatever value the beam/target branch or an earlier cell left.
            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(1).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(2).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(3).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(4).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(5).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(6).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(7).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(8).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(9).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(10).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
            Temp_Text = Nuclide_obj.transform.GetChild(IsomerNumber).GetChild(12).transform.GetComponent<TextMesh>();

            if (Dark_backGround) {
                Temp_Text.color = Color.white;
            }
            else {
                Temp_Text.color = Color.black;
            }
        }
    }

    /// <summary>
    /// Last seen User.Select_Mode, used to detect the moment select mode is switched off.
    /// </summary>
    bool Select_mode = false;
    /// <summary>
    /// Runs every frame in three independent parts: the select-mode exit, the repaint check, and
    /// the zoom seam check. Each part acts only when the value it watches has changed.
    /// </summary>
    void Update() {

        // Acts only on a change of User.Select_Mode. The loop runs only when leaving select mode;
        // it puts each selected cell back at its stored z (Location_SelectOld) and clears the
        // selection.
        if (Select_mode != User.Select_Mode) {
            // Select_mode still holds the old value here, so true means select mode has just been
            // switched off.
            if (Select_mode) {
                for (int i = 0; i < transform.childCount; i++) {
                    // Children without a Show_Name component are skipped, here and in the other
                    // loops of Update.
                    if (transform.GetChild(i).GetComponent<Show_Name>() != null) {
                        GameObject Nuclide_obj = transform.GetChild(i).gameObject;
                        if (Nuclide_obj.GetComponent<Show_Name>().Be_Selected) {
                            // Only z is restored. The cell keeps its current world x and y.
                            Vector3 new_Pos = new Vector3(Nuclide_obj.transform.position.x, Nuclide_obj.transform.position.y,
                                                          Nuclide_obj.GetComponent<Show_Name>().Location_SelectOld);
                            Nuclide_obj.transform.position = new_Pos;

                            Nuclide_obj.GetComponent<Show_Name>().Be_Selected = false;
                        }
                    }
                }
            }
            // Stored after the loop, so the restore runs once for each switch and not on every
            // frame.
            Select_mode = User.Select_Mode;
        }



        // Repaints every cell when the selected mode or the User.Refresh_Show_Mode stamp differs
        // from the last stored one, but never before the map has been created.
        if (Player_Setting.GetComponent<Creat_Nuclide_Map>().Create_Over && (Mode_Use != User.Show_Mode || User.Refresh_Show_Mode != Has_Refresh)) {
            // showIonNumber is rebuilt from zero on every pass. Each mode adds one per coloured
            // cell and subtracts one for each cell it hides, so the total is the visible count.
            Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
            for (int i = 0; i < transform.childCount; i++) {
                if (transform.GetChild(i).GetComponent<Show_Name>() != null) {
                    GameObject Temp_Obj = transform.GetChild(i).gameObject;
                    // Clears the per-cell hidden flag before the mode method decides again.
                    Temp_Obj.transform.GetComponent<Show_Name>().NotShowinThisMode = false;
                    // The label text is rebuilt before colouring so the text matches the mode that
                    // is about to be applied.
                    ChangeInformation(Temp_Obj);
                    // Both flags belong to the cell being processed and must be cleared before
                    // each call. Otherwise the mode would skip the box block because the previous
                    // cell had already set it.
                    BoxColorChanged = false;
                    TextColorChanged = false;
                    // Show_Mode values with no branch, such as 9, 11 or 13, leave every cell as it
                    // was while showIonNumber stays 0.
                    if (User.Show_Mode == 0)
                        Mode_0(Temp_Obj);
                    if (User.Show_Mode == 1) {
                        Mode_1(Temp_Obj);
                    }
                    if (User.Show_Mode == 2) {
                        Mode_2(Temp_Obj);
                    }
                    if (User.Show_Mode == 3) {
                        Mode_3(Temp_Obj);
                    }
                    if (User.Show_Mode == 4) {
                        Mode_4(Temp_Obj);
                    }
                    if (User.Show_Mode == 5) {
                        Mode_5(Temp_Obj);
                    }
                    if (User.Show_Mode == 6) {
                        Mode_6(Temp_Obj);
                    }
                    if (User.Show_Mode == 7) {
                        Mode_7(Temp_Obj);
                    }
                    if (User.Show_Mode == 8) {
                        Mode_8(Temp_Obj);
                    }
                    if (User.Show_Mode == 10) {
                        Mode_10(Temp_Obj);
                    }
                    if (User.Show_Mode == 12) {
                        Mode_12(Temp_Obj);
                    }
                    if (User.Show_Mode == 14) {
                        Mode_14(Temp_Obj);
                    }
                    if (User.Show_Mode == 15) {
                        Mode_15(Temp_Obj);
                    }
                    if (User.Show_Mode == 16) {
                        Mode_16(Temp_Obj);
                    }
                    if (User.Show_Mode == 17) {
                        Mode_17(Temp_Obj);
                    }
                    if (User.Show_Mode == 18) {
                        Mode_18(Temp_Obj);
                    }
                    if (User.Show_Mode == 19) {
                        Mode_19(Temp_Obj);
                    }
                    if (User.Show_Mode == 1000) {
                        Mode_ShowLiseData(Temp_Obj);
                    }
                    // Runs the mode again only when the first call left the labels untouched, e.g.
                    // for cells with NoTxetInformation set. Modes that set BoxColorChanged on the
                    // first call skip the box block here, so neither the colour nor showIonNumber
                    // is applied twice.
                    if (!TextColorChanged) {
                        // Only cells with NoTxetInformation reach this second call in practice,
                        // because every mode sets TextColorChanged whenever the cell has text.
                        if (User.Show_Mode == 0)
                            Mode_0(Temp_Obj);
                        if (User.Show_Mode == 1) {
                            Mode_1(Temp_Obj);
                        }
                        if (User.Show_Mode == 2) {
                            Mode_2(Temp_Obj);
                        }
                        if (User.Show_Mode == 3) {
                            Mode_3(Temp_Obj);
                        }
                        if (User.Show_Mode == 4) {
                            Mode_4(Temp_Obj);
                        }
                        if (User.Show_Mode == 5) {
                            Mode_5(Temp_Obj);
                        }
                        if (User.Show_Mode == 6) {
                            Mode_6(Temp_Obj);
                        }
                        if (User.Show_Mode == 7) {
                            Mode_7(Temp_Obj);
                        }
                        if (User.Show_Mode == 8) {
                            Mode_8(Temp_Obj);
                        }
                        if (User.Show_Mode == 10) {
                            Mode_10(Temp_Obj);
                        }
                        if (User.Show_Mode == 12) {
                            Mode_12(Temp_Obj);
                        }
                        if (User.Show_Mode == 14) {
                            Mode_14(Temp_Obj);
                        }
                        if (User.Show_Mode == 15) {
                            Mode_15(Temp_Obj);
                        }
                        if (User.Show_Mode == 16) {
                            Mode_16(Temp_Obj);
                        }
                        if (User.Show_Mode == 17) {
                            Mode_17(Temp_Obj);
                        }
                        if (User.Show_Mode == 18) {
                            Mode_18(Temp_Obj);
                        }
                        if (User.Show_Mode == 19) {
                            Mode_19(Temp_Obj);
                        }
                        if (User.Show_Mode == 1000) {
                            Mode_ShowLiseData(Temp_Obj);
                        }
                        // Marks the cell done so this fallback never runs more than twice per cell
                        // in one pass.
                        TextColorChanged = true;
                    }
                }
            }
            // Mode_Use and Has_Refresh are stored only from the third pass on, so a pass runs on
            // three consecutive frames after Create_Over before the chart settles. Srart_Refresh
            // goes 0 → 1 → 2 and stores on the third pass.
            if (Srart_Refresh > 1) {
                Mode_Use = User.Show_Mode;
                Has_Refresh = User.Refresh_Show_Mode;
            }
            // Srart_Refresh is only ever incremented. After the first two passes, each later mode
            // or refresh change is stored on the pass that handles it, so it repaints once.
            Srart_Refresh++;
        }

        // 快取 Zoom 組件的引用
        if (cachedZoom == null) {
            // Requires a Zoom component on this GameObject; cachedZoom is dereferenced right
            // after.
            cachedZoom = GetComponent<Zoom>();
        }

        // Below zoom scale 0.5 the cells are drawn edge to edge; at 0.5 or above they shrink to
        // leave gaps.
        bool currentSeamlessState = cachedZoom.scale < 0.5;

        // 判斷是否需要應用無縫切換
        if (currentSeamlessState != lastSeamTarget) {
            // Cells are rescaled only on the frame the zoom crosses 0.5, not on every frame.
            for (int i = 0; i < transform.childCount; i++) {
                if (transform.GetChild(i).GetComponent<Show_Name>() != null) {
                    GameObject Temp_Obj = transform.GetChild(i).gameObject;
                    Change_ScaleRate(Temp_Obj);
                }
            }
            // Stored after the loop so the next frame on the same side of the threshold skips it.
            lastSeamTarget = currentSeamlessState;
        }
    }


    /// <summary>
    /// Rebuilds the Mass_Self label for the current mode. Returns false without touching anything
    /// when the cell has no text, otherwise true.
    /// </summary>
    bool ChangeInformation(GameObject Nuclide_obj) {
        int IsomerNumber = Nuclide_obj.transform.GetComponent<Show_Name>().Isomer_showNumber;
        int AME_Location = Nuclide_obj.transform.GetComponent<Show_Name>().AME_Location;

        // Cells without text keep whatever Mass_Self text they already had, since the reset below
        // is skipped as well.
        if (Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            return false;
        }

        // Show_Name.Mass_Self must reference an object with a TextMesh. The whole label is one
        // text string built by appending to it.
        GameObject Mass_Self = Nuclide_obj.transform.GetComponent<Show_Name>().Mass_Self;
        // Resets the label each pass so text from the previous mode does not accumulate.
        Mass_Self.transform.GetComponent<TextMesh>().text = "------------------------\n";
        // Modes below 10 show mass, half-life and decay mode. New nuclei are labelled as a
        // production rate instead of ME.
        if (User.Show_Mode < 10 && !Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            // Exactly one prefix is added: "ME:" on the same line as the value, or "Prod. Rate:"
            // followed by a line break.
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus)
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:";
            if (Creat_Nuclide_Map.AME_Data[AME_Location].NewNucleus)
                Mass_Self.transform.GetComponent<TextMesh>().text += "Prod. Rate:\n";
            // Mass_Dmass is appended as stored, followed by a line break before the half-life
            // line.
            Mass_Self.transform.GetComponent<TextMesh>().text += Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n";
            string halflife = Creat_Nuclide_Map.AME_Data[AME_Location].half_life;
            // Stable nuclides show half_life as is. Others show HalfT_dT, the half-life with its
            // uncertainty.
            if (!Creat_Nuclide_Map.AME_Data[AME_Location].stable) {
                halflife = Creat_Nuclide_Map.AME_Data[AME_Location].HalfT_dT;
            }
            Mass_Self.transform.GetComponent<TextMesh>().text += halflife;
            // DecayMode
            string DM = "\n";
            char[] DM_dChar = Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode.ToCharArray();
            // For example, a 20-character DecayMode shows its first eight characters followed by
            // "...". A 12-character one shows its first eight with no ellipsis.
            char[] DM_Less = new char[10];
            // At most the first eight characters of DecayMode are copied. The ellipsis is appended
            // only when the full string exceeds 15 characters.
            for (int j = 0; j < 8 && j < DM_dChar.Length; j++) {
                DM_Less[j] = DM_dChar[j];
            }
            DM += string.Concat(DM_Less);
            // The length test uses the full DecayMode, not the eight copied characters.
            if (Creat_Nuclide_Map.AME_Data[AME_Location].DecayMode.Length > 15)
                DM += "...";
            Mass_Self.transform.GetComponent<TextMesh>().text += DM;
        }
        // Model modes add measured and model mass excess only when that model has a value.
        // Otherwise, and in mode 1000, the label keeps just the separator.
        if (User.Show_Mode >= 10 && !Nuclide_obj.transform.GetComponent<Show_Name>().NoTxetInformation) {
            // Only the branch matching the current mode can run. The measured value goes on one
            // line and the model value on the next, after "ME(th):".
            if (User.Show_Mode == 10 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM12_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].FRDM12_Mass;
            }
            if (User.Show_Mode == 12 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_HFB27_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].HFB27_Mass;
            }
            if (User.Show_Mode == 14 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_KTUY05_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].KTUY05_Mass;
            }
            if (User.Show_Mode == 15 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_DZ28_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].DZ28_Mass;
            }
            if (User.Show_Mode == 16 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_WS4_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].WS4_Mass;
            }
            if (User.Show_Mode == 17 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_RMF_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].RMF_Mass;
            }
            if (User.Show_Mode == 18 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_ETFSI_2_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].ETFSI_2_Mass;
            }
            if (User.Show_Mode == 19 && Creat_Nuclide_Map.AME_Data[AME_Location].Has_FRDM95_Mass) {
                Mass_Self.transform.GetComponent<TextMesh>().text += "ME:" + Creat_Nuclide_Map.AME_Data[AME_Location].Mass_dMass + "\n"
                                                                  + "ME(th):"
                                                                  + Creat_Nuclide_Map.AME_Data[AME_Location].FRDM95_Mass;
            }
        }
        // Update ignores this return value and calls the mode method either way.
        return true;
    }
    /// <summary>
    /// Resolved lazily on first use by both Update and Change_ScaleRate.
    /// </summary>
    private Zoom cachedZoom; // 快取 Zoom 組件的引用
    /// <summary>
    /// Which side of the 0.5 zoom threshold was last applied to all cells.
    /// </summary>
    private bool lastSeamTarget = false; // 記錄上一次無縫切換的目標狀態

    /// <summary>
    /// Idempotent per cell: the Seamless flag makes repeated calls on the same side of the 0.5
    /// threshold do nothing. At 1 the cells touch; at 0.95 a 5% gap remains on x and y, and z is
    /// kept at 1.
    /// </summary>
    public void Change_ScaleRate(GameObject Nuclide_obj) {
        // Fills cachedZoom here too, so this public method works even if it runs before Update has
        // cached the component.
        if (cachedZoom == null) {
            cachedZoom = GetComponent<Zoom>();
        }

        if (cachedZoom.scale < 0.5 && !Nuclide_obj.GetComponent<Show_Name>().Seamless) {
            Nuclide_obj.GetComponent<Show_Name>().Seamless = true;
            // Full scale 1 on x and y is used while zoomed out below 0.5, so neighbouring cells
            // draw edge to edge.
            Nuclide_obj.transform.localScale = new Vector3(1f, 1f, 1f);
        }
        else if (cachedZoom.scale >= 0.5 && Nuclide_obj.GetComponent<Show_Name>().Seamless) {
            Nuclide_obj.GetComponent<Show_Name>().Seamless = false;
            // Back to 0.95 on x and y when the zoom reaches 0.5 or more; z stays 1 in both states.
            Nuclide_obj.transform.localScale = new Vector3(.95f, .95f, 1f);
        }
    } // Change_ScaleRate End
}
