/*
 * Sugar plays the sugar particles and sound for 3 s with both off and sugar disabled, so neither
 * can fire meanwhile. It then stops them and unlocks button 1 as the next step.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MoveToSugar : MonoBehaviour
{
    void Start()
    {
    }

	public IEnumerator Sugar()
    {
        GameObject.Find("SugarDrop").GetComponent<AudioSource>().Play();
        GameObject.Find("off").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("sugar").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("sugar_particle").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(3f);
        GameObject.Find("sugar_particle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("button 1").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("SugarDrop").GetComponent<AudioSource>().Stop();
    }
    void Update()
    {

    }
}
