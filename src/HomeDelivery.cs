/*
 * Drives a delivery scene whose box group is chosen from GameManager.Instance.count, and lets the
 * van travel while input is held. Start maps count to one of three shape flags, shows and layers
 * the matching box sprites, and slides the crate in. onMousedOwn resumes or restarts the tyre spin
 * and the background scroll toward x -49. onMouseUp pauses them again, so progress builds up
 * across presses. The scroll names f1 as its completion callback, which stops the tyres and brings
 * up the home and replay buttons; Home and Replay hand over to the loading scene.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using solberel_namespace;

public class HomeDelivery : MonoBehaviour {

	/// <summary>
	/// Records the chosen box group: 3 for shape1, 2 for shape2, 1 for shape3.
	/// </summary>
	int boxNumber;
	void Start () {
		Camera.main.aspect=1.5F;
		DorbeVan.ShowAddBanner (DorbeVan.TeldetixAdPostion.BottomCenter);
		SolbeRel.indicator_movement_xy ("hand", 2.74f, 0.53f, 5);
		SolbeRel.indicator_movement_xy ("hand_2", 2.74f, 0.53f, 5);
		SolbeRel.indicator_movement_xy ("hand_3", 2.74f, 0.53f, 5);

		GameObject.Find ("t").GetComponent<AudioSource>().Play();

		// Only count values 1 to 3 set the flags. For example, count 2 makes shape2 true and the
		// other two false. Any other count leaves the flags as GameManager already holds them.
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
		// Flags map to box names in reverse, so shape1 shows the box3 group. Only the "(2)" sprite
		// gets its collider enabled, and the rising sorting orders 5, 6 and 7 draw it on top.
		if(GameManager.Instance.shape1)
		{
			GameObject.Find ("box3").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box3 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box3 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box3 (2)").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("box3").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("box3 (1)").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("box3 (2)").GetComponent<SpriteRenderer> ().sortingOrder = 7;
			boxNumber=3;

		}
		if(GameManager.Instance.shape2)
		{
			GameObject.Find ("box2").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box2 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box2 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box2 (2)").GetComponent<BoxCollider> ().enabled = true;
			GameObject.Find ("box2").GetComponent<SpriteRenderer> ().sortingOrder = 5;
			GameObject.Find ("box2 (1)").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("box2 (2)").GetComponent<SpriteRenderer> ().sortingOrder = 7;
			boxNumber=2;

		}
		if(GameManager.Instance.shape3)
		{
			GameObject.Find ("box1").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box1 (1)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box1 (2)").GetComponent<SpriteRenderer> ().enabled = true;
			GameObject.Find ("box1 (2)").GetComponent<BoxCollider> ().enabled = true;
			// This group is layered one step higher than the other two, at 6, 7 and 8.
			GameObject.Find ("box1").GetComponent<SpriteRenderer> ().sortingOrder = 6;
			GameObject.Find ("box1 (1)").GetComponent<SpriteRenderer> ().sortingOrder = 7;
			GameObject.Find ("box1 (2)").GetComponent<SpriteRenderer> ().sortingOrder = 8;
			boxNumber=1;

		}

		// iTween
		iTween.MoveBy(GameObject.Find("crate"), iTween.Hash("x", 5f, "y", 0f, "time",1.5f, "islocal", true,"easetype", iTween.EaseType.linear));
	}
	void onMousedOwn()
	{

		GameObject.Find ("t1").GetComponent<AudioSource>().Play();

		// Resuming first lets tweens paused by onMouseUp carry on before new ones are added.
		iTween.Resume(GameObject.Find ("tyre (1)"));
		iTween.Resume(GameObject.Find ("tyre"));
		// iTween
		iTween.RotateBy(GameObject.Find("tyre"), iTween.Hash("z",-60f, "speed", 1000f, "looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear));
		iTween.RotateBy(GameObject.Find("tyre (1)"), iTween.Hash("z",-60f, "speed", 1000f, "looptype", iTween.LoopType.loop,"easetype", iTween.EaseType.linear));

		// iTween
		iTween.Resume(GameObject.Find ("bg_01"));
		// Each call starts a MoveTo toward local x -49 that takes 10 s from wherever bg_01 is now.
		// It names f1 on this gameObject as the completion callback.
		iTween.MoveTo(GameObject.Find("bg_01"), iTween.Hash("x", -49f, "time", 10f, "islocal", true,"easetype", iTween.EaseType.linear, "OnComplete", "f1", "OnCompleteTarget",gameObject));
	}
	public void f1()
	{
		// The right button is disabled, then passed to SolbeRel.VerticalItween with -100 and 1.
		GameObject.Find ("right").GetComponent<tk2dButton>().enabled=false;
		SolbeRel.VerticalItween("right", -100f, 1f);
		// Sorting order 50 lifts home and replay above every sprite order set in this scene, which
		// all stay below 10.
		GameObject.Find ("home").GetComponent<SpriteRenderer> ().sortingOrder=50;
		GameObject.Find ("replay").GetComponent<SpriteRenderer> ().sortingOrder=50;

		// Pausing the tyres here matches the background, which has finished its move.
		iTween.Pause(GameObject.Find ("tyre"));
		iTween.Pause(GameObject.Find ("tyre (1)"));
		GameObject.Find ("home").GetComponent<tk2dButton>().enabled=true;
		GameObject.Find ("replay").GetComponent<tk2dButton>().enabled=true;


	}
	void Home()
	{
		// SceneNumber 0 is set before the load, so it is already in place when LoadingScene loads.
		// Single mode replaces the current scene.
		LoadingScene.SceneNumber=0;
		SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single);
	}
	void Replay()
	{
		// Same hand-off as Home, but with SceneNumber 1.
		LoadingScene.SceneNumber=1;
		SceneManager.LoadScene("LoadingScene",LoadSceneMode.Single);
	}

	void onMouseUp()
	{

		// Releasing stops the t1 sound and pauses the background and both tyres, so the van
		// advances only while input is held.
		GameObject.Find ("t1").GetComponent<AudioSource>().Stop();
		iTween.Pause(GameObject.Find ("bg_01"));
		iTween.Pause(GameObject.Find ("tyre"));
		iTween.Pause(GameObject.Find ("tyre (1)"));
	}
	void Update ()
	{		
		// Escape jumps straight to build index 2 through Application.LoadLevel.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.LoadLevel(2);
		}
	}
}
