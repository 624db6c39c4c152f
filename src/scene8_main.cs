/*
 * Sets up a scene: on start it calls DorbeVan.ShowAddBanner, fixes the camera aspect, slides the
 * "banner" object in and back out, and zeroes three GameManager fields. Escape returns to Scene7,
 * and btn8F moves on through LoadingScene.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
public class scene8_main : MonoBehaviour {

	public  Button btn8;
	void Start () {
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.TopCenter);
		Camera.main.aspect = 1.5f;
		iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("y",0.83f,"easetype", iTween.EaseType.easeInOutBounce,"time",1));
		// The 4-second delay lets the one-second slide in above finish, so the banner rests for
		// about three seconds before moving back.
		iTween.MoveTo(GameObject.Find("banner"),iTween.Hash("y",4.18f,"easetype", iTween.EaseType.easeInOutBounce,"time",1,"delay",4));
		GameManager.Instance.nextScene = 0;
		GameManager.Instance.wall11 = 0;
		GameManager.Instance.wall22 = 0;
	}

	void Update(){
		if(Input.GetKeyDown(KeyCode.Escape)){
			SceneManager.LoadScene("Scene7");
		}
	}

	public void btn8F(){
	
		// Stored in a static before the load, so the value outlives this scene.
		LoadingScene.SceneNumber =9;
		SceneManager.LoadScene ("LoadingScene", LoadSceneMode.Single);
		// SceneManager.LoadScene finishes in a later frame, so these objects can still be found
		// here.
		GameObject.Find ("click").GetComponent<AudioSource>().Play ();
		GameObject.Find ("HitNext").GetComponent<ParticleSystem>().Play ();
	}
}
