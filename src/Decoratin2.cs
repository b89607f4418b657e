/*
 * Runs the decorating step for the shape picked earlier. Start turns GameManager.Instance.count
 * into a shape flag and shapeType, raises that shape's sprite and slides the plate in. The cream,
 * button, face and candle coroutines then form a chain: each disables the tk2dButton it belongs
 * to, enables the next one, hides the current hint sprite at sortingOrder -10 and shows the next
 * at 10. The order is cream machine, button, face decoration, button again, candle machine, then
 * next9, whose Scene10 coroutine leaves for the loading scene with number 11. shapeType and flag
 * are the only state these steps share.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using solberel_namespace;
public class Decoratin2 : MonoBehaviour {
	/// <summary>
	/// Stays 0 until Start finds a true shape flag. 1 to 3 then picks the branch that runs in every
	/// coroutine below.
	/// </summary>
	int shapeType;

	/// <summary>
	/// False until the first Button2 run, so the button acts differently on its first and second
	/// press.
	/// </summary>
	bool flag;

	// Use this for initialization
	void Start () {
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.centerBottom);
		GameObject.Find ("tro").GetComponent<AudioSource> ().Play ();
			

		// These checks are independent ifs. As in the cutting step, any flag already true also
		// runs its block, and the last one sets shapeType.
		if (GameManager.Instance.count == 1) {
				GameManager.Instance.shape1 = true;
		}
		if (GameManager.Instance.count == 2) {
				GameManager.Instance.shape2 = true;
		}
		if (GameManager.Instance.count == 3) {
				GameManager.Instance.shape3 = true;
		}
		// Every flag that is true runs its own block. For example, with shape1 and shape3 both
		// true, both sprites are raised and shapeType ends as 3.
		if (GameManager.Instance.shape1 == true) {
			shapeType = 1;
			
			GameObject.Find ("tree1").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			// MoveBy is relative, so the plate's final spot adds up over the steps: 3 here, 3.4 on
			// the first button press and 3 on the second, 9.4 along local x in all.
			iTween.MoveBy (GameObject.Find ("plate"), iTween.Hash ("x", 3f, "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
	
			
		}
		if (GameManager.Instance.shape2 == true) {
			GameObject.Find ("star").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			iTween.MoveBy (GameObject.Find ("plate"), iTween.Hash ("x", 3f , "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
     	  	  shapeType = 2;

		}
		if (GameManager.Instance.shape3 == true) {
			GameObject.Find ("butterfly").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			iTween.MoveBy (GameObject.Find ("plate"), iTween.Hash ("x", 3f , "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

			shapeType = 3; 

		}

	}
	/// <summary>
	/// Pours the cream colours one after another. Each group grows over 1.5 s and the wait is also
	/// 1.5 s, so the next colour starts as the last one finishes: 4.5 s for shapes 1 and 2, 6 s for
	/// shape 3. If shapeType is 0, no branch runs.
	/// </summary>
	IEnumerator ColorCream(){
		// Sorting order -10 drops the cream hint behind the scene once pouring starts.
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().sortingOrder = -10;
		GameObject.Find ("crm").GetComponent<AudioSource> ().Play ();

		if (shapeType == 1) {
			// Disabling the machine button first stops a second press from starting another pour
			// while this one runs.
			GameObject.Find ("cream_machine").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("whitecream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("white_cream1_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);



			GameObject.Find ("whitecream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("greencream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("green_cream_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);
		

			GameObject.Find ("greencream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("browmcream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("brown_cream_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);

	
			GameObject.Find ("browmcream").GetComponent<ParticleSystem> ().Stop ();
			// Only once the last colour has stopped does the button become usable, which moves the
			// flow on to Button2.
			GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("crm").GetComponent<AudioSource> ().Stop ();
		}
		if (shapeType == 2) {
			GameObject.Find ("cream_machine").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("bunty_face_button").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("whitecream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("white_cream2_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);


			GameObject.Find ("whitecream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("bluecream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("blue_cream_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);


			GameObject.Find ("bluecream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("yellowcream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("yellow_cream_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);


			GameObject.Find ("yellowcream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("crm").GetComponent<AudioSource> ().Stop ();
		}
		if (shapeType == 3) {
			GameObject.Find ("cream_machine").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("candlemachine").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("whitecream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("white_cream_group"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);


			GameObject.Find ("whitecream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("yellowcream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("yellow_cream_group2"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);

			
			GameObject.Find ("yellowcream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("DarkBlue").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("bluecream3"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);

			
			GameObject.Find ("DarkBlue").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("greencream").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("green_cream_group3"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1.5f);
			
			
			GameObject.Find ("greencream").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("crm").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = true;
		}

		// Runs after the branches, so the button hint shows even when shapeType matched no branch.
		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().sortingOrder = 10;
	}
	IEnumerator Button2()
	{
		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().sortingOrder = -10;
		GameObject.Find ("tro").GetComponent<AudioSource> ().Play ();
			// The first press takes this branch and sets flag. Nothing here clears it, so every
			// later press takes the else branch.
			if (flag == false) {
			GameObject.Find ("on").GetComponent <SpriteRenderer> ().sortingOrder= 10;
				// The button is disabled for the 1 s slide so a second press can't start the other
				// branch mid-move. Bunties turns it back on.
				GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = false;
				flag = true;
				iTween.MoveBy (GameObject.Find ("plate"), iTween.Hash ("x", 3.4f , "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
		// Each press stacks the sprites higher: on at 10, button at 11, then on at 12, button at
		// 13, so the newest one is always in front.
		GameObject.Find ("button").GetComponent < SpriteRenderer> ().sortingOrder = 11;

		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().sortingOrder = 10;
			GameObject.Find ("bunty_face_button").GetComponent<tk2dButton> ().enabled = true;
			} else {
			GameObject.Find ("on").GetComponent <SpriteRenderer> ().sortingOrder= 12;
			// After this second press the button is not enabled again anywhere in this class.
			GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = false;
			iTween.MoveBy (GameObject.Find ("plate"), iTween.Hash ("x", 3f , "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
				yield return new WaitForSeconds (1f);
		GameObject.Find ("button").GetComponent < SpriteRenderer> ().sortingOrder = 13;
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().sortingOrder = 10;
				GameObject.Find ("candlemachine").GetComponent<tk2dButton> ().enabled = true;
		
			}
	}
	IEnumerator Bunties()
	{
		// Hides the face hint that Button2 showed on its first press.
		GameObject.Find ("hand1").GetComponent<SpriteRenderer> ().sortingOrder = -10;
		GameObject.Find ("bun").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		// Mirrors front for 0.1 s and then restores it, a quick flip before the decoration grows.
		GameObject.Find ("front").transform.localScale = new Vector2 (-1, 1);
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("front").transform.localScale = new Vector2 (1, 1);
		if (shapeType == 1) {
			
			GameObject.Find ("Bunty").GetComponent<ParticleSystem> ().Play ();

			// The scale runs for 1.5 s but the wait is 1 s, so the particles and sound stop while
			// the shape still has 0.5 s left to grow.
			iTween.ScaleTo (GameObject.Find ("treeb"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("Bunty").GetComponent<ParticleSystem> ().Stop ();
			 GameObject.Find ("bun").GetComponent<AudioSource> ().Stop ();
		}
		if (shapeType == 2) {
			GameObject.Find ("Bunty").GetComponent<ParticleSystem> ().Play ();

			iTween.ScaleTo (GameObject.Find ("starb"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

		   GameObject.Find ("bun").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Bunty").GetComponent<ParticleSystem> ().Stop ();
		}
		if (shapeType == 3) {
			GameObject.Find ("Bunty").GetComponent<ParticleSystem> ().Play ();

			iTween.ScaleTo (GameObject.Find ("butterfly_face"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1.5f, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds (1f);

			GameObject.Find ("bun").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("Bunty").GetComponent<ParticleSystem> ().Stop ();
		}

		// Turns off the face control and hands back to the button, whose next press takes the else
		// branch since flag is now true.
		GameObject.Find ("bunty_face_button").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("button").GetComponent<tk2dButton> ().enabled = true;

		GameObject.Find ("hand3").GetComponent<SpriteRenderer> ().sortingOrder = 10;
	}
	IEnumerator Candle()
	{
		GameObject.Find ("hand2").GetComponent<SpriteRenderer> ().sortingOrder = -10;


		// Disabled before the branches so the candle can't be started twice while it plays.
		GameObject.Find ("candlemachine").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("can").GetComponent<AudioSource> ().Play ();
		if (shapeType == 1) {
			GameObject.Find ("candles1").GetComponent<ParticleSystem> ().Play ();

			iTween.ScaleTo (GameObject.Find ("tc"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 3f, "easetype", iTween.EaseType.linear));
			// The wait is 1 s longer than the 3 s scale, so the candle is full size before the
			// particles stop. Shape 2 uses the same gap, 2 s against 3 s.
			yield return new WaitForSeconds (4f);
            GameObject.Find ("candles1").GetComponent<ParticleSystem> ().Stop ();
			GameObject.Find ("can").GetComponent<AudioSource> ().Stop ();
		}
		if (shapeType == 2) {
			GameObject.Find ("candles1").GetComponent<ParticleSystem> ().Play ();

			iTween.ScaleTo (GameObject.Find ("sc"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 2f, "easetype", iTween.EaseType.linear));		
			yield return new WaitForSeconds (3f);
			GameObject.Find ("can").GetComponent<AudioSource> ().Stop ();
			GameObject.Find ("candles1").GetComponent<ParticleSystem> ().Stop ();
		}
		if (shapeType == 3) {
			GameObject.Find ("candles1").GetComponent<ParticleSystem> ().Play ();

			// For shape 3 the wait comes first. The 1 s scale starts afterwards and the particles
			// stop right away, so the candle keeps growing after the sound ends.
			yield return new WaitForSeconds (2f);

			iTween.ScaleTo (GameObject.Find ("bc"), iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 1f, "easetype", iTween.EaseType.linear));		

			GameObject.Find ("candles1").GetComponent<ParticleSystem> ().Stop ();
			
			GameObject.Find ("can").GetComponent<AudioSource> ().Stop ();
		}

		GameObject.Find ("candlemachine").GetComponent<tk2dButton> ().enabled = false;
		// next9 becomes clickable and is drawn at 15, above the hints at 10, which opens the way
		// to Scene10.
		GameObject.Find ("next9").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("next9").GetComponent<SpriteRenderer> ().sortingOrder = 15;
	}
	IEnumerator Scene10()
	{
		GameObject.Find ("soun").GetComponent<AudioSource> ().Play ();

		GameObject.Find ("Gud").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem> ().Play ();
		// The 2 s wait lets the sound and particles play before the scene changes.
		yield return new WaitForSeconds (2f);
		// The scene number is stored in a static before LoadScene is called.
		LoadingScene.SceneNumber = 11;
		SceneManager.LoadScene ("LoadingScene");

	}
	
	// Update is called once per frame
	void Update () {
		// This is checked every frame. The Escape key goes straight to build index 2 through
		// Application.LoadLevel and skips the loading scene.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			
			Application.LoadLevel (2);
			
			
			
		}

	}
}
