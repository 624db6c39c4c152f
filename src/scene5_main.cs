/*
 * Sets up the screen after scene4_main: it resets rooler, sets the six p flags to true, slides the
 * banner, and raises one stand object picked by GameManager.Instance.wall1. When that rise ends,
 * iTween calls nextScene, which starts a blink of On11 that repeats until the scene goes away.
 * Escape returns to Scene4, and btn5F stores SceneNumber 6 in LoadingScene before loading it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene5_main : MonoBehaviour
{
    public Button btn5;
    void Start()
    {
        GameManager.Instance.rooler = 0;
        DorbeVan.ShowAddBanner((DorbeVan.TeldetixAdPostion)4);
        Camera.main.aspect = 1.5f;
        GameManager.Instance.p1 = true;
        GameManager.Instance.p2 = true;
        GameManager.Instance.p3 = true;
        GameManager.Instance.p4 = true;
        GameManager.Instance.p5 = true;
        GameManager.Instance.p6 = true;
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 4.18f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 4));
        // Only wall1 values 1 to 5 pick a stand, and any other value starts no tween, so nextScene
        // is never called and On11 never blinks; scene4_main sets 1, which picks standBlue.
        if (GameManager.Instance.wall1 == 1)
        {
            // Because a speed is given instead of a time, the length of the rise grows with the
            // local-y distance to 4.91; onCompleteTarget sends the nextScene message to this
            // object.
            iTween.MoveTo(GameObject.Find("standBlue"), iTween.Hash("y",4.91f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "nextScene", "onCompleteTarget", gameObject));
        }
        else if(GameManager.Instance.wall1 == 2)
        {
            iTween.MoveTo(GameObject.Find("standRed"), iTween.Hash("y", 4.91f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "nextScene", "onCompleteTarget", gameObject));
        }
        else if (GameManager.Instance.wall1 == 3)
        {
            iTween.MoveTo(GameObject.Find("standCgreen"), iTween.Hash("y", 4.91f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "nextScene", "onCompleteTarget", gameObject));
        }
        else if (GameManager.Instance.wall1 == 4)
        {
            iTween.MoveTo(GameObject.Find("standGreen"), iTween.Hash("y", 4.91f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "nextScene", "onCompleteTarget", gameObject));
        }
        else if (GameManager.Instance.wall1 == 5)
        {
            iTween.MoveTo(GameObject.Find("standBrown"), iTween.Hash("y", 4.91f, "easetype", iTween.EaseType.linear, "speed", 1f, "islocal", true, "onComplete", "nextScene", "onCompleteTarget", gameObject));
        }
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene4");
            return;
        }
    }
    public void nextScene()
    {
        StartCoroutine(btnOnBlink());
    }
    /// <summary>
    /// Each pass lasts 1.2 seconds: a 1 s wait, 0.2 s at dark grey, then back to white. It then
    /// starts a fresh copy of itself, so the blink goes on until this object is destroyed with the
    /// scene.
    /// </summary>
    IEnumerator btnOnBlink()
    {
        yield return new WaitForSeconds(1f);
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(0.2f, 0.2f, 0.2f, 1f);
        yield return new WaitForSeconds(0.2f);
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, 1f);

        StartCoroutine(btnOnBlink());
    }
    public void btn5F()
    {
        // SceneNumber is set before the load so it already holds 6 when LoadingScene starts.
        LoadingScene.SceneNumber = 6;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();

    }
    
}
