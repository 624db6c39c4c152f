/*
 * Runs one scene: on start it shows a bottom ad banner, fixes the camera aspect, slides a banner
 * in and out again, loops a hand hint and zeroes a shared counter; Escape returns to Scene6, and
 * the button goes through the loading scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class scene7_main : MonoBehaviour
{

	public Button btn7;
	void Start()
	{
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomCenter);
		Camera.main.aspect = 1.5f;
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
		// The 4-second delay starts this move after the 1-second drop-in, so the banner stays
		// visible for about three seconds.
		iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 4.18f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 4));
		// The hand moves in its parent's local space and jumps back to its start on each loop.
		iTween.MoveTo(GameObject.Find("hand1"), iTween.Hash("x", -0.12f, "y", -0.06, "easetype", iTween.EaseType.linear, "speed", 1f, "looptype", iTween.LoopType.loop, "islocal", true));
		GameManager.Instance.wall11 = 0;

	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			SceneManager.LoadScene("Scene6");
		}
	}
	public void btn7F()
	{
		LoadingScene.SceneNumber = 8;
		SceneManager.LoadScene("LoadingScene");
		GameObject.Find("click").GetComponent<AudioSource>().Play();
		GameObject.Find("HitNext").GetComponent<ParticleSystem>().Play();
	}


}
