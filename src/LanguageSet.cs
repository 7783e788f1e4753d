/*
 * Activates English_obj when the User component's Language_Show is 0 and Chinese_obj when it is 1,
 * acting only when the value changes; the -1 start forces the first check, and any other value
 * leaves both objects as they were.
 */
using UnityEngine;

public class LanguageSet : MonoBehaviour
{
    public GameObject User_obj;
    public GameObject English_obj;
    public GameObject Chinese_obj;
    private int This_LanguageNumber = -1;

    void Start()
    {

    }

    void Update()
    {
        int Current_Language_number = User_obj.GetComponent<User>().Language_Show;
        if (This_LanguageNumber != Current_Language_number)
        {
            This_LanguageNumber = Current_Language_number;
            if (Current_Language_number == 0)
            {
                English_obj.SetActive(true);
                Chinese_obj.SetActive(false);

            }
            else if (Current_Language_number == 1)
            {
                English_obj.SetActive(false);
                Chinese_obj.SetActive(true);
            }

        }

    }
}
