using UnityEngine;

static partial class Scene
{
    // The mobile build (User.Mobile_Version): CanvasHW_change and H_W_Changed on the world-space canvas under the
    // settings object (its scale is the script's to set, unlike the screen-space UI canvas), and on a portrait start the
    // camera's "Incamera" trigger box sized to the portrait view, so the cells in view get their labels.
    static void BuildMobile()
    {
        var worldCanvas = userSet.transform.Find("Canvas").gameObject;
        worldCanvas.AddComponent<CanvasHW_change>().User = userSet;
        worldCanvas.AddComponent<H_W_Changed>().User = userSet;
        if (!mobile || Screen.width >= Screen.height) return;
        var camera = mainCamera.GetComponent<Camera>();
        mainCamera.transform.Find("Incamera").GetComponent<BoxCollider>().size =
            new Vector3(2 * camera.orthographicSize * Screen.width / Screen.height, 2 * camera.orthographicSize, 100);
    }
}
