/*
 * At start, when the User component on User reports the mobile version, reads the current screen
 * height and width.
 */
using UnityEngine;

public class H_W_Changed : MonoBehaviour
{
    public GameObject User;
    void Start()
    {
        if (User.GetComponent<User>().Mobile_Version)
        {
            int High = Screen.height;
            int Width = Screen.width;
        }

    }

    void Update()
    {

    }
}
