/*
 * Drives the screen that sets GameManager.Instance.wall1 to 1, slides the "banner" object in and
 * back out, returns to Scene3 on Escape, and through btn4F stores SceneNumber 5 in LoadingScene
 * before loading it.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class scene4_main : MonoBehaviour
{
    public Button btn4;
    void Start()
    {
        DorbeVan.ShowAddBanner((DorbeVan.TeldetixAdPostion)4);
        Camera.main.aspect = 1.5f;
        Debug.Log("H");
        GameManager.Instance.wall1 = 1;
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
        // The 4-second delay keeps this second tween waiting until the banner has rested at y 0.83
        // for about 3 seconds after the first one-second move.
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 4.18f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay",4));
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            SceneManager.LoadScene("Scene3");
            return;
        }
    }
    public void btn4F()
    {
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene", LoadSceneMode.Single);
        GameObject.Find("click").GetComponent<AudioSource>().Play();
        GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();

    }
    
}
