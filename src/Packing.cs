/*
 * Runs the packing scene. Start turns GameManager.Instance.count into one shape flag, shows that
 * shape and slides the conveyor in. OnMachine lowers the machine and unlocks OFF1. OffMachine
 * raises it, widens the box that matches the stored shapeType and reveals Next12. Scene12 plays
 * effects and hands off to the loading scene with SceneNumber 12.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Packing : MonoBehaviour
{
    /// <summary>
    /// Set in Start to 1, 2 or 3 from the shape flags. It stays 0 when no flag is true, and
    /// OffMachine then scales no box.
    /// </summary>
    int shapeType;
    void Start()
    {
        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.Default);

        Camera.main.aspect = 1.5f;
        GameObject.Find("mov").GetComponent<AudioSource>().Play();

        // A count of 1, 2 or 3 sets exactly one shape flag and clears the other two; any other
        // count leaves the flags as they were.
        if(GameManager.Instance.count==1)
        {
            GameManager.Instance.shape1 = true;
            GameManager.Instance.shape2 = false;
            GameManager.Instance.shape3 = false;
        }
        else if (GameManager.Instance.count == 2)
        {
            GameManager.Instance.shape2 = true;
            GameManager.Instance.shape1 = false;
            GameManager.Instance.shape3 = false;
        }
        else if (GameManager.Instance.count == 3)
        {
            GameManager.Instance.shape3 = true;
            GameManager.Instance.shape2 = false;
            GameManager.Instance.shape1 = false;
        }

        // These checks are independent, so if several flags are true, each matching sprite is
        // shown, convey gets a move per flag, and shapeType ends as the last true one.
        if (GameManager.Instance.shape1 == true)
        {
            GameObject.Find("Tree").GetComponent<SpriteRenderer>().sortingOrder = 5;         
            iTween.MoveBy(GameObject.Find("convey"), iTween.Hash("x", 6.2f, "y", 0.0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            shapeType = 1;
        }

        if (GameManager.Instance.shape2 == true)
        {
            GameObject.Find("Star").GetComponent<SpriteRenderer>().sortingOrder = 5;
            iTween.MoveBy(GameObject.Find("convey"), iTween.Hash("x", 6.2f, "y", 0.0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            shapeType = 2;
        }

        if (GameManager.Instance.shape3 == true)
        {
            GameObject.Find("Butterfly").GetComponent<SpriteRenderer>().sortingOrder = 5;
            iTween.MoveBy(GameObject.Find("convey"), iTween.Hash("x", 6.2f, "y", 0.0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            shapeType = 3;
        }
    }

    IEnumerator OnMachine()
    {
        GameObject.Find("ON").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -10;
        GameObject.Find("o").GetComponent<AudioSource>().Play();
        // A 0.1 s delay after the sound starts, then the machine drops 1.7 units over 1 s; the 1.5
        // s wait covers that move.
        yield return new WaitForSeconds(.1f);
        iTween.MoveBy(GameObject.Find("Machine"), iTween.Hash("x", 0.0f, "y", -1.7f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(1.5f);
        // The lit sprites plus sounds o1 and o2 mark the machine as on; hand2 then points at OFF1.
        GameObject.Find("on1").GetComponent<SpriteRenderer>().sortingOrder = 9;
        GameObject.Find("on_light").GetComponent<SpriteRenderer>().sortingOrder = 9;

        GameObject.Find("o").GetComponent<AudioSource>().Stop();
        GameObject.Find("o1").GetComponent<AudioSource>().Play();
        GameObject.Find("o2").GetComponent<AudioSource>().Play();
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = 10;
        GameObject.Find("OFF1").GetComponent<tk2dButton>().enabled = true;
    }
    IEnumerator OffMachine()
    {
        GameObject.Find("OFF1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = -10;
        
        GameObject.Find("o3").GetComponent<AudioSource>().Play();
        GameObject.Find("o").GetComponent<AudioSource>().Play();
        // Pushing on1 and on_light to -9 hides the lit state.
        GameObject.Find("on1").GetComponent<SpriteRenderer>().sortingOrder = -9;
        GameObject.Find("on_light").GetComponent<SpriteRenderer>().sortingOrder = -9;
        yield return new WaitForSeconds(1.5f);

        // Lifts the machine back by the same 1.7 units it dropped, over 2 s.
        iTween.MoveBy(GameObject.Find("Machine"), iTween.Hash("x", 0.0f, "y", 1.7f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));

        // ScaleTo sets an absolute scale of x 1.3075, y 1.0 on box1, box2 or box3, picked by
        // shapeType.
        if (shapeType == 1)
        {
            iTween.ScaleTo(GameObject.Find("box1"), iTween.Hash("x", 1.3075f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
        }
        if (shapeType == 2)
        {
            iTween.ScaleTo(GameObject.Find("box2"), iTween.Hash("x", 1.3075f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
        }
        if (shapeType == 3)
        {
            iTween.ScaleTo(GameObject.Find("box3"), iTween.Hash("x", 1.3075f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
        }
       
        yield return new WaitForSeconds(1.5f);
        // Next12 appears after 1.5 s, while the 2 s machine lift is still finishing.
        GameObject.Find("Next12").GetComponent<SpriteRenderer>().sortingOrder = 25;
        GameObject.Find("o").GetComponent<AudioSource>().Stop();
    }
    void conveybelt()
    {
        iTween.MoveBy(GameObject.Find("convey"), iTween.Hash("x", 6.2f, "y", 0.0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
    }
        IEnumerator Scene12()
        {
            GameObject.Find("s1").GetComponent<AudioSource>().Play();
            GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
            GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(1.0f);
        // SceneNumber 12 is set before LoadingScene loads; the 1 s wait lets the effects start.
        LoadingScene.SceneNumber = 12;
        SceneManager.LoadScene("LoadingScene");
        }
    void Update()
    {
        // Escape returns to build index 2.
        if (Input.GetKeyDown(KeyCode.Escape))
            Application.LoadLevel(2);
    }
}
