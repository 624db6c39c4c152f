using UnityEngine;

public class BgSoundScript : MonoBehaviour
{

	static BgSoundScript instance;

	void Start () {
     
        // Keeps this object, and the music playing on it, alive across scene loads; the copy that
        // comes with a later load of the menu gives way to the one kept, so one track plays.
        if (instance != null) { Destroy(gameObject); return; }
        instance = this;
        DontDestroyOnLoad(gameObject);

	}

	void Update () {


	}
}
