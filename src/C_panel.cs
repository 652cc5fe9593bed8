using UnityEngine;
using System.Collections;

public class C_panel : MonoBehaviour {
	public GameObject completepenal;
	// Use this for initialization
	void Start () {
		StartCoroutine(Chalo());
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Shows the complete panel four seconds after start, then nearly stops game time.
	/// </summary>
	IEnumerator Chalo()
	{
		yield return new WaitForSeconds (1f);
			yield return new WaitForSeconds(3f);
		completepenal.SetActive(true);
		Time.timeScale = 0.00001f;
	}
}
