/*
 * Sets up a scene that resets shared GameManager progress values, shows a bottom-center ad banner,
 * and starts looping iTween animations and two eye-blink coroutines. The banner drops in and later
 * moves back out on a timed schedule. Escape returns to Scene11, and the button handler hides the
 * banner and goes through LoadingScene with scene number 0. GameManager.Instance holds state
 * shared across scenes, so the values written in Start are what later scenes read.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;



public class Scene12_main : MonoBehaviour
{
    public Button btn12;
    /// <summary>
    /// close_eyes and close_eyes1 must carry a SpriteRenderer, because each blink coroutine toggles
    /// that renderer directly.
    /// </summary>
    public GameObject close_eyes;
    public GameObject close_eyes1;

    // Use this for initialization
    void Start ()
    {
        // All six p flags are set true on entry, so whatever earlier scenes left in them is
        // overwritten each time this scene loads.
        GameManager.Instance.p1 = true;
        GameManager.Instance.p2 = true;
        GameManager.Instance.p3 = true;
        GameManager.Instance.p4 = true;
        GameManager.Instance.p5 = true;
        GameManager.Instance.p6 = true;



        GameManager.Instance.ballonAirCount = 0;
        GameManager.Instance.ballonCount2 = 0;
        GameManager.Instance.wall = 0;


        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);

        Camera.main.aspect = 1.5f;
        // Both banner tweens start in the same frame, but the second has a 4 second delay. The
        // banner reaches y 0.83 after 1 second, holds there until second 4, then moves to y 4.18
        // by second 5.
        iTween.MoveTo (GameObject.Find  ("banner") , iTween.Hash ("y" , 0.83f, "easetype" ,  iTween.EaseType.easeInOutBounce,  "time" ,  1 ) );

        iTween.MoveTo (GameObject.Find  ("banner") , iTween.Hash ("y" , 4.18f, "easetype" ,  iTween.EaseType.easeInOutBounce,  "time" ,  1 ,  "delay", 4) );

        GameManager.Instance.wall11 = 0;
        GameManager.Instance.ballonCount = 0;




        // Loop tweens restart from their start value forever, and pingPong tweens swing back and
        // forth between start and target. With "speed" instead of "time", the duration depends on
        // the distance to travel.
        iTween.ScaleTo(GameObject.Find("hart-balloon"),

            iTween.Hash("x", 1f, "y", 1f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.4f));




        iTween.RotateTo(GameObject.Find("b2-1"),
            iTween.Hash("z", -10.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong,"speed" , 20f));


        iTween.RotateTo(GameObject.Find("b5"),
            iTween.Hash("z", -22.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong,"speed" , 20f));




        iTween.MoveTo(GameObject.Find("bb1"),
            iTween.Hash("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("bb2"),
            iTween.Hash("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("b333"),
            iTween.Hash("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("b444"),
            iTween.Hash("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("b1 (1)"),
            iTween.Hash("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("b2 (1)"),
            iTween.Hash("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("b3 (1)"),
            iTween.Hash("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.MoveTo(GameObject.Find("b4 (1)"),
            iTween.Hash("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 0.5f));

        iTween.RotateTo(GameObject.Find("balloons"),
            iTween.Hash("z", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "speed", 100f));



        iTween.MoveTo(GameObject.Find("hand1"),
            iTween.Hash("x", -0.16f,"y", 0.26f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop,"speed" , 2f));


        // The two blink cycles run independently, one per eye object.
        StartCoroutine(close_eyes_anim());
        StartCoroutine(close_eyes_anim1());
    }



    /// <summary>
    /// Each pass waits 0.2 seconds, hides the sprite for 2 seconds, shows it again and starts a
    /// fresh copy of itself. The eye is therefore visible 0.2 seconds out of every 2.2, and this
    /// repeats for the life of the scene.
    /// </summary>
    IEnumerator close_eyes_anim()
    {
        yield return new WaitForSeconds(0.2f);

        close_eyes.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2);

        close_eyes.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(close_eyes_anim());
    }


    /// <summary>
    /// Same 2.2 second cycle as close_eyes_anim, applied to close_eyes1.
    /// </summary>
    IEnumerator close_eyes_anim1()
    {
        yield return new WaitForSeconds(0.2f);

        close_eyes1.GetComponent<SpriteRenderer>().enabled = false;
        yield return new WaitForSeconds(2f);

        close_eyes1.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        StartCoroutine(close_eyes_anim1());
          
    }


    // Update is called once per frame
    void Update ()
    {
        // GetKeyDown is true only on the frame the key goes down, so a held key goes back one scene
        // and the next scene does not see it.
        if (Input.GetKeyDown (KeyCode.Escape)) 
        {
            SceneManager.LoadScene ("Scene11");
            return;
        }
      
    }



    /// <summary>
    /// LoadScene does not swap scenes until a later frame, so the click sound and particle calls
    /// below still reach objects in this scene.
    /// </summary>
    public void btn12F()
    {
        DorbeVan.HideAddBanner();
        // SceneNumber is a static value on LoadingScene. It is set before the load so it is
        // already in place when that scene starts.
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene");


        GameObject.Find("click").GetComponent<AudioSource>().Play();


        GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();
    }
}
