/*
 * Opens a scene that resets the rubber count and shows a bottom-left ad banner with the same
 * drop-in and move-out tween. It also blinks the On11 sprite as a button hint. Escape goes back to
 * Main, and the button handler goes through LoadingScene with scene number 2.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;




public class Scene1_main : MonoBehaviour
{


    public Button btn1;


    void Start ()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomLeft);
        Camera.main.aspect = 1.5f;
        GameManager.Instance.countRubber = 0;
        iTween.MoveTo (GameObject.Find  ("banner") , iTween.Hash ("y" , 0.83f, "easetype" ,  iTween.EaseType.easeInOutBounce,  "time" ,  1 ) );

        iTween.MoveTo (GameObject.Find  ("banner") , iTween.Hash ("y" , 4.18f, "easetype" ,  iTween.EaseType.easeInOutBounce,  "time" ,  1 ,  "delay", 4) );

       StartCoroutine(btnOnBlink());
    }

    // Update is called once per frame
    void Update ()
    {
        if (Input.GetKeyDown (KeyCode.Escape)) 
        {
            SceneManager.LoadScene ("Main");
            return;
        }
    }
    public void btn1F()
    {
        // SceneNumber is set before the load so LoadingScene has it when it starts.
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");



        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
    }

    /// <summary>
    /// Waits 1 second, darkens On11 to 20 percent grey for 0.2 seconds, restores white and restarts
    /// itself, so the hint flashes once every 1.2 seconds.
    /// </summary>
    IEnumerator btnOnBlink()
    {

        yield return new WaitForSeconds(1f);

        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1);

        yield return new WaitForSeconds(0.2f);

        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1);

        StartCoroutine(btnOnBlink());
    }
}
