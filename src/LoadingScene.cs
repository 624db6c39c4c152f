/*
 * Shows a loading bar that fills at a fixed rate, then loads the scene chosen by the static
 * SceneNumber, which the calling scene sets before loading this one. Update grows the bar each
 * frame, starts an ad once past 80 percent for some scene numbers, and calls goToNextScene once
 * when full.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LoadingScene : MonoBehaviour
{
public	Image LoadingBar;
	float LoadingTime;
	bool barFilled;
	public Text percentageText;
	bool interstitialLoaded;
	public static int SceneNumber=0;
	public static int loadNumber = 0;

	// Use this for initialization
	void Start ()
	{
        Camera.main.aspect = 1.5f;
        LoadingBar.fillAmount = 0;
		// At 0.2 fill per second the bar is full after about 5 seconds and passes 80 percent after
		// about 4.
		LoadingTime = 0.2f;
		barFilled = false;
		interstitialLoaded = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (LoadingBar.fillAmount< 1f) {
			LoadingBar.fillAmount += (LoadingTime * Time.deltaTime);
			// SceneNumber 1, 3, 5, 7 or 9 calls ShowInterstitial, 11 calls ShowUnityAd, and any
			// other value shows nothing.
			if (LoadingBar.fillAmount * 100 >= 80 && !interstitialLoaded) {

				if (SceneNumber == 1 || SceneNumber == 3 || SceneNumber == 5 || SceneNumber == 7 || SceneNumber == 9) {
					Debug.Log(".....................Google Interstitial Showed.....................");
					interstitialLoaded = true;
					DorbeVan.ShowInterstitial();

				} 
				else if ( SceneNumber == 11) {
					Debug.Log(".....................Unity Interstitial Showed.....................");
					interstitialLoaded = true;
					DorbeVan.ShowUnityAd();
				}
			}
		} 
		else if (LoadingBar.fillAmount >= 1 && !barFilled)
		{
			// Later frames still see a full bar, so this flag keeps the scene load to one call.
			barFilled = true;	
			goToNextScene();
		}
		percentageText.text = (LoadingBar.fillAmount * 100).ToString ("f0");
	}

	void goToNextScene()
	{
		Debug.Log(".....................Loading The Desired Scene.....................");
		loadNumber++;
		// A number outside 0 to 12 matches no case and loads nothing.
		switch (SceneNumber)
		{
		case 0:
			SceneManager.LoadScene("Main");
			break;
		case 1:
			SceneManager.LoadScene("Scene1");
			break;
		case 2:
			SceneManager.LoadScene("Scene2");
			break;
		case 3:
			SceneManager.LoadScene("Scene3");
			break;
		case 4:
			SceneManager.LoadScene("Scene4");
			break;
		case 5:
			SceneManager.LoadScene("Scene5");
			break;
		case 6:
			SceneManager.LoadScene("Scene6");
			break;
		case 7:
			SceneManager.LoadScene("Scene7");
			break;
		case 8:
			SceneManager.LoadScene("Scene8");
			break;
		case 9:
			SceneManager.LoadScene("Scene9");
			break;
		case 10:
			SceneManager.LoadScene("Scene10");
			break;
		case 11:
			SceneManager.LoadScene("Scene11");
			break;
		case 12:
			SceneManager.LoadScene("Scene12");
			break;
		}
	}
}
