using UnityEngine;


public class Button_Sound : MonoBehaviour {
	
	public AudioClip myclip;
	
	public void SoundPlay()
	{
		
		// The first call adds the AudioSource; later calls play through the same one.
		if (GetComponent<AudioSource> () == null)
			gameObject.AddComponent<AudioSource> ();
		GetComponent<AudioSource> ().clip = myclip;
		GetComponent<AudioSource> ().Play ();
	

	}

}
