/*
 * Builds an HSV colour picker in code at runtime: a square with saturation along x and value along
 * y, a hue bar beneath it, and a cursor on each. Presses and drags on the square or bar are passed
 * by PickerSVArea and PickerHueBar to PickSV or PickHue. These turn the pointer position into 0–1
 * values, redraw the square when hue changes, send the colour to the BackDrop_ColorChange found in
 * the scene through SetCustomColor, and move the cursors. Start finds that target, builds the UI
 * once, then seeds h, s and v from the target camera's background colour.
 */
using UnityEngine;
using TMPro;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Unity.Mathematics;

// 一次性建立颜色选择器 UI，挂到 Canvas 下带 RectTransform 的 GameObject 上即可。
// 需要场景中已有 BackDrop_ColorChange。
public class CustomColorPicker : MonoBehaviour
{
    /// <summary>
    /// Sizes are in the parent's local units; BuildUI reads them once, so changing them later does
    /// not resize anything already built.
    /// </summary>
    [Header("Canvas 坐标大小")]
    public float SV_Size = 1700f;
    public float Hue_Width = 1700f;
    public float Hue_Height = 280f;
    public float Gap = 120f;

    private BackDrop_ColorChange target;
    private Camera targetCamera;

    private Image svImage;
    private Image hueImage;
    private RectTransform svRect;
    private RectTransform hueRect;
    private RectTransform svCursor;
    private RectTransform hueCursor;

    private Texture2D svTex;
    private Texture2D hueTex;

    private float h;    // hue 0~1
    private float s;    // saturation 0~1
    private float v = 1f; // value 0~1

    /// <summary>
    /// Side length of the square texture and width of the hue texture; the hue texture is only 16
    /// pixels tall.
    /// </summary>
    private const int TexSize = 128;

    private void Start()
    {
        target = FindObjectOfType<BackDrop_ColorChange>();
        if (target != null)
        {
            targetCamera = target.GetComponent<Camera>();
        }

        if (!uiBuilt)
        {
            BuildUI();
        }

        InitFromCamera();
    }

    /// <summary>
    /// Set at the start of BuildUI so that Start and SetHSV, which may run first, do not both build
    /// the UI.
    /// </summary>
    private bool uiBuilt;

    private void BuildUI()
    {
        uiBuilt = true;

        RectTransform self = (RectTransform)transform;
        // The parent holds the square, the gap and the bar stacked; with the defaults it is 1700
        // wide and 1700 + 120 + 280 = 2100 tall.
        self.sizeDelta = new Vector2(SV_Size, SV_Size + Gap + Hue_Height);

        svTex = new Texture2D(TexSize, TexSize, TextureFormat.RGBA32, false);
        svTex.filterMode = FilterMode.Bilinear;
        svTex.wrapMode = TextureWrapMode.Clamp;

        hueTex = new Texture2D(TexSize, 16, TextureFormat.RGBA32, false);
        hueTex.filterMode = FilterMode.Bilinear;
        hueTex.wrapMode = TextureWrapMode.Clamp;

        BuildHueTexture();
        RebuildSVTexture();

        // With the defaults the square is centred at y = (120 + 280) / 2 = 200, spanning -650 to
        // 1050. The bar is centred at y = -(1700 + 120) / 2 = -910, spanning -1050 to -770, which
        // leaves the 120 gap between them.
        svImage = CreateArea("SV_Area", Sprite.Create(svTex, new Rect(0, 0, TexSize, TexSize), new Vector2(0.5f, 0.5f)),
            new Vector2(SV_Size, SV_Size), new Vector2(0, (Gap + Hue_Height) / 2f));
        svRect = (RectTransform)svImage.transform;
        // The handlers ignore events until owner is set, so each one gets this picker right away.
        svImage.gameObject.AddComponent<PickerSVArea>().owner = this;

        hueImage = CreateArea("Hue_Bar", Sprite.Create(hueTex, new Rect(0, 0, TexSize, 16), new Vector2(0.5f, 0.5f)),
            new Vector2(Hue_Width, Hue_Height), new Vector2(0, -(SV_Size + Gap) / 2f));
        hueRect = (RectTransform)hueImage.transform;
        hueImage.gameObject.AddComponent<PickerHueBar>().owner = this;

        svCursor = CreateCursor("SV_Cursor", svRect, new Vector2(220, 220));
        // The hue cursor is 90 units taller than the bar, so it sticks out above and below it.
        hueCursor = CreateCursor("Hue_Cursor", hueRect, new Vector2(70, Hue_Height + 90));

        UpdateCursors();
    }

