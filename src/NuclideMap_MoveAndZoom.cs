/*
 * Lets the user drag a UI RectTransform with the right mouse button and zoom it with the scroll
 * wheel around the screen centre. Awake caches the RectTransform, which Update needs. Each frame
 * applies any drag first, then any zoom, and corrects the position after scaling so the point
 * under the screen centre stays put.
 */
using UnityEngine;
using UnityEngine.UI;

public class NuclideMap_MoveAndZoom : MonoBehaviour
{
    [Header("缩放设置")]
    [SerializeField] private float zoomSpeed = 0.1f;
    [SerializeField] private float minScale = 0.1f;
    [SerializeField] private float maxScale = 10f;

    // 私有变量
    private RectTransform rectTransform;
    private bool isDragging;
    private Vector2 lastMousePos;
    private Vector2 originalAnchoredPos;
    public Camera MainCamera;


    void Awake()
    {
        rectTransform = GetComponent<RectTransform>();
    }

    void Update()
    {
        // 处理右键拖拽
        if (Input.GetMouseButtonDown(1))
        {
            isDragging = true;
            lastMousePos = Input.mousePosition;
            originalAnchoredPos = rectTransform.anchoredPosition;
        }
        if (Input.GetMouseButtonUp(1))
        {
            isDragging = false;
        }

        if (isDragging)
        {
            Vector2 currentMousePos = Input.mousePosition;
            Vector2 deltaMouse = currentMousePos - lastMousePos;
            // The screen-pixel delta since the last frame is added to anchoredPosition unchanged,
            // with no conversion for canvas or parent scale.
            rectTransform.anchoredPosition = originalAnchoredPos + deltaMouse;

            // 更新上一次的鼠标位置
            lastMousePos = currentMousePos;
            // 更新基准位置
            originalAnchoredPos = rectTransform.anchoredPosition;
        }



        // 处理滚轮缩放
        float scrollDelta = Input.GetAxis("Mouse ScrollWheel");
        // 调整滚轮阈值过滤微小滚动
        if (Mathf.Abs(scrollDelta) > 0.01f)
        {
            // 计算屏幕中心
            Vector2 screenCenter = new Vector2(Screen.width * 0.5f, Screen.height * 0.5f);

            // 将屏幕坐标转换为 RectTransform 的局部坐标
            Vector2 localPointBefore;
            // The screen centre is converted to the rect's local space before scaling, so the same
            // local point can be found again after the scale changes.
            RectTransformUtility.ScreenPointToLocalPointInRectangle(
                rectTransform,
                screenCenter,
                MainCamera,
                out localPointBefore
            );

            // 转换为世界坐标
            Vector2 worldPointBefore = rectTransform.TransformPoint(localPointBefore);

            // 计算新缩放比例
            float scaleFactor = 1f + (scrollDelta * zoomSpeed);
            // For example, with localScale.x 2, a scroll of 0.1 and zoomSpeed 0.1, the factor is
            // 1.01 and the new scale is 2.02, clamped to 0.1–10. The ratio is then 1.01. Only x is
            // read, but all three axes are multiplied by the ratio.
            float newScale = Mathf.Clamp(rectTransform.localScale.x * scaleFactor, minScale, maxScale);
            float scaleRatio = newScale / rectTransform.localScale.x;

            // 应用缩放
            rectTransform.localScale *= scaleRatio;

            // 缩放后获取新世界坐标
            Vector2 worldPointAfter = rectTransform.TransformPoint(localPointBefore);

            // 计算位置差并补偿
            Vector2 positionDifference = worldPointBefore - worldPointAfter;
            // Scaling about the pivot moves the point under the screen centre. Adding its
            // world-space drift back makes the zoom centre on the screen.
            rectTransform.position += (Vector3)positionDifference;
        }
    }
}
