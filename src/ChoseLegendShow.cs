/*
 * Toggles one of twenty legend entries, numbered 0 to 19, between shown and hidden, and greys out
 * or restores the matching child under this object. Each Show_or_Hide_N method fixes its entry
 * number N and maps it to a child index: N itself, or 20 − N while User.Show_Mode is 1000. It then
 * bumps the static User.Refresh_Show_Mode counter and clears showIonNumber on the User component
 * found on Player_Setting. Finally it flips Show_Mode_Child[N], keeps Mode_Disable[N] as the
 * opposite flag, and on hiding saves the child Image's color into Color_old[N], so a later show
 * can put that color back. All per-entry state lives on that User component rather than here, so
 * it persists between calls and is shared with any other code that reads the component.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds no toggle state of its own. The children of this transform act as the legend entries, and
/// each one needs an Image on itself and a Text on its own first child. Every toggle method writes
/// to both of those components.
/// </summary>
public class ChoseLegendShow : MonoBehaviour
{
    /// <summary>
    /// Must carry a User component. Every toggle calls GetComponent&lt;User&gt;() on it repeatedly,
    /// so a missing reference or component makes the first such access throw before any flag
    /// changes.
    /// </summary>
    public GameObject Player_Setting;
    private void Update()
    {

    }
    // Start is called before the first frame update
    void Start()
    {

    }
    public int Legend_Kind = -1;
    public bool Show_ThisKindIon = true;

    /// <summary>
    /// Toggles entry 0. In mirrored mode this maps to child 20, the highest index any toggle uses,
    /// so the object needs at least 21 children in that mode or GetChild throws.
    /// </summary>
    public void Show_or_Hide_0()
    {
        int Num = 0;
        int real_Num = Num;
        // Show_Mode is read from the static field at call time, not cached. The child index can
        // therefore differ between a hide and the next show if the mode changes in between.
        if(User.Show_Mode == 1000)
        {
            // Mirrors the order: 20 − Num sends entries 0..19 to children 20..1, so in this mode
            // child 0 is never touched by any toggle.
            real_Num = 20 - Num;
        }
        // Incremented on every call, in both the hiding and the showing direction, before the
        // flags change.
        User.Refresh_Show_Mode += 1;
        // Reset to 0 on every toggle, regardless of which branch runs below.
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        // Hiding branch, taken when the entry is currently marked shown.
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // The Image color must be captured before it is greyed. Read afterwards it would store
            // grey, and showing the entry again would leave it grey.
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
        }
        else if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            // Showing branch. The label becomes plain white rather than a saved color; only the
            // Image gets its earlier color back.
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
            // Restores whatever Color_old[0] holds. If the entry began hidden without ever passing
            // through the hiding branch, that is the array's existing value.
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
        }
    }

    /// <summary>
    /// Toggles entry 1, which uses child 1, or child 19 when Show_Mode is 1000.
    /// </summary>
    public void Show_or_Hide_1()
    {
        int Num = 1;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        // OK records that a branch has already run in this call. The two checks below are separate
        // ifs, so without it the hiding branch would set Show_Mode_Child[1] to false and the
        // second check would immediately show the entry again, undoing the toggle within one call.
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        // Runs only when the entry was already hidden on entry, because the hiding branch sets OK
        // first.
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            // The Image is restored before the label, the reverse of the hiding order. Nothing
            // reads between the two writes, so the order has no effect.
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }

    /// <summary>
    /// Toggles entry 2, which uses child 2, or child 18 in mirrored mode (20 − 2). The sequence
    /// matches the other toggles: counter bump, showIonNumber reset, then exactly one of the two
    /// branches.
    /// </summary>
    public void Show_or_Hide_2()
    {
        int Num = 2;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // Color_old is indexed by entry number, not child number. The saved color therefore
            // follows entry 2 even when it sits on child 18.
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }

    /// <summary>
    /// Toggles entry 3, which uses child 3, or child 17 when mirrored.
    /// </summary>
    public void Show_or_Hide_3()
    {
        int Num = 3;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            // Both branches set Mode_Disable[3] to the inverse of Show_Mode_Child[3]. After any
            // call to this method the two flags always disagree.
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }

    /// <summary>
    /// Toggles entry 4, which uses child 4, or child 16 when mirrored.
    /// </summary>
    public void Show_or_Hide_4()
    {
        int Num = 4;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            // Both the Image and the Text on its first child turn grey. If GetChild(0) has no
            // Text, this throws after the flags and Color_old[4] have already been written.
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 5, which uses child 5, or child 15 when mirrored. Color_old is indexed with
    /// the literal 5 here, and that equals Num, so it reads and writes the same slot as the pattern
    /// in the other toggles.
    /// </summary>
    public void Show_or_Hide_5()
    {
        int Num = 5;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // Saves child 5's Image color, or child 15's in mirrored mode, into slot 5 before
            // greying.
            Player_Setting.gameObject.GetComponent<User>().Color_old[5] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[5];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 6, which uses child 6, or child 14 under Show_Mode 1000.
    /// </summary>
    public void Show_or_Hide_6()
    {
        int Num = 6;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        // The counter is static on User, so toggles from every instance of this component add to
        // the same count.
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 7, which uses child 7, or child 13 when mirrored.
    /// </summary>
    public void Show_or_Hide_7()
    {
        int Num = 7;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // Example: with entry 7 shown and Show_Mode at 1000, child 13's current Image color
            // goes into Color_old[7]. Child 13 and its label then turn grey, Show_Mode_Child[7]
            // becomes false and Mode_Disable[7] becomes true.
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 8, which uses child 8, or child 12 when mirrored.
    /// </summary>
    public void Show_or_Hide_8()
    {
        int Num = 8;
        // Example of the mode being read per call: hide entry 8 in normal mode and child 8 turns
        // grey. Set Show_Mode to 1000 and show entry 8, and child 12 receives Color_old[8] and a
        // white label while child 8 stays grey.
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 9, which uses child 9, or child 11 when mirrored.
    /// </summary>
    public void Show_or_Hide_9()
    {
        int Num = 9;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // Overwritten on every hide. After a hide then a show, the next hide saves the
            // restored color again, so the stored value stays the same across repeated toggles.
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 10, the only entry whose child index is the same in both modes, because 20 −
    /// 10 = 10.
    /// </summary>
    public void Show_or_Hide_10()
    {
        int Num = 10;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        // Bumped even when the entry's child does not move between modes.
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 11, which uses child 11, or child 9 when mirrored. In that mode entries 9 and
    /// 11 swap children.
    /// </summary>
    public void Show_or_Hide_11()
    {
        int Num = 11;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        // The flag test reads Show_Mode_Child[11] by entry number, independent of which child the
        // mode selects.
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 12, which uses child 12, or child 8 when mirrored.
    /// </summary>
    public void Show_or_Hide_12()
    {
        int Num = 12;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // Saved by entry number 12 even when child 8 is the one being greyed.
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 13, which uses child 13, or child 7 when mirrored.
    /// </summary>
    public void Show_or_Hide_13()
    {
        int Num = 13;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        // Showing branch. Mode_Disable[13] returns to false while Show_Mode_Child[13] becomes
        // true.
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 14, which uses child 14, or child 6 when mirrored.
    /// </summary>
    public void Show_or_Hide_14()
    {
        int Num = 14;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            // The color is captured before the greying below, so a second hide of a shown entry
            // never saves grey.
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 15, which uses child 15, or child 5 when mirrored.
    /// </summary>
    public void Show_or_Hide_15()
    {
        int Num = 15;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            // Uses the color saved by the most recent hide of entry 15, whichever child it was
            // taken from.
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 16, which uses child 16, or child 4 when mirrored.
    /// </summary>
    public void Show_or_Hide_16()
    {
        int Num = 16;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            // The label is forced to white, so a label that was some other color before hiding
            // comes back white.
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 17, which uses child 17, or child 3 when mirrored.
    /// </summary>
    public void Show_or_Hide_17()
    {
        int Num = 17;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        // Cleared on every call, so each call runs exactly one of the two branches.
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Toggles entry 18, which uses child 18, or child 2 when mirrored.
    /// </summary>
    public void Show_or_Hide_18()
    {
        int Num = 18;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        // showIonNumber is cleared before the flags change, for hiding and showing alike.
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }
    /// <summary>
    /// Highest entry. Show_Mode_Child, Mode_Disable and Color_old need at least 20 elements for
    /// this index to be valid, and it uses child 19, or child 1 when mirrored.
    /// </summary>
    public void Show_or_Hide_19()
    {
        int Num = 19;
        int real_Num = Num;
        if (User.Show_Mode == 1000)
        {
            real_Num = 20 - Num;
        }
        User.Refresh_Show_Mode += 1;
        // Same reset as every toggle. Repeated calls leave showIonNumber at 0 whatever it held
        // before.
        Player_Setting.gameObject.GetComponent<User>().showIonNumber = 0;
        bool OK = false;
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == true && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = false;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Color_old[Num] = base.transform.GetChild(real_Num).transform.GetComponent<Image>().color;
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Color.grey;
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.grey;
        }
        if (Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] == false && OK == false)
        {
            OK = true;
            Player_Setting.gameObject.GetComponent<User>().Show_Mode_Child[Num] = true;
            Player_Setting.gameObject.GetComponent<User>().Mode_Disable[Num] = false;
            // Puts back the color saved for entry 19. With no earlier hide, this is the slot's
            // existing value.
            base.transform.GetChild(real_Num).transform.GetComponent<Image>().color = Player_Setting.gameObject.GetComponent<User>().Color_old[Num];
            base.transform.GetChild(real_Num).GetChild(0).transform.GetComponent<Text>().color = Color.white;
        }
    }

}