    private Image CreateArea(string name, Sprite sprite, Vector2 size, Vector2 centerOffset)
    {
        GameObject go = new GameObject(name, typeof(RectTransform), typeof(Image));
        go.transform.SetParent(transform, false);
        RectTransform rt = (RectTransform)go.transform;
        rt.pivot = new Vector2(0.5f, 0.5f);
        rt.anchorMin = rt.anchorMax = new Vector2(0.5f, 0.5f);
        rt.anchoredPosition = centerOffset;
        rt.sizeDelta = size;

        Image img = go.GetComponent<Image>();
        img.sprite = sprite;
        img.raycastTarget = true;
        return img;
    }

    private RectTransform CreateCursor(string name, RectTransform parent, Vector2 size)
    {
        // A white image at 72% size sits on a black one, which gives a black frame. CreateImage
        // turns raycastTarget off so the cursors do not catch pointer events meant for the square
        // or bar.
        GameObject go = CreateImage(name, parent, size, Color.black).gameObject;
        RectTransform rt = (RectTransform)go.transform;
        CreateImage(name + "_Inner", rt, size * 0.72f, Color.white);
        return rt;
    }

    private Image CreateImage(string name, Transform parent, Vector2 size, Color color)
    {
        GameObject go = new GameObject(name, typeof(RectTransform), typeof(Image));
        go.transform.SetParent(parent, false);
        RectTransform rt = (RectTransform)go.transform;
        rt.pivot = new Vector2(0.5f, 0.5f);
        rt.anchorMin = rt.anchorMax = new Vector2(0.5f, 0.5f);
        rt.anchoredPosition = Vector2.zero;
        rt.sizeDelta = size;
        Image img = go.GetComponent<Image>();
        img.color = color;
        img.raycastTarget = false;
        return img;
    }

    private void InitFromCamera()
    {
        if (targetCamera == null)
        {
            return;
        }
        // RGBToHSV writes s and v straight into the fields. With no camera, the defaults h = 0, s
        // = 0, v = 1 stay. The colour is not sent back to the target here.
        Color.RGBToHSV(targetCamera.backgroundColor, out float hh, out s, out v);
        h = hh;
        RebuildSVTexture();
        UpdateCursors();
    }

    private void UpdateCursors()
    {
        if (svCursor != null && svRect != null)
        {
            float w = svRect.rect.width;
            float hgt = svRect.rect.height;
            // This inverts PickSV's mapping around the centre pivot: s = 0.75 on a 1700-wide
            // square gives x = (0.75 - 0.5) × 1700 = 425.
            svCursor.anchoredPosition = new Vector2((s - 0.5f) * w, (v - 0.5f) * hgt);
        }
        if (hueCursor != null && hueRect != null)
        {
            float w = hueRect.rect.width;
            hueCursor.anchoredPosition = new Vector2((h - 0.5f) * w, 0);
        }
    }

    private void RebuildSVTexture()
    {
        Color[] pixels = new Color[TexSize * TexSize];
        for (int y = 0; y < TexSize; y++)
        {
            // Dividing by TexSize - 1 makes the last row reach exactly 1 (127 / 127). Row 0 is the
            // bottom row in SetPixels order, so v = 0 is the bottom edge, as in the cursor
            // mapping.
            float yy = y / (TexSize - 1f);
            for (int x = 0; x < TexSize; x++)
            {
                float xx = x / (TexSize - 1f);
                pixels[y * TexSize + x] = Color.HSVToRGB(h, xx, yy);
            }
        }
        svTex.SetPixels(pixels);
        svTex.Apply();
    }

