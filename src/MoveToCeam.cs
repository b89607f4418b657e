/*
 * Creaming plays a milk-drop sound, disables cream1 so it can't repeat, and drops the cream sprite
 * 2 units over 1 s. After a 3 s wait it hides cream, shows cream_layer1 and unlocks off for the
 * next step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveToCeam : MonoBehaviour
{

    void Start()
    {
    }

    public IEnumerator Creaming()
    {
        GameObject.Find("cream1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("MilkDrop").GetComponent<AudioSource>().Play();
        iTween.MoveBy(GameObject.Find("cream"), iTween.Hash("x", 0.0f, "y", -2.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        GameObject.Find("cream").GetComponent<SpriteRenderer>().sortingOrder = -1;
        GameObject.Find("cream_layer1").GetComponent<SpriteRenderer>().sortingOrder = 2;

        GameObject.Find("off").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("MilkDrop").GetComponent<AudioSource>().Stop();
    }
    void Update()
    {

    }
}
