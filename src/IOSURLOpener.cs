/*
 * Passes a URL straight to Unity's Application.OpenURL with no extra handling.
 */
using UnityEngine;

public static class IOSURLOpener
{
    public static void OpenURL(string url)
    {
        Application.OpenURL(url);
    }
}