    private void BuildHueTexture()
    {
        Color[] pixels = new Color[TexSize * 16];
        for (int x = 0; x < TexSize; x++)
        {
            // Hue runs from 0 to 1 along x, and all 16 rows hold the same colour.
            Color c = Color.HSVToRGB(x / (TexSize - 1f), 1f, 1f);
            for (int y = 0; y < 16; y++)
            {
                pixels[y * TexSize + x] = c;
            }
        }
        hueTex.SetPixels(pixels);
        hueTex.Apply();
    }

    private void ApplyColor()
    {
        // The target is looked up again if none was found before. If it is still missing, the
        // colour is dropped.
        if (target == null)
        {
            target = FindObjectOfType<BackDrop_ColorChange>();
            if (target != null)
            {
                targetCamera = target.GetComponent<Camera>();
            }
        }
        if (target == null)
        {
            return;
        }

        Color c = Color.HSVToRGB(h, s, v);
        target.SetCustomColor(c);
    }

    public void PickSV(PointerEventData e)
    {
        // If the screen point cannot be mapped into the rectangle, the event is ignored.
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(svRect, e.position, e.pressEventCamera, out Vector2 local))
        {
            float w = svRect.rect.width;
            float hgt = svRect.rect.height;
            // The local point is relative to the centre, so dividing by the size and adding 0.5
            // maps -w/2..w/2 to 0..1. For example, 425 / 1700 + 0.5 = 0.75. Clamp01 keeps drags
            // past an edge in range.
            s = Mathf.Clamp01(local.x / w + 0.5f);
            v = Mathf.Clamp01(local.y / hgt + 0.5f);
            ApplyColor();
            UpdateCursors();
        }
    }

    public void PickHue(PointerEventData e)
    {
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(hueRect, e.position, e.pressEventCamera, out Vector2 local))
        {
            float w = hueRect.rect.width;
            h = Mathf.Clamp01(local.x / w + 0.5f);
            // The square's pixels depend on h, so it is redrawn before the colour is applied.
            RebuildSVTexture();
            ApplyColor();
            UpdateCursors();
        }
    }

    public void SetHSV(float hh, float ss, float vv)
    {
        // BuildUI must run first because RebuildSVTexture writes into svTex, which BuildUI
        // creates.
        if (!uiBuilt)
        {
            BuildUI();
        }
        h = Mathf.Clamp01(hh);
        s = Mathf.Clamp01(ss);
        v = Mathf.Clamp01(vv);
        RebuildSVTexture();
        ApplyColor();
        UpdateCursors();
    }
}

/// <summary>
/// Sends both the first press and each drag step to the owner, so a click and a drag both set
/// saturation and value.
/// </summary>
public class PickerSVArea : MonoBehaviour, IPointerDownHandler, IDragHandler
{
    public CustomColorPicker owner;

    public void OnPointerDown(PointerEventData e)
    {
        if (owner != null)
        {
            owner.PickSV(e);
        }
    }

    public void OnDrag(PointerEventData e)
    {
        if (owner != null)
        {
            owner.PickSV(e);
        }
    }
}

/// <summary>
/// Sends both the press and each drag step to the owner, so sliding along the bar changes hue
/// continuously.
/// </summary>
public class PickerHueBar : MonoBehaviour, IPointerDownHandler, IDragHandler
{
    public CustomColorPicker owner;

    public void OnPointerDown(PointerEventData e)
    {
        if (owner != null)
        {
            owner.PickHue(e);
        }
    }

    public void OnDrag(PointerEventData e)
    {
        if (owner != null)
        {
            owner.PickHue(e);
        }
    }
}
