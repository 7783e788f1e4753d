/*
 * Shows only the map's "Square(Clone)" tiles that lie near the camera's view and hides the rest.
 * Update checks whether the camera has moved more than 0.05 in x or y since the last pass, and
 * only then does Set_Nuclide_Active walk the children again.
 */
using UnityEngine;

public class MapControl : MonoBehaviour
{
    Vector3 CameraPosition_Old = new Vector3(0, 0, 0);
    public Camera MainCamera;

    // Update is called once per frame
    void Update()
    {
        // Only x and y are compared, so moving in z alone never triggers a pass. The stored
        // position starts at the origin, so the first pass waits until the camera is more than
        // 0.05 from it.
        if (((CameraPosition_Old.x - MainCamera.transform.position.x) > 0.05f) || ((CameraPosition_Old.x - MainCamera.transform.position.x) < -0.05f) ||
            ((CameraPosition_Old.y - MainCamera.transform.position.y) > 0.05f) || ((CameraPosition_Old.y - MainCamera.transform.position.y) < -0.05f))
        {
            Set_Nuclide_Active();
        }
    }

    void Set_Nuclide_Active()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            Transform child = transform.GetChild(i); // 获取子节点的Transform组件
        
            // 检查子节点名称是否为 "Square(Clone)"
            if (child.name == "Square(Clone)")
            {
                // 判断对象是否在视口内
                Vector3 viewportPos = MainCamera.WorldToViewportPoint(child.position);
                // The window reaches 0.1 past the low edges and 0.3 past the high edges. z > 0
                // drops tiles behind the camera.
                bool Active = viewportPos.x >= -0.1f && viewportPos.x <= 1.3f &&
                            viewportPos.y >= -0.1f && viewportPos.y <= 1.3f &&
                            viewportPos.z > 0;
                // 使用摄像机来设置对象可见性
                child.gameObject.SetActive(Active);
            }
        }
        CameraPosition_Old.x = MainCamera.transform.position.x;
        CameraPosition_Old.y = MainCamera.transform.position.y;
        CameraPosition_Old.z = MainCamera.transform.position.z;
    

    }
}
