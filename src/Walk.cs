/*
 * Moves this object forward at speed units per second. Each frame it also turns it to face one of
 * six targets, chosen by the SelectBus value the menu stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Walk : MonoBehaviour
{
    public GameObject look1, look2, look3, look4, look5, look6;
    public float speed = 0.5f;

    void Update()
    {
        StartCoroutine(wait());
        // Translate works in local space, so movement follows the facing from the previous frame's
        // LookAt.
        transform.Translate(Vector3.forward * speed * Time.deltaTime);


        // Only values 1 to 6 pick a target, for example 3 aims at look3. Any other value leaves
        // the heading unchanged. The chosen look object must be assigned.
        if (PlayerPrefs.GetInt("SelectBus") == 1)
        {
            transform.LookAt(look1.transform.position);
        }
        if (PlayerPrefs.GetInt("SelectBus") == 2)
        {
            transform.LookAt(look2.transform.position);
        }
        if (PlayerPrefs.GetInt("SelectBus") == 3)
        {
            transform.LookAt(look3.transform.position);
        }
        if (PlayerPrefs.GetInt("SelectBus") == 4)
        {
            transform.LookAt(look4.transform.position);
        }
        if (PlayerPrefs.GetInt("SelectBus") == 5)
        {
            transform.LookAt(look5.transform.position);
        }
        if (PlayerPrefs.GetInt("SelectBus") == 6)
        {
            transform.LookAt(look6.transform.position);
        }
    }

    IEnumerator wait()
    {
        yield return new WaitForSeconds(4.0f);
    }
}
