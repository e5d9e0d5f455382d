using UnityEngine;

public class EscapeButtonWork : MonoBehaviour
{
    public GameObject MainMenuPanel;
    public bool flag;
    // Start is called before the first frame update
    void Start()
    {
        flag = true;
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only in the frame Escape goes down, so holding it acts once.
        if (Input.GetKeyDown(KeyCode.Escape)&&(flag))
        {
            flag = false;
            // If the main menu is hidden, Escape goes back. If it is showing, Escape opens the
            // quit prompt.
            if (!MainMenuPanel.activeInHierarchy)
            {
                gameObject.GetComponent<MainMenu>().Back();
                Invoke("MyFun", 0.1f);
            }
            else
            {
                gameObject.GetComponent<MainMenu>().OpenQuit();
                Invoke("MyFun", 0.1f);

            }
        }
    }
    void MyFun()
    {
        flag = true;
    }
}
