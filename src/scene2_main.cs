/*
 * Runs the second scene: it shows a bottom banner through DorbeVan, fixes the camera aspect, and
 * slides the banner object in and later out again. Escape returns to Scene1, and btn2F goes
 * through LoadingScene with SceneNumber 3.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class scene2_main : MonoBehaviour
{
	public Button btn2;


	// Use this for initialization
	void Start ()
	{
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		Camera.main.aspect = 1.5f;
		iTween.MoveTo (GameObject.Find ("banner"), iTween.Hash ("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
		// The delay of 4 starts this move 4 seconds after Start, after the 1 second move to y
		// 0.83. It then takes the banner up to y 4.18.
		iTween.MoveTo (GameObject.Find ("banner"), iTween.Hash ("y", 4.18f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 4));
	}

	// Update is called once per frame
	void Update ()
	{
		// On Android the back button is reported as Escape, so it also returns to Scene1.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			SceneManager.LoadScene ("Scene1");
		}
	}

	#region Button Function

	public void btn2F ()
	{
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene ("LoadingScene");
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
	}

	#endregion
}
