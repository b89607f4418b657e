using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using tk2dRuntime.TileMap;
using solberel_namespace;
/// <summary>
/// Cutting step: brings the chosen shape in on the conveyor, shows where to cut with hand hints,
/// and moves on after a finish effect.
/// </summary>
public class Cutting : MonoBehaviour {

	int shapeType;
	int dragHints=0;


	// Use this for initialization
	void Start () {
		SolbeRel.indicator_movement_xy ("hand", -2.77f, 1.11f, 4.0f);
		SolbeRel.indicator_movement_xy ("hand2", -2.71f, -0.24f, 5f);
		// Forces a 3:2 view on any screen.
		Camera.main.aspect = 1.5f;
		GameObject.Find ("tro").GetComponent<AudioSource> ().Play ();


		// A count of 1 to 3 picks the shape, and any other value sets no flag. Flags are set here
		// but never cleared, so any flag still true also runs its block below, and the last true
		// one decides shapeType.
		if (GameManager.Instance.count == 1) {
				GameManager.Instance.shape1 = true;
		} else if (GameManager.Instance.count == 2) {
				GameManager.Instance.shape2 = true;
		} else if (GameManager.Instance.count == 3) {
				GameManager.Instance.shape3 = true;
		}

		// Sorting orders 6, 7 and 8 stack the shape, its layer and its front, and the hand at 20
		// stays above them.
		if (GameManager.Instance.shape1 == true) {
				shapeType = 1;
				GameObject.Find ("tree").GetComponent<SpriteRenderer> ().sortingOrder = 6;
				GameObject.Find ("TreeLayer").GetComponent<SpriteRenderer> ().sortingOrder = 7;
				GameObject.Find ("front2").GetComponent<SpriteRenderer> ().sortingOrder = 8;
				iTween.MoveTo (GameObject.Find ("Convey"), iTween.Hash ("x", 7.9f, "y", -1.91f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().sortingOrder = 20;
				
		}
		if (GameManager.Instance.shape2 == true) {
				shapeType = 2;
				GameObject.Find ("star").GetComponent<SpriteRenderer> ().sortingOrder = 6;
				GameObject.Find ("Layer-8before").GetComponent<SpriteRenderer> ().sortingOrder = 7;
				GameObject.Find ("front1").GetComponent<SpriteRenderer> ().sortingOrder = 8;
				iTween.MoveTo (GameObject.Find ("Convey"), iTween.Hash ("x", 7.9f, "y", -1.91f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().sortingOrder = 20;
				
		}
		if (GameManager.Instance.shape3 == true) {
				shapeType = 3;
				GameObject.Find ("butterfly").GetComponent<SpriteRenderer> ().sortingOrder = 6;
				GameObject.Find ("front").GetComponent<SpriteRenderer> ().sortingOrder = 7;
				GameObject.Find ("Layer-3").GetComponent<SpriteRenderer> ().sortingOrder = 8;
				iTween.MoveTo (GameObject.Find ("Convey"), iTween.Hash ("x", 7.9f, "y", -1.91f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("hand").GetComponent<SpriteRenderer> ().sortingOrder = 20;
			if (dragHints <= 3) {
				// dragHints is 0 on entry, so the drag hint starts once.
				StartCoroutine ("draging");
			} else {
				StopCoroutine ("draging");
			}


		}
	}
	IEnumerator draging(){
		yield return new WaitForSeconds (0.1f);


		// hand2 drags across for 2 s, then springs back once that move has ended.
		iTween.MoveTo (GameObject.Find ("hand2"), iTween.Hash ("x", 1.66f, "y", 0f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		iTween.MoveTo (GameObject.Find ("hand2"), iTween.Hash ("x", -2.19f, "y", 0f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
		dragHints += 1;
	}
	IEnumerator Nextt()
	{
		GameObject.Find ("spark").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2f);
		// SceneNumber is set before the load so it is in place when LoadingScene starts.
		LoadingScene.SceneNumber = 9;
		SceneManager.LoadScene ("LoadingScene");
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			
			// Escape jumps straight to build index 2, skipping the loading scene.
			Application.LoadLevel (2);
			
			
			
		}

	}
	
}
