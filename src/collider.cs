/*
 * When a box's collider enters the object named "crate", a coroutine removes that box's Drag
 * component, tweens the box into a stacked local position, slides the next box of the same set
 * into view, and counts the placement. Start picks which set of three boxes is handled from
 * GameManager's shape flags. scenechanger's Tree, Star and Butterfly set those flags, and they
 * lead to sets 3, 2 and 1. The "hand" sprite is hidden through SolbeRel while a box moves and
 * shown again afterwards. Once three placements are counted, the next13 button becomes usable.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using solberel_namespace;
/// <summary>
/// Crate drop handler. boxNumber selects the box set (shape3 gives 1, shape2 gives 2, shape1 gives
/// 3), and boxesPlaced counts the boxes placed so far.
/// </summary>
public class collider : MonoBehaviour
{   int boxNumber;
    /// <summary>
    /// Starts at 0 for each component instance and is never reset or lowered, and every coroutine
    /// started by OnTriggerEnter adds to it. Nothing records which box was counted, so it counts
    /// handled entries rather than distinct boxes.
    /// </summary>
    int boxesPlaced;
    // Start is called before the first frame update
    void Start()
    {
        // The checks run in order, so if several flags are true, shape1 wins. If none is true,
        // boxNumber stays 0 and no box is handled.
        if (GameManager.Instance.shape3 == true)
        {
            boxNumber = 1;
        }
        if (GameManager.Instance.shape2 == true)
        {
            boxNumber = 2;
            Debug.Log("innn");

        }
        if (GameManager.Instance.shape1 == true)
        {
            boxNumber = 3;

        }
    }

    /// <summary>
    /// Unity runs an IEnumerator OnTriggerEnter as a coroutine, and every entry starts its own.
    /// Overlapping drops therefore run at once and share boxesPlaced.
    /// </summary>
    private IEnumerator OnTriggerEnter(Collider col)
    {
        // The delay comes first, so the name test and the branch choice below see the state as it
        // is after 0.1 s, not at the moment of entry.
        yield return new WaitForSeconds(0.1f);
        // On any object not named "crate", the coroutine ends after the delay without doing
        // anything.
        if (gameObject.transform.name == "crate")
        {
            // This runs on every entry into the crate, including colliders that match no box name
            // below. If no active object is named hand1, GameObject.Find returns null and
            // GetComponent throws a NullReferenceException.
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder = -10;

            if (boxNumber == 1)
            {
                Debug.Log("innn");
                // The three name tests are separate ifs, but the names differ, so at most one
                // branch runs per entry. A collider whose name matches none goes straight to the
                // completion check.
                if (col.gameObject.name == "box1")
                {
                    SolbeRel.disable_Rnderer("hand");
                    // Destroy takes effect at the end of the frame, so the box has lost its Drag
                    // component well before the 0.5 s wait ends and the tween begins.
                    Destroy(GameObject.Find("box1").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    // With islocal set, x and y are coordinates relative to the box's parent. Set
                    // 1 stacks its boxes at y 0.02, 0.6 and 1.2, steps of about 0.6, with x
                    // staying near 1.8.
                    iTween.MoveTo(GameObject.Find("box1"), iTween.Hash("x", 1.84f, "y", 0.02f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.linear));
                    // MoveBy is relative, so the next box shifts 12.2 local units along x over 2 s
                    // from wherever it stands. It starts together with this box's 1 s MoveTo.
                    iTween.MoveBy(GameObject.Find("box1 (1)"), iTween.Hash("x", 12.2f, "y", 0f, "time", 2f,"islocal",true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("mov").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(2f);
                    SolbeRel.enable_Rnderer("hand");
                    yield return new WaitForSeconds(2f);
                    // boxesPlaced rises only after the 4.5 s of waits, so the completion check below
                    // sees it at the end of this coroutine.
                    boxesPlaced = boxesPlaced + 1;
                }
                if (col.gameObject.name == "box1 (1)")
                {
                    SolbeRel.disable_Rnderer("hand");
                    Destroy(GameObject.Find("box1 (1)").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("box1 (1)"), iTween.Hash("x", 1.81f, "y", 0.6f, "time", 1f, "islocal",true, "easetype", iTween.EaseType.linear));
                    iTween.MoveBy(GameObject.Find("box1 (2)"), iTween.Hash("x", 12.2f, "y", 0f, "time", 2f,"islocal",true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("mov").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(1f);
                    SolbeRel.enable_Rnderer("hand");
                    yield return new WaitForSeconds(2f);
                    boxesPlaced = boxesPlaced + 1;
                }
                // The last box of each set only has its Drag removed and is tweened into place. It
                // moves no further box and leaves the hand renderer as it is.
                if (col.gameObject.name == "box1 (2)")
                {
                    Destroy(GameObject.Find("box1 (2)").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("box1 (2)"), iTween.Hash("x", 1.8f, "y", 1.2f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    boxesPlaced = boxesPlaced + 1;
                }
            }
            if (boxNumber == 2)
            {
                Debug.Log("true");
                if (col.gameObject.name == "box2")
                {
                    SolbeRel.disable_Rnderer("hand");

                    Destroy(GameObject.Find("box2").GetComponent<Drag>());
                    SolbeRel.disable_Rnderer("hand");
                    yield return new WaitForSeconds(0.5f);
                    // Set 2 stacks its boxes at x -1.66 with y -2.11, -1.59 and -1.03, steps of
                    // 0.52.
                    iTween.MoveTo(GameObject.Find("box2"), iTween.Hash("x", -1.66f, "y", -2.11f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    // Unlike set 1, the next box waits 1.5 s here, so it starts sliding only after
                    // this box's 1 s MoveTo has ended.
                    yield return new WaitForSeconds(1.5f);
                    iTween.MoveBy(GameObject.Find("box2 (1)"), iTween.Hash("x", 12f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("mov").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(2f);
                    SolbeRel.enable_Rnderer("hand");
                    yield return new WaitForSeconds(2f);
                    boxesPlaced = boxesPlaced + 1;
                }
                if (col.gameObject.name == "box2 (1)")
                {
                    SolbeRel.disable_Rnderer("hand");

                    Destroy(GameObject.Find("box2 (1)").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("box2 (1)"), iTween.Hash("x", -1.66f, "y", -1.59f, "time", 1f,"islocal",true, "easetype", iTween.EaseType.linear));
                    yield return new WaitForSeconds(1f);
                    iTween.MoveBy(GameObject.Find("box2 (2)"), iTween.Hash("x", 12.2f, "y", 0f, "time", 2.5f, "islocal", true, "easetype", iTween.EaseType.linear));
                    yield return new WaitForSeconds(1.2f);
                    GameObject.Find("mov").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(2f);
                    SolbeRel.enable_Rnderer("hand");
                    yield return new WaitForSeconds(1.5f);
                    boxesPlaced = boxesPlaced + 1;
                }
                if (col.gameObject.name == "box2 (2)")
                {
                    Destroy(GameObject.Find("box2 (2)").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    // Here boxesPlaced rises before the move starts, unlike the other boxes.
                    boxesPlaced = boxesPlaced + 1;
                    iTween.MoveTo(GameObject.Find("box2 (2)"), iTween.Hash("x", -1.66f, "y", -1.03f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                }
            }
            // Set 3 stacks its boxes near x 1.8 at y -0.08, 0.61 and 1.25. Its branches match set
            // 1, except that each next box waits 1 s for the current move to finish.
            if (boxNumber == 3)
            {
                if (col.gameObject.name == "box3")
                {
                    SolbeRel.disable_Rnderer("hand");

                    Destroy(GameObject.Find("box3").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("box3"), iTween.Hash("x", 1.81f, "y", -0.08f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    yield return new WaitForSeconds(1f);
                    iTween.MoveBy(GameObject.Find("box3 (1)"), iTween.Hash("x", 12.2f, "y", 0f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("mov").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(2f);
                    SolbeRel.enable_Rnderer("hand");
                    yield return new WaitForSeconds(2f);
                    boxesPlaced = boxesPlaced + 1;
                }
                if (col.gameObject.name == "box3 (1)")
                {
                    SolbeRel.disable_Rnderer("hand");

                    Destroy(GameObject.Find("box3 (1)").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("box3 (1)"), iTween.Hash("x", 1.78f, "y", 0.61f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    yield return new WaitForSeconds(1f);
                    iTween.MoveBy(GameObject.Find("box3 (2)"), iTween.Hash("x", 12.2f, "y", 0f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
                    GameObject.Find("mov").GetComponent<AudioSource>().Play();
                    yield return new WaitForSeconds(2f);
                    SolbeRel.enable_Rnderer("hand");
                    yield return new WaitForSeconds(1.5f);
                    boxesPlaced = boxesPlaced + 1;
                }
                if (col.gameObject.name == "box3 (2)")
                {

                    Destroy(GameObject.Find("box3 (2)").GetComponent<Drag>());
                    yield return new WaitForSeconds(0.5f);
                    iTween.MoveTo(GameObject.Find("box3 (2)"), iTween.Hash("x", 1.76f, "y", 1.25f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
                    boxesPlaced = boxesPlaced + 1;
                }
            }
            // Each coroutine checks at its end. The one that finishes with boxesPlaced at 3 hides the
            // hand, enables next13 and raises it to order 17 so it draws in front.
            if (boxesPlaced == 3)
            {
                SolbeRel.disable_Rnderer("hand");
                GameObject.Find("next13").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("next13").GetComponent<SpriteRenderer>().sortingOrder = 17;
            }

        }
    }

    void Update()
    {

    }
}
