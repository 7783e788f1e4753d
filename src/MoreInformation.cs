using UnityEngine;

using UnityEngine.UI;
using TMPro;

using static User;

public class MoreInformation : MonoBehaviour
{
    public bool is_Open;
    public int A;
    public int Z;
    public int AME_Location;

    // Start is called before the first frame update
    void Start()
    {
        // The panel starts hidden and closed. Close_MoreInformation returns it to this same state.
        is_Open = false;
        gameObject.SetActive(false);

    }

    public void Close_MoreInformation()
    {
        is_Open = false;
        gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
    }
}
