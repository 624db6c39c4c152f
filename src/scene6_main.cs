/*
 * Runs one scene: it tints a fixed set of sprites, moves a stand, then turns on and blinks a
 * button before the player moves on. Start shows a bottom banner, fixes the camera's aspect and
 * slides the banner in and out. It then reads GameManager.Instance.wall1 to choose one of five
 * tints, fades every listed sprite to it and starts BallonMoving. BallonMoving moves the stand,
 * and iTween calls machineOn when that move ends. machineOn enables the button's collider and
 * starts a blink loop that restarts itself, while btn6F records the next scene number and loads
 * the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class scene6_main : MonoBehaviour
{
    public Button btn6;
    void Start()
    {
        // The banner call comes first in Start, before any scene object is looked up, so a missing
        // object further down cannot stop it.
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
        // Forcing width divided by height to 1.5 (a 3:2 frame) means the world positions used
        // below, such as banner y 0.83 and 4.18, frame the same way whatever the device's screen
        // ratio is.
        Camera.main.aspect = 1.5f;
        // Scene4 chooses wall1; only where nothing was chosen (this scene played on its own) does the
        // fifth tint stand in, so a choice is never overwritten.
        if (GameManager.Instance.wall1 == 0) GameManager.Instance.wall1 = 5;
        // Both banner tweens are queued in the same frame, and the delay on the second counts from
        // now. The first move ends at 1 s and the second starts at 4 s, so the banner rests at y
        // 0.83 for about 3 s and then bounces back to 4.18.
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y",0.83f,"easetype",iTween.EaseType.easeInOutBounce,"time",1));
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y",4.18f,"easetype",iTween.EaseType.easeInOutBounce,"time",1,"delay",4));
        // Exactly one branch runs, picked by wall1. A value outside 1 to 5, such as a negative
        // number or 6, matches none. Then nothing is tinted and BallonMoving never starts, so the
        // stand never moves, machineOn is never called and the button never turns on.
        if(GameManager.Instance.wall1==1)
        {
            // All 19 renderers in a branch must get the same colour, or the set looks mismatched.
            // Color32 takes 0 to 255 per channel, and alpha 255 keeps them fully opaque. The 0.1 s
            // DOColor fade makes the change look almost instant. Every name must exist in the
            // scene, or GameObject.Find returns null and the GetComponent call throws, stopping
            // the rest of Start.
            GameObject.Find("shape11").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape22").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape33").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape44").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape55").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape66").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("pipeMover").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);

            GameObject.Find("shape1").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape1R").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape2").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape2R").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape3").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape3R").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape4").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape4R").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape5").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape5R").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape6").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            GameObject.Find("shape6R").GetComponent<SpriteRenderer>().DOColor(new Color32(234,215,255,255),0.1f);
            // Each branch ends with this same call, so the stand's move begins after the tint
            // fades are started. A new branch must keep the call, or the rest of the scene's
            // sequence never begins.
            StartCoroutine(BallonMoving());
        }
        else if(GameManager.Instance.wall1==2)
        {
            GameObject.Find("shape11").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape22").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape33").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape44").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape55").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape66").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("pipeMover").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);

            GameObject.Find("shape1").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape1R").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape2").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape2R").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape3").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape3R").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape4").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape4R").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape5").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape5R").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape6").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            GameObject.Find("shape6R").GetComponent<SpriteRenderer>().DOColor(new Color32(000,187,253,255),0.1f);
            StartCoroutine(BallonMoving());
        }
        else if(GameManager.Instance.wall1==3)
        {
            GameObject.Find("shape11").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape22").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape33").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape44").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape55").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape66").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("pipeMover").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);

            GameObject.Find("shape1").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape1R").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape2").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape2R").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape3").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape3R").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape4").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape4R").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape5").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape5R").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape6").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            GameObject.Find("shape6R").GetComponent<SpriteRenderer>().DOColor(new Color32(166,255,255,255),0.1f);
            StartCoroutine(BallonMoving());
        }
        else if(GameManager.Instance.wall1==4)
        {
            // C# has no octal literals, so the leading zero in 078 and 000 changes nothing: these
            // are plain decimal 78 and 0.
            GameObject.Find("shape11").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape22").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape33").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape44").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape55").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape66").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("pipeMover").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);

            GameObject.Find("shape1").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape1R").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape2").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape2R").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape3").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape3R").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape4").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape4R").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape5").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape5R").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape6").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            GameObject.Find("shape6R").GetComponent<SpriteRenderer>().DOColor(new Color32(078,195,230,255),0.1f);
            StartCoroutine(BallonMoving());
        }
        else if(GameManager.Instance.wall1==5)
        {
            // Only this branch can run when the scene was opened with no prior choice, because
            // wall1 was turned from 0 into 5 just above.
            GameObject.Find("shape11").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape22").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape33").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape44").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape55").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape66").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("pipeMover").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);

            GameObject.Find("shape1").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape1R").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape2").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape2R").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape3").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape3R").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape4").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape4R").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape5").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape5R").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape6").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            GameObject.Find("shape6R").GetComponent<SpriteRenderer>().DOColor(new Color32(032,251,246,255),0.1f);
            StartCoroutine(BallonMoving());
        }
    }

    /// <summary>
    /// Escape is checked every frame, and the Android back button arrives as Escape too. Pressing
    /// it at any point, even mid-tween, leaves for Scene5 at once.
    /// </summary>
    void Update()
    {
        if(Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene5");
        }
    }

    /// <summary>
    /// The 1 s wait runs after the tint fades, which last only 0.1 s, so the stand starts moving
    /// after the new colours are already in place.
    /// </summary>
    IEnumerator BallonMoving()
    {
        yield return new WaitForSeconds(1);
        // With "speed" set, iTween derives the duration from distance: at 1 unit per second, a
        // stand starting at local x 0 takes 7.26 s to arrive. The x is local, relative to the
        // stand's parent. The onComplete string is sent to this object by method name, so renaming
        // machineOn without changing the string silently breaks the chain.
        iTween.MoveTo(GameObject.Find("standRed"), iTween.Hash("x", -7.26f,"easetype",iTween.EaseType.linear,"speed", 1f, "islocal", true,"onComplete","machineOn", "onCompleteTarget", gameObject));
        
    }
    /// <summary>
    /// This is reached only through the iTween callback after the stand arrives. Before that, the
    /// On11 collider stays in whatever state the scene set, so the button can be hit only after
    /// this runs.
    /// </summary>
    public void machineOn()
    {
        // GetComponent asks for BoxCollider, the 3D type. If On11 carries only a BoxCollider2D,
        // this returns null and the line throws before the blink starts.
        GameObject.Find("On11").GetComponent<BoxCollider>().enabled=true;
        StartCoroutine(btnOnBlink());
    }
   /// <summary>
   /// Each pass waits 1 s, darkens On11, waits 0.2 s, then restores it. The period is therefore 1.2
   /// s, with the button dark for 0.2 s of each cycle.
   /// </summary>
   IEnumerator btnOnBlink()
   {
        yield return new WaitForSeconds(1);
        // A sprite's color multiplies its texture, so 0.2 on each channel shows it at one fifth of
        // its brightness. White (1,1,1,1) at the next step shows the texture unchanged.
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(0.2f,0.2f,0.2f,1);
        yield return new WaitForSeconds(0.2f);  
        GameObject.Find("On11").GetComponent<SpriteRenderer>().color = new Color(1f,1f,1f,1);
        // Rather than looping, the routine starts a fresh copy of itself and then ends. The blink
        // keeps going until this object is destroyed, for example when the scene is unloaded.
        StartCoroutine(btnOnBlink());
   }

    /// <summary>
    /// The number is written before the load call because a static field keeps its value across a
    /// scene change. It already holds 7 when LoadingScene's objects start.
    /// </summary>
    public void btn6F()
    {
        LoadingScene.SceneNumber=7;
        // LoadSceneMode.Single replaces the current scene rather than adding to it. The switch is
        // not immediate, so the lines after this call still run in the current frame.
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        // The click sound and the HitNext particles start in the same frame as the load request.
        // Both objects must exist in this scene, or Find returns null and the call throws.
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();
    }
}
