/*
 * Rotates the Bolts object endlessly, -90 degrees per loop at speed 300.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tyres : MonoBehaviour {

	void Start (){
		iTween.RotateBy (GameObject.Find ("Bolts"), iTween.Hash ("z", -90f, "speed", 300f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));
	}

	void Update (){

	}

}
