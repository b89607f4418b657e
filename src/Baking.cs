/*
 * Runs one scene's animated sequence, using GameManager.Instance.count to pick one of three sprite
 * sets: Tree, Star or butterfly "before" and "after" pairs. Start caches that choice in count,
 * raises door2, slides lines2 and brings the matching "before" sprites forward. The on coroutine
 * reads the same count to lower door2 and show front_on for three seconds. It then swaps the
 * "before" sprites for the "after" ones and finally reveals and enables the Next5 button. Scene8
 * plays effects and then hands scene number 8 to LoadingScene. Every scene object is found by
 * name, so renaming one makes its GameObject.Find return null and the following GetComponent call
 * throw.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Baking : MonoBehaviour {
	
	/// <summary>
	/// Copy of GameManager.Instance.count taken once in Start, and on branches on it. A value other
	/// than 1, 2 or 3 leaves it at 0, so on skips every branch and runs only its shared opening and
	/// closing steps.
	/// </summary>
	int count;
	
	void Start (){
		
		// Forces a 1.5 width-to-height ratio, for example 3:2, whatever the device screen shape.
		Camera.main.aspect = 1.5f;
		
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.POSITION_TOP_CENTER);

		
		GameObject.Find("tro").GetComponent<AudioSource>().Play();
		// The three branches differ only in which sprite pair gets sortingOrder 4. All the moves
		// use local coordinates with linear easing, door2 going to (-2.5, 1) in 1 s and lines2 to
		// (7, -2) in 2 s.
		if (GameManager.Instance.count == 1) {
			count=1;
			iTween.MoveTo (GameObject.Find("door2"), iTween.Hash("x", -2.5f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("Treebefore").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			GameObject.Find ("Treebefore (1)").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			iTween.MoveTo (GameObject.Find ("lines2"), iTween.Hash ("x", 7f, "y", -2f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
		if (GameManager.Instance.count == 2) {
			count=2;
			iTween.MoveTo (GameObject.Find("door2"), iTween.Hash("x", -2.5f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("Starbefore").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			GameObject.Find ("Starbefore (1)").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			iTween.MoveTo (GameObject.Find ("lines2"), iTween.Hash ("x", 7f, "y", -2f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
		if (GameManager.Instance.count == 3) {
			count=3;
			iTween.MoveTo (GameObject.Find("door2"), iTween.Hash("x", -2.5f, "y", 1f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find ("butterflybefore").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			GameObject.Find ("butterflybefore (1)").GetComponent<SpriteRenderer> ().sortingOrder = 4;
			iTween.MoveTo (GameObject.Find ("lines2"), iTween.Hash ("x", 7f, "y", -2f, "time", 2f, "islocal", true, "easetype", iTween.EaseType.linear));
		}
	}
	
	/// <summary>
	/// Must be started as a coroutine for its waits to work. The On button component is disabled
	/// before the first wait, and hand is pushed to sortingOrder -20 behind the other sprites.
	/// </summary>
	IEnumerator on (){
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder=-20;
		GameObject.Find("ov").GetComponent<AudioSource>().Play();
		GameObject.Find("beep").GetComponent<AudioSource>().Play();
		GameObject.Find("On").GetComponent<tk2dButton>().enabled=false;
		
		if (count==1) {
			iTween.MoveTo (GameObject.Find("door2"), iTween.Hash("x", -2.5f, "y", -0.83f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("front_on").GetComponent<SpriteRenderer>().sortingOrder=8;
			// Timeline for the selected branch: door2 descends to y -0.83 over 1 s while front_on
			// draws at order 8. After 3 s front_on drops to -8 and door starts moving. After 0.1 s
			// the "before" pair is hidden and the "after" pair is drawn at order 5. After another
			// 0.1 s lines2 slides to x 15 over 3 s.
			yield return new WaitForSeconds(3);
			GameObject.Find("front_on").GetComponent<SpriteRenderer>().sortingOrder=-8;
			iTween.MoveTo (GameObject.Find("door"), iTween.Hash("x", 2.58f, "y", 1.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("Treebefore").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("Treebefore (1)").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("treeafter").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("treeafter (1)").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			yield return new WaitForSeconds(0.1f);
			iTween.MoveTo (GameObject.Find ("lines2"), iTween.Hash ("x", 15f, "y", -2f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));
			
		}
		if (count==2) {
			iTween.MoveTo (GameObject.Find("door2"), iTween.Hash("x", -2.5f, "y", -0.83f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("front_on").GetComponent<SpriteRenderer>().sortingOrder=8;
			yield return new WaitForSeconds(3);
			GameObject.Find("front_on").GetComponent<SpriteRenderer>().sortingOrder=-8;
			iTween.MoveTo (GameObject.Find("door"), iTween.Hash("x", 2.58f, "y", 1.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("Starbefore").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("Starbefore (1)").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("Starafter").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("Starafter (1)").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			yield return new WaitForSeconds(0.1f);
			iTween.MoveTo (GameObject.Find ("lines2"), iTween.Hash ("x", 15f, "y", -2f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));	
		}
		if (count==3) {
			iTween.MoveTo (GameObject.Find("door2"), iTween.Hash("x", -2.5f, "y", -0.83f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			GameObject.Find("front_on").GetComponent<SpriteRenderer>().sortingOrder=8;
			yield return new WaitForSeconds(3);
			GameObject.Find("front_on").GetComponent<SpriteRenderer>().sortingOrder=-8;
			iTween.MoveTo (GameObject.Find("door"), iTween.Hash("x", 2.58f, "y", 1.4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
			yield return new WaitForSeconds(0.1f);
			GameObject.Find ("butterflybefore").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("butterflybefore (1)").GetComponent<SpriteRenderer> ().enabled=false;
			GameObject.Find ("butterflyafter").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("butterflyafter (1)").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			yield return new WaitForSeconds(0.1f);
			iTween.MoveTo (GameObject.Find ("lines2"), iTween.Hash ("x", 15f, "y", -2f, "time", 3f, "islocal", true, "easetype", iTween.EaseType.linear));	
		}
		// Runs after whichever branch finished, or right away when count is 0. Next5 only becomes
		// visible at order 9 and clickable here, about 4.2 s after on starts for counts 1 to 3.
		yield return new WaitForSeconds(1);
		GameObject.Find("tro").GetComponent<AudioSource>().Play();
		iTween.MoveTo (GameObject.Find("door"), iTween.Hash("x", 2.58f, "y", 1.4f, "time", 0.864f, "islocal", true, "easetype", iTween.EaseType.linear));
		GameObject.Find("On").GetComponent<tk2dButton>().enabled=false;
		
		GameObject.Find("Next5").GetComponent<SpriteRenderer>().sortingOrder=9;
		GameObject.Find("Next5").GetComponent<tk2dButton>().enabled=true;
		

	}
	
	
	/// <summary>
	/// Must be started as a coroutine. The 2 s wait lets the sound and particle effects play before
	/// the scene is unloaded.
	/// </summary>
	IEnumerator Scene8 (){
		
		
		
		
		GameObject.Find("spark").GetComponent<AudioSource>().Play();
		GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_03 (1)").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds(2.0f); 
		
		// Set before LoadScene so that LoadingScene can read the target number 8 when it loads.
		LoadingScene.SceneNumber = 8;
		SceneManager.LoadScene("LoadingScene");
		
	}
	
	void Update (){
		if (Input.GetKeyDown(KeyCode.Escape)) {
			// Escape loads build index 2 directly through the older Application.LoadLevel API,
			// without going through LoadingScene.
			Application.LoadLevel(2);
		}
	}
}
