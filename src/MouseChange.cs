/*
 * Switches the pointer to handCursor while the pointer is over this UI element and resets it to
 * the system default on exit, but only when User reports a non-mobile version.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class MouseChange : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public GameObject User;
    public Texture2D handCursor;
    public Texture2D defaultCursor;
    /// <summary>
    /// Set only by a successful enter, so exit resets the cursor only after this element has
    /// changed it. Is_button gates entering only.
    /// </summary>
    private bool Has_Change_Mouse;
    public bool Is_button = true;

    public void OnPointerEnter(PointerEventData eventData)
    { 
        if(Has_Change_Mouse == false && User.GetComponent<User>().Mobile_Version == false && Is_button == true )
        {
            Cursor.SetCursor(handCursor, Vector2.zero, CursorMode.ForceSoftware);
            Has_Change_Mouse = true;
        }
    }


    public void OnPointerExit(PointerEventData eventData)
    {
        if (Has_Change_Mouse == true && User.GetComponent<User>().Mobile_Version == false)
        {
            Cursor.SetCursor(null, Vector2.zero, CursorMode.ForceSoftware);
            Has_Change_Mouse = false;
        }
    }
}
