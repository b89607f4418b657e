/*
 * Plays a box-loading intro chosen by GameManager.Instance.count, then loops a pointing hand.
 * Start runs as a coroutine: it maps count to the shape flags, layers the matching box sprites and
 * slides the base box in. After two 2 s pauses it starts indicator_function, which keeps
 * restarting itself. Scene13 plays a sound and particles and, after one second, hands over to the
 * loading scene with SceneNumber 13.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using Spine.Unity;
using solberel_namespace;

public class Loading : MonoBehaviour {
	/// <summary>
	/// Set to 1, 2 or 3 for shape3, shape2 or shape1 respectively.
	/// </summary>
	int boxNumber;
	IEnumerator Start () {

		Camera.main.aspect=1.5F;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);

		GameObject.Find("mov").GetComponent<AudioSource>().Play();
		// Count 3, for example, sets only shape3. Counts outside 1 to 3 keep the stored flags.
		if(GameManager.Instance.count==1)
		{
			GameManager.Instance.shape1 = true;
			GameManager.Instance.shape2 = false;
			GameManager.Instance.shape3 = false;
		}
		else if(GameManager.Instance.count==2)
		{
			GameManager.Instance.shape2 = true;
			GameManager.Instance.shape1 = false;
			GameManager.Instance.shape3 = false;
		}
		else if(GameManager.Instance.count==3)
		{
			GameManager.Instance.shape3 = true;
			GameManager.Instance.shape2 = false;
			GameManager.Instance.shape1 = false;
		}
		// Flags are checked in the order shape3, shape2, shape1, so if several are true the last
		// matching block sets boxNumber. Each block slides its base box 6.2 units right over 1.5
		// s.
		if(GameManager.Instance.shape3)
		{
			GameObject.Find ("box1").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("box1 (2)").GetComponent<SpriteRenderer> ().sortingOrder = 7;

			// iTween
			iTween.MoveBy(GameObject.Find("box1"), iTween.Hash("x", 6.2f, "y", 0f, "time", 1.5f,"islocal", true,"easetype", iTween.EaseType.linear));
			GameObject.Find ("box1 (1)").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			boxNumber=1;
		}
		if(GameManager.Instance.shape2)
		{
			GameObject.Find ("box2").GetComponent<SpriteRenderer> ().sortingOrder = 5;

			// iTween
			iTween.MoveBy(GameObject.Find("box2"), iTween.Hash("x", 6.2f, "y", 0f, "time", 1.5f,"islocal", true,"easetype", iTween.EaseType.linear));
			GameObject.Find ("box2 (1)").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("box2 (2)").GetComponent<SpriteRenderer> ().sortingOrder = 7;
			boxNumber=2;
		}
		if(GameManager.Instance.shape1)
		{
			GameObject.Find ("box3").GetComponent<SpriteRenderer> ().sortingOrder = 5;

			// iTween
			iTween.MoveBy(GameObject.Find("box3"), iTween.Hash("x", 6.2f, "y", 0f, "time", 1.5f,"islocal", true,"easetype", iTween.EaseType.linear));
			GameObject.Find ("box3 (1)").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("box3 (2)").GetComponent<SpriteRenderer> ().sortingOrder = 7;
			boxNumber=3;
		}
		// This wait lets the 1.5 s box slide finish before the hand first moves 5 units right.
		yield return new WaitForSeconds (2);
		// iTween
		iTween.MoveBy(GameObject.Find("hand"), iTween.Hash("x", 5f, "y", 0f, "time", 1.5f ,"islocal", true,"easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2);
		// The loop runs as its own coroutine, so it keeps going after Start ends one second later.
		StartCoroutine(indicator_function());
		yield return new WaitForSeconds (1);
	
	}
	IEnumerator indicator_function()
	{
		// Resetting the hand to (-1.16, -0.02) before each 5-unit move makes every pass start at
		// the same spot instead of drifting right.
		SolbeRel.Set_Position ("hand", -1.16f, -0.02f, 0);
		// iTween
		iTween.MoveBy(GameObject.Find("hand"), iTween.Hash("x", 5f, "y", 0f, "time", 1.5f,"islocal", true,"easetype", iTween.EaseType.linear));

		yield return new WaitForSeconds (2);
		// Each pass starts a fresh coroutine after 2 s and then ends. The hand therefore repeats
		// every 2 s, resting 0.5 s after each 1.5 s move, for as long as this object lives.
		StartCoroutine(indicator_function());
	}
	IEnumerator Scene13()
	{
		GameObject.Find("n").GetComponent<AudioSource>().Play();
		GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
		GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
		// The one-second pause lets the sound and particles show before SceneNumber 13 is set and
		// the scene is replaced.
		yield return new WaitForSeconds (1f);
		LoadingScene.SceneNumber=13;
		SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single); 
	}
	void Update ()
	{		
		// Escape loads build index 2 directly.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(2);
		}
	}
}
