/*
 * Drops a banner in and later lifts it out, sets both GameManager use flags, and shows the lever
 * and hand while both flags are true. The button queues scene 10 through the loading screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene9_Main : MonoBehaviour
{
	public Button btn9;


	void Start ()
	{
        Camera.main.aspect = 1.5f;


        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));
        // The 4 second delay lets the 1 second drop finish first, leaving the banner shown about 3
        // seconds.
        iTween.MoveTo(GameObject.Find("banner"), iTween.Hash("y", 4.18f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1, "delay", 4));
        GameManager.Instance.nextScene = 0;
        GameManager.Instance.m2Used = true;
		GameManager.Instance.m1Used = true;

	}

	// Update is called once per frame
	void Update ()
	{
		if (GameManager.Instance.m1Used && GameManager.Instance.m2Used) {
			GameObject.Find ("leverOff").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = true;
		} 
		else if(!GameManager.Instance.m1Used && !GameManager.Instance.m2Used){
			GameObject.Find ("leverOff").GetComponent<BoxCollider> ().enabled = false;
			GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().enabled = false;
		}
		if (Input.GetKeyDown (KeyCode.Escape))
		{
			SceneManager.LoadScene("Scene8");
		}
	}
	public  void btn9F()
	{
		LoadingScene.SceneNumber=10;
		SceneManager.LoadScene("LoadingScene");
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("HitNext").GetComponent<ParticleSystem> ().Play ();
	}
}
