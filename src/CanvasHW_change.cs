/*
 * On the mobile version with a landscape-leaning screen (width/height at least 0.65), stretches
 * this object's vertical scale by the screen's width-to-height ratio a single time.
 */
using UnityEngine;

public class CanvasHW_change : MonoBehaviour
{
    public GameObject User;

    float X_Salce_at_Begin;
    float Y_Salce_at_Begin;

    /// <summary>
    /// Once set true it is never cleared, so the stretch happens at most once per object.
    /// </summary>
    bool ScreenSalce_Changed;
    float Screen_width;
    float Screen_height;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if (User.GetComponent<User>().Mobile_Version == true && (float)Screen.width / (float)Screen.height >= 0.65f)
        {
            if (Screen_width != Screen.width && ScreenSalce_Changed == false)
            {
                ScreenSalce_Changed = true;
                Screen_width = Screen.width;
                Screen_height = Screen.height;
                X_Salce_at_Begin = transform.localScale.x;
                Y_Salce_at_Begin = transform.localScale.y;
                float X_Salce = X_Salce_at_Begin;
                // For example, on a 1000×800 screen the y scale is multiplied by 1.25, while x is
                // unchanged.
                float Y_Salce = Y_Salce_at_Begin * Screen.width / Screen.height;
                transform.localScale = new Vector3(X_Salce, Y_Salce, transform.localScale.z);
            }                      
        }
    }
}
