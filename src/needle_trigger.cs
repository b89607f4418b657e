/*
 * Handles the tool's trigger contacts in a pick-up and drop sequence. Start reads three shape
 * flags from GameManager.Instance into shapeType. OnTriggerEnter runs as a coroutine: it waits 0.1
 * s, then branches on shapeType and on whether this object is named "Extractor". Touching the
 * shape's layer reparents it under Extractor so it moves with the tool. Touching "plate" removes
 * Drag from both extractors, reorders sprites, calls SolbeRel helpers and enables the "next"
 * button. Every object is looked up by name on each contact, so a missing name makes
 * GameObject.Find return null and the next member access throws.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using solberel_namespace ;
using UnityEngine.Advertisements;


/// <summary>
/// Runs the shape's pick-up and drop sequence when the tool touches the object or the plate; the
/// shape number is set once in Start.
/// </summary>
public class needle_trigger : MonoBehaviour {
	/// <summary>
	/// Shape number taken from the shape flags in Start; it stays 0 if none is set, and then no
	/// shape branch below runs.
	/// </summary>
	int shapeType;
	// Use this for initialization
	void Start () {
		// The flags are checked in order with no else, so when several are set the last one wins;
		// for example, shape1 and shape3 both true give shapeType 3.
		if (GameManager.Instance.shape1) {
			Debug.Log("Tree");
			shapeType = 1;
		}

		if (GameManager.Instance.shape2) {
			shapeType = 2;
			Debug.Log ("innn");
		}
		
        if (GameManager.Instance.shape3) {
            shapeType = 3;
        }
    }
	
	/// <summary>
	/// Unity runs an OnTriggerEnter that returns IEnumerator as a coroutine, so each contact starts
	/// its own run, and a second contact within 0.1 s overlaps the first.
	/// </summary>
	IEnumerator OnTriggerEnter (Collider col) {
        // These two orders are set before the wait and on every contact, even when no branch below
        // matches, which puts hand behind hand2.
        GameObject.Find("hand").transform.GetComponent<SpriteRenderer>().sortingOrder = -20;
        GameObject.Find("hand2").transform.GetComponent<SpriteRenderer>().sortingOrder = 20;

        Debug.Log ("colliding11");
				yield return  new WaitForSeconds (0.1f);
				// The shape branches act only for the object named Extractor; on any other object
				// only the sorting changes at the start and end take effect.
				if (shapeType == 1 && gameObject.transform.name == "Extractor") {
						if (col.gameObject.transform.name == "TreeLayer") {

                    GameObject.Find("hand").transform.GetComponent<SpriteRenderer>().sortingOrder = -20;
                    // Reparenting makes TreeLayer follow Extractor's transform, so it is carried
                    // along while the tool is dragged.
                    GameObject.Find ("TreeLayer").transform.parent = GameObject.Find ("Extractor").transform;
                    // hand3 at 10 sits just above TreeLayer at 9, so the hand draws over the
                    // carried layer.
                    GameObject.Find("hand3").transform.GetComponent<SpriteRenderer>().sortingOrder = 10;
                    GameObject.Find ("TreeLayer").transform.GetComponent<SpriteRenderer>().sortingOrder = 9;
								   // With islocal true, Extractor tweens to local (-3.17, 3.56)
								   // over 0.2 s at linear speed.
								   iTween.MoveTo (GameObject.Find ("Extractor"), iTween.Hash ("x", -3.17f, "y", 3.56f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
                        GameObject.Find("hand").transform.GetComponent<SpriteRenderer>().sortingOrder = -20;

                        Debug.Log ("child");
								}
				// This check sits inside the shape 1 branch, so one contact can hit the pick-up
				// case or the drop case.
				if (col.gameObject.transform.name == "plate") {
                    Debug.Log ("destroy");
								   iTween.MoveTo (GameObject.Find ("Extractor"), iTween.Hash ("x", -3.17f, "y", 3.56f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
										// Removing Drag from both Extractor and Extractor1 stops
										// either tool from being dragged after the drop.
										Destroy (GameObject.Find ("Extractor").GetComponent<Drag>());
										Destroy (GameObject.Find ("Extractor1").GetComponent<Drag>());
										iTween.MoveBy (GameObject.Find ("Extractor"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
										// TreeLayer is moved under plate, so it stops following
										// Extractor.
										GameObject.Find ("TreeLayer").transform.parent = GameObject.Find ("plate").transform;
								   iTween.MoveTo (GameObject.Find ("Extractor"), iTween.Hash ("x", -3.17f, "y", 3.56f, "time", 0.2f, "islocal", true, "easetype", iTween.EaseType.linear));
										// Extractor and needle drop to -19 while Extractor1 and
										// needle1 rise to 19, so the second pair draws above the
										// first.
										GameObject.Find ("Extractor").transform.GetComponent<SpriteRenderer>().sortingOrder = -19;
										GameObject.Find ("needle").transform.GetComponent<SpriteRenderer>().sortingOrder = -19;
										GameObject.Find ("Extractor1").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
										GameObject.Find ("needle1").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
                      solberel_namespace.SolbeRel.disable_Rnderer("hand2");
                      solberel_namespace.SolbeRel.disable_boxcollider("Extractor");
                      // The same call with "TreeLayer" and (1.87, -1.66, 0) appears in all three
                      // drop branches.
                      solberel_namespace.SolbeRel.Set_Position("TreeLayer", 1.87f, -1.66f, 0f);

                        // Enabling the tk2dButton and raising "next" to 19 lets the player go on
                        // only after a drop.
                        GameObject.Find ("next").GetComponent<tk2dButton>().enabled= true;
										GameObject.Find ("next").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
								}
						}
				// Shape 2 follows the shape 1 pattern with Layer-8before, but its pick-up has no
				// move tween.
				if (shapeType == 2 && gameObject.transform.name == "Extractor") {
						if (col.gameObject.transform.name == "Layer-8before") {
										Debug.Log ("colliding");
										
                    
                    GameObject.Find ("Layer-8before").transform.parent = GameObject.Find ("Extractor").transform;
                    GameObject.Find("hand3").transform.GetComponent<SpriteRenderer>().sortingOrder = 10;
                    GameObject.Find ("Layer-8before").transform.GetComponent<SpriteRenderer>().sortingOrder = 9;
								
										Debug.Log ("child");
								}
								if (col.gameObject.transform.name == "plate") {
										Debug.Log ("destroy");
										Destroy (GameObject.Find ("Extractor").GetComponent<Drag>());
										Destroy (GameObject.Find ("Extractor1").GetComponent<Drag>());
										iTween.MoveBy (GameObject.Find ("Extractor"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
										
										// Layer-8before goes behind at -6 and Layer-8 comes up to
										// 9, so one image replaces the other. Layer-8before stays
										// parented under Extractor in this branch.
										GameObject.Find ("Layer-8before").transform.GetComponent<SpriteRenderer>().sortingOrder = -6;
										GameObject.Find ("Layer-8").transform.GetComponent<SpriteRenderer>().sortingOrder = 9;
										GameObject.Find ("Extractor").transform.GetComponent<SpriteRenderer>().sortingOrder = -19;
										GameObject.Find ("needle").transform.GetComponent<SpriteRenderer>().sortingOrder = -19;
										GameObject.Find ("Extractor1").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
										GameObject.Find ("needle1").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
                                                solberel_namespace.SolbeRel.disable_Rnderer("hand2");
                                                solberel_namespace.SolbeRel.disable_boxcollider("Extractor");
                                                solberel_namespace.SolbeRel.Set_Position("TreeLayer", 1.87f, -1.66f, 0f);

                                                              GameObject.Find ("next").GetComponent<tk2dButton>().enabled= true;
										GameObject.Find ("next").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
								}
						}

                // Shape 3 uses Layer-3 as its carried layer.
                if (shapeType == 3 && gameObject.transform.name == "Extractor")
                {
                    if (col.gameObject.transform.name == "Layer-3")
                    {
                        Debug.Log("colliding");
                        // The pick-up also passes hand2 to indicator_movement_xy with (-2.71,
                        // -0.24, 5).
                        solberel_namespace.SolbeRel.indicator_movement_xy("hand2", -2.71f, -0.24f, 5f);

                        GameObject.Find("Layer-3").transform.parent = GameObject.Find("Extractor").transform;
                        GameObject.Find("Layer-3").transform.GetComponent<SpriteRenderer>().sortingOrder = 9;
                        Debug.Log("child");
                    }
                    if (col.gameObject.transform.name == "plate")
                    {
                        Debug.Log("destroy");
                        Destroy(GameObject.Find("Extractor1").GetComponent<Drag>());
                        Destroy(GameObject.Find("Extractor").GetComponent<Drag>());
                        // Unlike the other drop branches, this tweens Extractor to local (0, 0)
                        // over 0.1 s.
                        iTween.MoveTo(GameObject.Find("Extractor"), iTween.Hash("x", 0f, "y", 0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));

                        // Layer-3 goes behind at -6 and "better" comes up to 9, matching the swap
                        // in shape 2.
                        GameObject.Find("Layer-3").transform.GetComponent<SpriteRenderer>().sortingOrder = -6;
                        GameObject.Find("better").transform.GetComponent<SpriteRenderer>().sortingOrder = 9;
                        GameObject.Find("Extractor").transform.GetComponent<SpriteRenderer>().sortingOrder = -19;
                        GameObject.Find("needle").transform.GetComponent<SpriteRenderer>().sortingOrder = -19;
                        GameObject.Find("Extractor1").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
                        GameObject.Find("needle1").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
                        solberel_namespace.SolbeRel.disable_Rnderer("hand2");
                        solberel_namespace.SolbeRel.disable_boxcollider("Extractor");
                        solberel_namespace.SolbeRel.Set_Position("TreeLayer", 1.87f, -1.66f, 0f);


                        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
                        GameObject.Find("next").transform.GetComponent<SpriteRenderer>().sortingOrder = 19;
                    }
                }
				
				// Runs after every contact, whatever the shape or the object touched.
				GameObject.Find ("hand3").transform.GetComponent<SpriteRenderer>().sortingOrder = -10;
				
		}
		

}
