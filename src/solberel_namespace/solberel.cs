/*
 * Static helpers for scene scripting. Most take a GameObject name, look it up with
 * GameObject.Find, and then set a component property, start an iTween tween, or play or stop audio
 * and particles. GameObject.Find returns null when no active object has that name, so those
 * helpers throw a NullReferenceException for inactive or misspelled names. The class keeps no
 * fields. collider uses disable_Rnderer and enable_Rnderer to hide and show its hand sprite.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
using UnityEngine.UI;
namespace solberel_namespace
{
	public class SolbeRel : MonoBehaviour {
		
		public  static void enable_animator(string anim){
			GameObject.Find (anim).GetComponent<Animator> ().enabled = true;
		}
		public static void disable_animator(string anim){
			GameObject.Find (anim).GetComponent<Animator> ().enabled = false;
		}

		/// <summary>
		/// The target is the object's current world y plus 0.2, read once at call time. With
		/// pingPong, the object then moves back and forth between start and target at speed 0.5
		/// until the tween is stopped.
		/// </summary>
		public static void indicator_movement_y(string indicator){
			iTween.MoveTo(GameObject.Find(indicator), iTween.Hash("y",GameObject.Find(indicator).transform.position.y+0.2f, "speed", 0.5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		public static void indicator_movement_x(string indicator){
			iTween.MoveTo(GameObject.Find(indicator), iTween.Hash("X",GameObject.Find(indicator).transform.position.x+0.2f, "speed", 0.5f, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		/// <summary>
		/// Here x and y are absolute world targets, and speed sets a rate of travel rather than a
		/// duration.
		/// </summary>
		public static void indicator_movement_xy(string indicator,float x,float y,float speed){
			iTween.MoveTo(GameObject.Find(indicator), iTween.Hash("X",x,"y",y,"speed", speed, "easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.pingPong));
		}
		public static void disable_Rnderer(string obj){
			GameObject.Find (obj).GetComponent<SpriteRenderer> ().enabled = false;

		}
		public static void enable_Rnderer(string obj){
			GameObject.Find (obj).GetComponent<SpriteRenderer> ().enabled = true;
		}
		public static void enable_button(string obj){
			GameObject.Find(obj).GetComponent<tk2dButton>().enabled = true;
		}
		public static void disable_button(string obj){
			GameObject.Find(obj).GetComponent<tk2dButton>().enabled = false;
		}
		public static void disable_boxcollider(string obj){
			GameObject.Find(obj).GetComponent<BoxCollider>().enabled = false;
		}
		public static void enable_boxcollider(string obj){
			GameObject.Find(obj).GetComponent<BoxCollider>().enabled = true;
		}
		public static void HorizontalItween(string name,float pos,float time){
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",pos,"time",time,"easetype",iTween.EaseType.linear));
		}
		/// <summary>
		/// Same as the name overload, but it takes the object directly and so skips the lookup.
		/// </summary>
		public static void HorizontalItween(GameObject  obj,float pos,float time){
			iTween.MoveTo(obj ,iTween.Hash("x",pos,"time",time,"easetype",iTween.EaseType.linear));
		}
		/// <summary>
		/// No time or speed is passed, so iTween's default duration applies. Only x changes, and
		/// the bounce ease settles at pos.
		/// </summary>
		public static void HorizontalItween_bounce(string name,float pos){
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",pos,"easetype",iTween.EaseType.easeOutBounce));
		}
		public static void VerticalItween(string name,float pos,float time)
		{
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("y",pos,"time",time,"easetype",iTween.EaseType.linear));

		}
		public static void VerticalItween_bounce(string name,float pos){

			iTween.MoveTo(GameObject.Find(name),iTween.Hash("y",pos,"easetype",iTween.EaseType.easeOutBounce));
		}
		/// <summary>
		/// The loop looptype restarts from the start position each cycle instead of reversing as
		/// pingPong does.
		/// </summary>
		public static void HorizontalItweenLooped(string name,float pos,float speed){
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("x",pos,"speed",speed,"easetype",iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		public static void PathItween(string name,string path,float time){
			iTween.MoveTo(GameObject.Find(name),iTween.Hash("path",iTweenPath.GetPath(path),"time",time,"easetype",iTween.EaseType.linear));
		}
		public static void ItweenXY(string name,float x,float y,float time){
			iTween.MoveTo (GameObject.Find (name), iTween.Hash ("x", x, "y", y, "time", time, "easetype", iTween.EaseType.linear));


		}
		/// <summary>
		/// Assigning transform.parent keeps the child's world position, rotation and scale, so only
		/// its local values change.
		/// </summary>
		public static void change_Parent(string child,string parent){
			GameObject.Find (child).transform.parent = GameObject.Find (parent).transform;
		}
		public static void change_Layer(string child,int layer){
			GameObject.Find (child).GetComponent<SpriteRenderer> ().sortingOrder = layer;
		}
		public static void ItweenSizeIncrease_xy(string name,float size,float time){
			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("x", size, "y", size, "time", time, "easetype", iTween.EaseType.linear));
		}

		public static void tyre_rotation(string  tyre_name, float speed ,float rot){
			iTween.RotateBy (GameObject.Find (tyre_name), iTween.Hash ("z", rot, "speed", speed, "easetype", iTween.EaseType.linear));
		}
		public static void ItweenSizeIncrease_y(string name,float size,float time){
			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("y", size, "time", time, "easetype", iTween.EaseType.linear));
		}
		public static void ItweenSizeIncrease_x(string name,float size,float time){
			iTween.ScaleTo (GameObject.Find (name), iTween.Hash ("x", size, "time", time, "easetype", iTween.EaseType.linear));
		}
		/// <summary>
		/// rotation and RotateTo do the same thing: both turn to an absolute z angle linearly over
		/// time.
		/// </summary>
		public static void rotation(string name,float pos,float time){
			iTween.RotateTo (GameObject.Find (name), iTween.Hash ("z", pos, "time", time, "easetype", iTween.EaseType.linear));
		}
		/// <summary>
		/// Both flip helpers only ever set the flag to true. Nothing here turns it back off.
		/// </summary>
		public static void flipX(string name){
			GameObject.Find (name).GetComponent<SpriteRenderer> ().flipX = true;
		}
		public static void flipY(string name){
			GameObject.Find (name).GetComponent<SpriteRenderer> ().flipY = true;
		}
		public static void RotateTo(string name,float pos,float time){
			iTween.RotateTo (GameObject.Find (name), iTween.Hash ("z", pos, "time", time, "easetype", iTween.EaseType.linear));
		}
		public static void nextItween(float pos)
		{
			iTween.MoveTo(GameObject.Find("next"),iTween.Hash("x",pos ,"easetype",iTween.EaseType.easeOutBounce));


		}
		public static void enable_gravity(string name){
			GameObject.Find (name).GetComponent<Rigidbody> ().useGravity = true;
		}
		/// <summary>
		/// Each call adds another Drag component, so calling it twice on one object leaves two.
		/// </summary>
		public  static void AddDrag(string name){
			GameObject.Find (name).AddComponent<Drag> ();
		}
		public  static void DestroyDrag(GameObject obj){
			Destroy (obj.GetComponent<Drag> ());
		}
		public  static void DestroyBoxCollider(GameObject obj){
			Destroy (obj.GetComponent<BoxCollider> ());
		}

		public static void play_sound(string name){
			GameObject.Find (name).GetComponent<AudioSource>().Play();
		}

		public static void stop_sound(string name){
			GameObject.Find (name).GetComponent<AudioSource>().Stop();
		}
		public static void play_particle(string name){
			GameObject.Find (name).GetComponent<ParticleSystem>().Play();
		}
		public static void stop_particle(string name){
			GameObject.Find (name).GetComponent<ParticleSystem>().Stop();
		}
		public static void zero_fill_amount(string name){
			GameObject.Find (name).GetComponent<Image> ().fillAmount = 0;
		}
		public static void one_fill_amount(string name){
			GameObject.Find (name).GetComponent<Image> ().fillAmount = 1;
		}
		/// <summary>
		/// The value a is used for red, green and blue alike, giving a grey tint, and d is alpha.
		/// For example, 1 and 0.5 keep the sprite's own colours at half opacity.
		/// </summary>
		public static void sprite_color(string name,float a,float d){
			GameObject.Find (name).GetComponent<SpriteRenderer> ().color = new Color(a,a,a,d);

		}
		public static void change_color(string name,Color32 color_){
			GameObject.Find (name).GetComponent<SpriteRenderer> ().color = color_;

		}
		public static void change_sprite(string name,Sprite sp){
			GameObject.Find (name).GetComponent<SpriteRenderer> ().sprite = sp;
		}
		/// <summary>
		/// Sets the world position, not the local one, so the parent's transform does not change
		/// where the object ends up.
		/// </summary>
		public static void Set_Position(GameObject obj,float x,float y,float z){
			obj.transform.position = new Vector3 (x, y, z);
		}
		public static void Set_Position(string name,float x,float y,float z){
			GameObject.Find(name).transform.position = new Vector3 (x, y, z);
		}
		/// <summary>
		/// The shake loops with no end, so the object keeps shaking until the tween is stopped
		/// elsewhere.
		/// </summary>
		public static void Shake_Rotation(string name,float rot){
			iTween.ShakeRotation (GameObject.Find (name), iTween.Hash ("z", rot,"easetype", iTween.EaseType.linear,"looptype",iTween.LoopType.loop));
		}
		/// <summary>
		/// Objects named button_sound, compl_sound and c_1 to c_8 must all exist and be active. The
		/// loop runs i from 1 to 8 inclusive, so eight particle systems play.
		/// </summary>
		public static void compl_sound_particle(){
			play_sound ("button_sound");
			play_sound ("compl_sound");
			for(int i = 1;i<=8;i++){ 
				play_particle("c_"+i);
			}
		}
	}	
}
