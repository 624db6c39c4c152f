/*
 * Drives the title scene. On start it fixes the camera aspect, starts looping iTween scale, move
 * and rotate animations on scene objects looked up by name, and starts a coroutine that blinks the
 * close_eyes sprite for as long as the scene runs. The methods in the button region react to the
 * buttons: btnPlayF keeps bgSound across scene loads, stores 1 in LoadingScene.SceneNumber and
 * loads LoadingScene, and the other two open store pages in the browser.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class main : MonoBehaviour
{
	/// <summary>
	/// close_eyes_anim hides and shows this object's SpriteRenderer, so the assigned object needs
	/// that component.
	/// </summary>
	public GameObject close_eyes;
	public Button btnPlay;
	public Button rateUs1;
	public Button moreFun1;
	// Use this for initialization
	void Start ()
	{
		// Fixes width divided by height at 1.5, for example 3:2, whatever the device screen is.
		Camera.main.aspect = 1.5f;
		// With loop the tween jumps back to the starting scale each time it reaches 1 by 1. It
		// does not swing back and forth as the pingPong rotations do.
		iTween.ScaleTo (GameObject.Find ("hart-balloon"), iTween.Hash ("x", 1.00f, "y", 1.00f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.4f));
		iTween.RotateTo (GameObject.Find ("b2-1"), iTween.Hash ("z", -10f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "speed", 20f));
		iTween.RotateTo (GameObject.Find ("b5"), iTween.Hash ("z", -22f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "speed", 20f));

		iTween.MoveTo (GameObject.Find ("play"), iTween.Hash ("y", -1.05f, "easetype", iTween.EaseType.easeInOutBounce, "speed", 1f));

		// Speed is given instead of time, so the duration depends on the distance to y 4.49. Loop
		// snaps each object back to its start, and it rises again.
		iTween.MoveTo (GameObject.Find ("b1"), iTween.Hash ("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));
		iTween.MoveTo (GameObject.Find ("b2"), iTween.Hash ("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));
		iTween.MoveTo (GameObject.Find ("b3"), iTween.Hash ("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));
		iTween.MoveTo (GameObject.Find ("b4"), iTween.Hash ("y", 4.49f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));

		iTween.MoveTo (GameObject.Find ("b1 (1)"), iTween.Hash ("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));
		iTween.MoveTo (GameObject.Find ("b2 (1)"), iTween.Hash ("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));
		iTween.MoveTo (GameObject.Find ("b3 (1)"), iTween.Hash ("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));
		iTween.MoveTo (GameObject.Find ("b4 (1)"), iTween.Hash ("y", 6f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop, "speed", 0.5f));

		iTween.RotateTo (GameObject.Find ("balloons"), iTween.Hash ("z", 5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "speed", 100f));
		// The play object already has a one-off bouncing MoveTo. This rotation is a separate tween
		// on another property, so both run at once.
		iTween.RotateTo (GameObject.Find ("play"), iTween.Hash ("z", -25f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "speed", 20f));
		iTween.RotateTo (GameObject.Find ("name"), iTween.Hash ("z", -20f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong, "speed", 20f));
		StartCoroutine (close_eyes_anim ());
	}
	void Update ()
	{
		
	}
	/// <summary>
	/// The sprite stays visible for 0.2 s, is hidden for 2 s and is then shown again. The coroutine
	/// then starts a new copy of itself, so the cycle repeats every 2.2 s with only one copy
	/// running at a time.
	/// </summary>
	IEnumerator close_eyes_anim ()
	{
		yield return new WaitForSeconds (0.2f);
		close_eyes.GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (2f);
		close_eyes.gameObject.GetComponent<SpriteRenderer> ().enabled = true;
		StartCoroutine (close_eyes_anim ());
	}

	#region Button Function
	public void btnPlayF ()
	{
		// Keeps the background sound object alive when the next scene replaces this one.
		DontDestroyOnLoad (GameObject.Find ("bgSound"));
		// Set before LoadScene, so the value is already in place when LoadingScene starts.
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene ("LoadingScene");
		// SceneManager.LoadScene takes effect in the next frame, so these effect and click calls
		// still run in this scene.
		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("click").GetComponent<AudioSource> ().Play ();

	}

	public void rateUs ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.balloonfactory");

	}

	public void moreFun ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=DORTAZO");

	}

	#endregion
}
