using UnityEngine;
using UnityEngine.UI;
public class exit_script : MonoBehaviour


{
    public GameObject exit;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so a back key still held from the
        // scene before does not open the dialog.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            exit.SetActive(true);
            GameObject.Find("play").GetComponent<Button>().enabled = false;
            GameObject.Find("rateUs1").GetComponent<Button>().enabled = false;
            GameObject.Find("moreFun").GetComponent<Button>().enabled = false;
     
        }


    }


    /// <summary>
    /// 1 opens the store page, 2 quits, 3 closes the dialog and turns the menu buttons back on, and
    /// 4 opens the developer page; any other value does nothing.
    /// </summary>
    public void exit_btns(int btn)
    {
        switch (btn)
        {
            case 1:
                Debug.Log("rate");
                Application.OpenURL("https://play.google.com/store/apps/details?id=com.calneren.weddingtailorfashion");


                break;
            case 2:
                Debug.Log("no");
                // Application.Quit has no effect in the editor.
                Application.Quit();
                break;
            case 3:
                Debug.Log("nthng");
                exit.SetActive(false);
                GameObject.Find("play").GetComponent<Button>().enabled = true;
                GameObject.Find("rateUs1").GetComponent<Button>().enabled = true;
                GameObject.Find("moreFun").GetComponent<Button>().enabled = true;

                break;
            case 4:
                Debug.Log("more");
                Application.OpenURL("https://play.google.com/store/apps/developer?id=DORTAZO");





                break;
     






        }
    }
}
