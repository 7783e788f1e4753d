/*
 * Each frame colors this TextMeshPro label white when BackDrop_ColorChange on Obj_BackGround
 * reports a black background and black otherwise. It rewrites the label text only when the User
 * component's showIonNumber differs from the cached NumberOld.
 */
using UnityEngine;
using TMPro;
public class Ion_Number : MonoBehaviour
{
    public GameObject Obj_BackGround;
    private TextMeshProUGUI Text_Name;
    /// <summary>
    /// Starts at -1 so the first Update writes the text, unless showIonNumber is itself -1.
    /// </summary>
    public int NumberOld = -1;
    public bool OldBack = true;
    public GameObject Player_Setting;

    void Start()
    {

    }


    void Update()
    {
        if (Obj_BackGround.GetComponent<BackDrop_ColorChange>().BlackGround == true)
        {
            Text_Name = transform.GetComponent<TextMeshProUGUI>();
            OldBack = Obj_BackGround.GetComponent<BackDrop_ColorChange>().BlackGround;
            Text_Name.color = Color.white;
        }
        if (Obj_BackGround.GetComponent<BackDrop_ColorChange>().BlackGround == false)
        {
            Text_Name = transform.GetComponent<TextMeshProUGUI>();
            OldBack = Obj_BackGround.GetComponent<BackDrop_ColorChange>().BlackGround;
            Text_Name.color = Color.black;
        }
        if (NumberOld != Player_Setting.gameObject.GetComponent<User>().showIonNumber)
        {
            NumberOld = Player_Setting.gameObject.GetComponent<User>().showIonNumber;
            Text_Name = transform.GetComponent<TextMeshProUGUI>();
            Text_Name.text = "Number of colored nuclides = ";
            Text_Name.text += Player_Setting.gameObject.GetComponent<User>().showIonNumber.ToString();
        }

    }
}
