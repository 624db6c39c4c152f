using UnityEngine;

public class BgSoundScript : MonoBehaviour
{

	void Start () {
     
        // Keeps this object, and the music playing on it, alive across scene loads.
        DontDestroyOnLoad(gameObject);

	}

	void Update () {


	}
}
