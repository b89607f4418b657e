/*
 * Runs a mixing sequence as coroutines. Each one plays a sound or particle effect, animates an
 * object with iTween, waits a fixed time, then enables the next tk2dButton and raises a hand
 * sprite's sortingOrder to point at it. The chain goes baking powder, Switch, flour, Switch again,
 * butter, then Next, and each button is disabled as it is used. The flag field makes
 * MoveSodaContainer act differently on its first call and on later calls. LastSceneP3 hands off to
 * the loading scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MoveSoda : MonoBehaviour
{
    /// <summary>
    /// False until the first container move and never reset, so every later MoveSodaContainer call
    /// takes the second branch.
    /// </summary>
    bool flag = false;

    void Start()
    {
        // Forces a 3:2 aspect ratio on the main camera whatever the screen shape.
        Camera.main.aspect = 1.5f;
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.MiddleBottom);
        Debug.Log("bool shap11" + GameManager.Instance.shape1);
    }

    public IEnumerator Baking_Powder()
    {
        GameObject.Find("powder").GetComponent<AudioSource>().Play();
        GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -1;

        // Disabled first so this button can't start the coroutine again while it runs.
        GameObject.Find("baking_soda").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("BakingPowder").GetComponent<ParticleSystem>().Play();

        // Moves the powder sprite up 1 unit over 2.8 s; the 3 s wait lets the tween finish before
        // the particles stop.
        iTween.MoveBy(GameObject.Find("baking_powder1"), iTween.Hash("x", 0.0f, "y", 1.0f, "time", 2.8f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);

        GameObject.Find("BakingPowder").GetComponent<ParticleSystem>().Stop();
        // Unlocks Switch as the next step, and hand3 is brought forward below as its pointer.
        GameObject.Find("Switch").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("powder").GetComponent<AudioSource>().Stop();
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().sortingOrder = 20;
    }

    IEnumerator MoveSodaContainer()
    {
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().sortingOrder = -1;
        GameObject.Find("belt").GetComponent<AudioSource>().Play();
        // The first call sends the container to local x 1.1 and leads to the flour step; later
        // calls send it to x 4.27 and lead to butter.
        if (!flag)
        {
            GameObject.Find("on").GetComponent<SpriteRenderer>().sortingOrder = 7;
            flag = true;
            iTween.MoveTo(GameObject.Find("container"), iTween.Hash("x", 1.1f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));

            // Switch stays disabled for the 1.5 s move, which matches the tween time, so the
            // container can't be sent off again mid-move.
            GameObject.Find("Switch").GetComponent<tk2dButton>().enabled = false;

            yield return new WaitForSeconds(1.5f);

            // After the move the switch sprite sits one order above "on": 7 then 8 here, 9 then 10
            // in the other branch.
            GameObject.Find("Switch").GetComponent<SpriteRenderer>().sortingOrder = 8;

            GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder = 20;
            GameObject.Find("flour1").GetComponent<tk2dButton>().enabled = true;
        }
        else
        {
            GameObject.Find("on").GetComponent<SpriteRenderer>().sortingOrder = 9;
            iTween.MoveTo(GameObject.Find("container"), iTween.Hash("x", 4.27f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));

            GameObject.Find("Switch").GetComponent<tk2dButton>().enabled = false;

            yield return new WaitForSeconds(1.5f);

            GameObject.Find("Switch").GetComponent<SpriteRenderer>().sortingOrder = 10;

            GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = 21;
            GameObject.Find("butter").GetComponent<tk2dButton>().enabled = true;
        }
    }

    public IEnumerator FlourButton()
    {
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder = -1;
        // Loops a -60 degree z rotation at speed 100 and pauses it after 1 s to tip flour1. The
        // matching +60 rotation at the end tips it back.
        iTween.RotateBy(GameObject.Find("flour1"), iTween.Hash("z", -60f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.Pause(GameObject.Find("flour1"));

        GameObject.Find("powder").GetComponent<AudioSource>().Play();
        GameObject.Find("flour1").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("FlourParticles").GetComponent<ParticleSystem>().Play();

        // MoveTo sets an absolute local y of 1.0, not an offset, over the same 3 s as the wait.
        iTween.MoveTo(GameObject.Find("flour_layer"), iTween.Hash("y", 1.0f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);

        GameObject.Find("FlourParticles").GetComponent<ParticleSystem>().Stop();

        GameObject.Find("Switch").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("powder").GetComponent<AudioSource>().Stop();
        iTween.RotateBy(GameObject.Find("flour1"), iTween.Hash("z", 60f, "speed", 100f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(1f);
        iTween.Pause(GameObject.Find("flour1"));
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().sortingOrder = 21;
    }

    public IEnumerator Butter_Button()
    {
        GameObject.Find("but").GetComponent<AudioSource>().Play();
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = -1;

        GameObject.Find("butter").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("ButterParticles").GetComponent<ParticleSystem>().Play();

        iTween.MoveTo(GameObject.Find("layer"), iTween.Hash("y", 1.0f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
        yield return new WaitForSeconds(3f);

        GameObject.Find("ButterParticles").GetComponent<ParticleSystem>().Stop();

        // Switch is disabled again so the sequence ends here, leaving Next as the only active
        // step.
        GameObject.Find("Switch").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("Next").GetComponent<SpriteRenderer>().sortingOrder = 12;
        GameObject.Find("Next").GetComponent<tk2dButton>().enabled = true;

        GameObject.Find("but").GetComponent<AudioSource>().Stop();
    }

    public IEnumerator LastSceneP3()
    {
        GameObject.Find("spark").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust (2)").GetComponent<ParticleSystem>().Play();

        yield return new WaitForSeconds(2f);
        // SceneNumber is set before the load so it holds 4 when LoadingScene starts. The 2 s wait
        // lets the spark effects play.
        LoadingScene.SceneNumber = 4;
        SceneManager.LoadScene("LoadingScene");
    }

    void Update()
    {
        // Escape returns to the scene at build index 2.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel(2);
    }
}
