/*
 * Scene3 plays the nexts sound, waits 1 s so it is heard, then loads build index 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class S3 : MonoBehaviour
{
    void Start()
    {
    }
    IEnumerator Scene3()
    {
        GameObject.Find("nexts").GetComponent<AudioSource>().Play();
        yield return new WaitForSeconds(1.0f);
        Application.LoadLevel(3);
    }
    void Update()
    {

    }
}
