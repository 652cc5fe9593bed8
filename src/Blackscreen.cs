using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Blackscreen : MonoBehaviour
{
    public GameObject Screen;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        StartCoroutine(B_Screen(3f));
    }
    /// <summary>
    /// Hides Screen after delay seconds of scaled game time, so a zero timeScale keeps it shown.
    /// </summary>
    IEnumerator B_Screen(float delay)
    {
        yield return new WaitForSeconds(delay);
        Debug.Log("BScreen Off");
        Screen.SetActive(false);
    }
}
