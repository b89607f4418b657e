/*
 * Drives a mixing animation. mix shakes the items, starts mixing and restarts itself, so the two
 * loop about every 0.2 s. Each mixing pass fades in animation2 and then after_mixing, counting
 * passes in count. Once it stops, it raises the machine and enables Next3, after which Scene6
 * passes scene number 6 to LoadingScene.
 */
using UnityEngine;
using System.Collections;


public class GrinfingMachine : MonoBehaviour
{
    int count;
    /// <summary>
    /// Used as a play-once guard: mix starts the mixt sound on its first run and sets this to 1, so
    /// the loop never restarts the sound.
    /// </summary>
    int position;
    void Start()
    {

		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_RIGHT);
		Debug.Log ("bool shap11" + GameManager.Instance.shape1);

    }

    /// <summary>
    /// Each run drops the machine to y 1.5, mirrors items for 0.1 s and flips it back, then starts
    /// mixing and a fresh mix by name. Only StopCoroutine("mix") in mixing ends this loop.
    /// </summary>
    IEnumerator mix()
    {
		if (position == 0) {
			GameObject.Find ("mixt").GetComponent<AudioSource> ().Play ();
			position += 1;

		}
		GameObject.Find ("hand").GetComponent<SpriteRenderer> ().sortingOrder = -1;
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
        iTween.MoveTo(GameObject.Find("mixing_machine"), iTween.Hash("x", -0.3280095f, "y", 1.5f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
         
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("items").transform.localScale = new Vector2(-1, 1);
        yield return new WaitForSeconds(0.1f);
        GameObject.Find("items").transform.localScale = new Vector2(1, 1);
        StartCoroutine("mixing");
        StartCoroutine("mix");
      
    }
    IEnumerator mixing()
    {
        yield return new WaitForSeconds(0.1f);
        // Runs on every pass, adding another looping 90° y rotation to the mixer; iTween.Pause
        // later halts them.
        iTween.RotateBy(GameObject.Find("mixer"), iTween.Hash("y", 90f, "speed", 1000f, "looptype", iTween.LoopType.loop, "easetype", iTween.EaseType.linear));

        // Example: from alpha 0, animation2 needs about 18 passes of 0.05 to reach 0.9; after that
        // each pass adds 0.03 to after_mixing instead. Each assignment also resets the RGB
        // channels to white.
        if (GameObject.Find("animation2").GetComponent<SpriteRenderer>().color.a < 0.9f)
        {
            GameObject.Find("animation2").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("animation2").GetComponent<SpriteRenderer>().color.a + 0.05f);

        }
        else
        {
            GameObject.Find("after_mixing").GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, GameObject.Find("after_mixing").GetComponent<SpriteRenderer>().color.a + 0.03f);
            // count is checked before it is incremented, so this runs on the 26th pass of the else
            // branch, by which time after_mixing has gained 0.78 alpha.
            if (count == 25)
            {
                iTween.MoveTo(GameObject.Find("mixing_machine"), iTween.Hash("x", -0.3280095f, "y", 2.600247f, "time", 0.1f, "islocal", true, "easetype", iTween.EaseType.linear));
                StopCoroutine("mixing");
                StopCoroutine("mix");
                iTween.Pause(GameObject.Find("mixer"));

                GameObject.Find("Next3").GetComponent<tk2dButton>().enabled = true;
                GameObject.Find("Next3").GetComponent<SpriteRenderer>().sortingOrder = 15;
				GameObject.Find ("mixt").GetComponent<AudioSource> ().Stop ();
            }
            count++;
        }
    }



    IEnumerator Scene6()
    {
		GameObject.Find("spa").GetComponent<AudioSource>().Play();
        GameObject.Find("Gud").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Gud (1)").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1.5f);
        LoadingScene.SceneNumber = 6;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene",UnityEngine.SceneManagement.LoadSceneMode.Single);
    }
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }
}
