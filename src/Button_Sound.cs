using UnityEngine;


public class Button_Sound : MonoBehaviour {
	
	public AudioClip myclip;
	
	public void SoundPlay()
	{
		
		// Each call adds another AudioSource; the next lines use whichever GetComponent finds
		// first.
		gameObject.AddComponent<AudioSource> ();
		GetComponent<AudioSource> ().clip = myclip;
		GetComponent<AudioSource> ().Play ();
	

	}

}
