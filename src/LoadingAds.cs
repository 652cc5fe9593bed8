/*
 * Resets time to normal speed, then after four seconds loads the scene at build index 1.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class LoadingAds : MonoBehaviour
{

	void Start ()
	{
		Time.timeScale = 1;
        StartCoroutine(GotoMainMenu());
    }
	IEnumerator GotoMainMenu ()
	{
		yield return new WaitForSeconds(4);
		Application.LoadLevel(1);
    }

	// Update is called once per frame
	void Update ()
	{
	}
}
