/*
 * Sets the camera's background color, either to a default grey or to a chosen color, then recolors
 * the nuclide map's grid lines and their text labels so they contrast with it. Lines become light
 * grey on a dark background and dark grey on a light one, and the BlackGround flag records which
 * case applied. It also toggles a color palette panel open and closed.
 */
using System.Net.Mime;
using Unity.Mathematics;
using UnityEngine;

public class BackDrop_ColorChange : MonoBehaviour
{
    public GameObject Main_Camera;
    public GameObject Color_palette;
    public GameObject NuclideMap_obj;

    /// <summary>
    /// Tracks whether the palette is shown; starts false, so the first toggle opens it.
    /// </summary>
    bool Color_palette_isOpen;

    // Start is called before the first frame update
    void Start()
    {
        //turn off 星空動畫
        transform.GetChild(0).GetComponent<Renderer>().enabled = false;
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Open_Close_ColorPalette()
    {
        // Set once a branch runs, so closing the palette does not let the next check reopen it in
        // the same call.
        bool flag = false;

        if (Color_palette_isOpen == true && !flag)
        {
            Color_palette.SetActive(false);
            Color_palette_isOpen = false;
            flag = true;
        }

        if (Color_palette_isOpen == false && !flag)
        {
            Color_palette.SetActive(true);
            Color_palette_isOpen = true;
            flag = true;
        }
    }

    /// <summary>
    /// True when the last background was judged dark; ChangeLineColor overwrites it on every
    /// recolor.
    /// </summary>
    public bool BlackGround = true;
    /// <summary>
    /// Recolors only children named "Z line " or "N line " plus a multiple of 10 from -100 to 250,
    /// along with any TextMesh children under them; other children are untouched.
    /// </summary>
    bool ChangeLineColor()
    {
        float color_r = 0.5f;
        float color_g = 0.5f;
        float color_b = 0.5f;

        // Dark only when all three channels are below the threshold; the default grey 0.42352942
        // qualifies, so lines turn 0.8.
        if (GetComponent<Camera>().backgroundColor.r < 0.47058824f && GetComponent<Camera>().backgroundColor.g < 0.47058824f && GetComponent<Camera>().backgroundColor.b < 0.47058824f)
        {
            color_r = 0.8f;
            color_g = 0.8f;
            color_b = 0.8f;
            BlackGround = true;
            Debug.Log("BlackGround");
        }

        // Light if any channel exceeds the threshold. If no channel exceeds it and one exactly
        // equals it, neither branch runs: lines stay 0.5 and BlackGround keeps its old value.
        if (GetComponent<Camera>().backgroundColor.r > 0.47058824f || GetComponent<Camera>().backgroundColor.g > 0.47058824f || GetComponent<Camera>().backgroundColor.b > 0.47058824f)
        {
            color_r = 0.3f;
            color_g = 0.3f;
            color_b = 0.3f;
            BlackGround = false;
        }

        for (int i = -100; i <= 250; i = i + 10)
        {
            for (int j = 0;j < NuclideMap_obj.transform.childCount;j++)
            {
                if (NuclideMap_obj.transform.GetChild(j).name == "Z line " + i.ToString() || NuclideMap_obj.transform.GetChild(j).name == "N line " + i.ToString())
                {
                    NuclideMap_obj.transform.GetChild(j).GetComponent<LineRenderer>().material.color = new UnityEngine.Color(color_r, color_g, color_b);
                    for (int z = 0; z < NuclideMap_obj.transform.GetChild(j).childCount; z++)
                    {
                        //反2n數字不用變色
                        TextMesh textMesh = NuclideMap_obj.transform.GetChild(j).GetChild(z).GetComponent<TextMesh>();
                        // Children without a TextMesh are skipped.
                        if (textMesh != null)
                        {
                            textMesh.color = new Color(color_r, color_g, color_b);
                        }
                    }
                }
            }
        }

        return true;
    }


    //初始化背景色
    public void ChangeColortoDefault()
    {
        GetComponent<Camera>().backgroundColor = new UnityEngine.Color(0.42352942f, 0.42352942f, 0.42352942f);
        BlackGround = true;
        ChangeLineColor();
    }
    //改變背景色
    public void SetCustomColor(UnityEngine.Color color)
    {
        // Alpha is forced to 1 whatever the picked color carries.
        this.GetComponent<Camera>().backgroundColor = new UnityEngine.Color(color.r, color.g, color.b, 1.0f);
        ChangeLineColor();
    }
}
