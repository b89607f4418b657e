/*
 * milking disables MILK1, then moves MILK to the absolute local position (0, -1) while milk-layer
 * rises 1 unit, relative, over 2.8 s. The 3 s wait outlasts both tweens; then MILK is hidden, the
 * sound stops and off is unlocked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveToMILK : MonoBehaviour
{
    void Start()
    {
    }

    public IEnumerator milking()
    {
        GameObject.Find("MILK1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("MilkDrop").GetComponent<AudioSource>().Play();

        iTween.MoveTo(GameObject.Find("MILK"), iTween.Hash("x", 0.0f, "y", -1.0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        iTween.MoveBy(GameObject.Find("milk-layer"), iTween.Hash("x", 0.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);
        GameObject.Find("MILK").GetComponent<SpriteRenderer>().sortingOrder = -1;
        GameObject.Find("MilkDrop").GetComponent<AudioSource>().Stop();
        GameObject.Find("off").GetComponent<tk2dButton>().enabled = true;
    }
    void Update()
    {

    }
}
