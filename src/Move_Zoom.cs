/*
 * Pans this object each frame while User reports no secondary interface open. Move_Update runs
 * first and handles a one-finger touch drag and, off mobile, the arrow keys. Update then handles a
 * right-mouse drag on the desktop version, moving the object opposite to the pointer at its own
 * screen depth. Touch and mouse drags both set User's Preventing_accidental_contact flag, which
 * the arrow keys leave alone.
 */
using UnityEngine;
using UnityEngine.EventSystems;


using static User;

public class Move_Zoom : MonoBehaviour
{
    public GameObject user;
    public GameObject zoom_obj;
    public bool NoText;

    public float X_min = -270.0f;
    public float Y_min = -110.0f;
    public float X_max = 10.0f;
    public float Y_max = 10.0f;

    public float speed = 1.0f;
    public float speed2 = 0.012f;
    public float MinScale = 0.1f;
    public float MaxScale = 4f;
    private float scale = 0.1f;
    private Vector3 AOTIScreen;
    private Vector3 MouseStartScreen;
    private Vector3 MouseNewScreen;
    private Vector3 valueScreen;

    void Update()
    {
        Move_Update();

        // 反正不是这两个界面先打开，就是左键（这里右键）移动点那个，视野会飘掉
        if (user.GetComponent<User>().Mobile_Version == false && user.GetComponent<User>().SecondaryInterface_Has_Open == false)
        {
            //用于检查鼠标右键是否被按住
            if (Input.GetMouseButton(1))
            {
                // This is set to 30 on every frame the right button is held, and this method never
                // sets it back.
                Application.targetFrameRate = 30;

                //获取目标物体中心的屏幕坐标
                AOTIScreen = Camera.main.WorldToScreenPoint(transform.position);

                //鼠标按下后，获取该初始的屏幕坐标
                //存到弃用的Z是视野远近情况，数越大越近
                if (Input.GetMouseButtonDown(1))
                {
                    // On the press frame, the start point takes the object's own screen depth, so
                    // the later difference has zero z and only x and y move.
                    MouseStartScreen = new Vector3(Input.mousePosition.x, Input.mousePosition.y, AOTIScreen.z);
                }
                //循环获取鼠标右键拖拽到屏幕坐标，保存的两个坐标中Z前面不一致，导致无法求出差值

                //若初始和移动后位置不相同，则求出差值
                MouseNewScreen = new Vector3(Input.mousePosition.x, Input.mousePosition.y, AOTIScreen.z);
                if (MouseNewScreen != MouseStartScreen)
                {
                    //获取差值
                    valueScreen = MouseNewScreen - MouseStartScreen;
                    // Negating x and y makes the object move against the pointer. If the mouse
                    // moves 20 px right, the object goes to the world point 20 px left of its
                    // current screen position, at the same depth.
                    valueScreen = new Vector3(-valueScreen.x, -valueScreen.y, valueScreen.z);
                    //获取鼠标按键中物体的屏幕坐标，经转换后，物体世界坐标
                    transform.position = Camera.main.ScreenToWorldPoint(AOTIScreen + valueScreen);
                }
                // The start point is reset every frame, so each step uses only the pointer
                // movement since the previous frame, not the total drag.
                MouseStartScreen = MouseNewScreen;

                // The flag is set on every held frame, even when the pointer did not move.
                user.GetComponent<User>().Preventing_accidental_contact = true;
            }
        }
    }

    void Move_Update()
    {
        if (user.GetComponent<User>().SecondaryInterface_Has_Open == false)
        {
            // This divisor for the arrow-key step is fixed at 1, so it leaves the step unchanged.
            float scale_change_speed = 1f;

            //触控屏幕的操作，1.0f为fingers的速度
            if (Input.touchCount == 1)
            {
                if (Input.GetTouch(0).phase == TouchPhase.Moved)
                {
                    // The Zoom component's scale, clamped to 0.4–1.5, sets the pan rate. For
                    // example, with speed2 0.012, scale 1 and a 50-pixel finger move, the object
                    // shifts 0.6 units the opposite way. This branch does not check
                    // Mobile_Version.
                    float scale = zoom_obj.GetComponent<Zoom>().scale;
                    if (scale >= 1.5f) { scale = 1.5f; }
                    if (scale <= 0.4) { scale = 0.4f; }
                    Vector2 deltapos = Input.GetTouch(0).deltaPosition;
                    transform.Translate(new Vector3(-deltapos.x * speed2 * scale,
                         -deltapos.y * speed2 * scale, 0f), Space.World);

                    user.GetComponent<User>().Preventing_accidental_contact = true;
                }
            }


            if (user.GetComponent<User>().Mobile_Version == false)
            {
                //PC端的方向键操作
                if (Input.GetKey(KeyCode.RightArrow))//RightArrow
                {
                    Vector3 arrow = new Vector3();
                    arrow.z = 0;
                    // The step grows with the object's z position, so its size and sign follow z.
                    // With z −10, speed 1 and a frame of 0.02 s, the right arrow gives x = −10 ×
                    // −10 × 0.02 = +2 per frame.
                    arrow.x = -10f * transform.position.z * speed * Time.deltaTime / scale_change_speed;
                    arrow.y = 0;
                    transform.Translate(arrow, Space.World);
                }
                if (Input.GetKey(KeyCode.LeftArrow))
                {
                    Vector3 arrow = new Vector3();
                    arrow.z = 0;
                    arrow.x = 10.0f * transform.position.z * speed * Time.deltaTime / scale_change_speed;
                    arrow.y = 0;
                    transform.Translate(arrow, Space.World);
                }
                if (Input.GetKey(KeyCode.UpArrow))
                {
                    Vector3 arrow = new Vector3();
                    arrow.z = 0;
                    arrow.x = 0;
                    // Up and down mirror right and left on the y axis: up uses −10 and down uses
                    // +10.
                    arrow.y = -10f * transform.position.z * speed * Time.deltaTime / scale_change_speed;
                    transform.Translate(arrow, Space.World);
                }
                if (Input.GetKey(KeyCode.DownArrow))//DownArrow
                {
                    Vector3 arrow = new Vector3();
                    arrow.z = 0;
                    arrow.x = 0;
                    arrow.y = 10.0f * transform.position.z * speed * Time.deltaTime / scale_change_speed;
                    transform.Translate(arrow, Space.World);
                }
            }
        }
    }
}
