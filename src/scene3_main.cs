/*
 * Runs a menu scene that shows a bottom banner ad, sets the camera aspect, bounces a "banner"
 * object in and back out, and blinks "On11" in an endless loop. The button handler stores scene
 * number 4 and opens the loading scene, while Escape returns to Scene2.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene3_main : MonoBehaviour
{
    public Button btn3;
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
        Camera.main.aspect= 1.5f;
        StartCoroutine(btnOnBlink());
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
        // The 4-second delay lets the first one-second drop finish before this move starts.
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 4.18f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 4));
    }
    IEnumerator btnOnBlink()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(0.2f,0.2f,0.2f,1);
        yield return new WaitForSeconds(.2f);
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
        // Restarting itself keeps the blink going forever, with a 1.2-second cycle.
        StartCoroutine(btnOnBlink());
    }

    public void btn3F()
    {
        // Kept in a static field, so it outlives this scene's Single-mode unload.
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        // LoadScene finishes on the next frame, so these objects can still be found here.
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("click").GetComponent<AudioSource>().Play();
    }
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so a held key goes back one scene.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene2");
        }

    }
}
