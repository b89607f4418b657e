/*
 * Runs a two-step filling scene for the shape picked earlier. Start maps
 * GameManager.Instance.count to a shape flag, raises that shape's two sprite sets and stores the
 * shape in the static position. button1 and button2 each play a particle pour and grow one of the
 * shape's two filling sprites, chosen by position. button1 ends by enabling on (1), which gates
 * button2, and button2 ends by enabling Next4; Scene7 then passes scene number 7 to LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class Filling : MonoBehaviour
{
	void Start ()
    {
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
        // Unlike the decorating scene, this only sets a flag to true and never clears the others,
        // so flags left true from an earlier run stay on. When several are true, each matching
        // block runs and position ends at the highest-numbered one.
        if (GameManager.Instance.count == 1)
        {
            GameManager.Instance.shape1 = true;
        }
        if (GameManager.Instance.count == 2)
        {
            GameManager.Instance.shape2 = true;
        }
        if (GameManager.Instance.count == 3)
        {
            GameManager.Instance.shape3 = true;
        }
        if (GameManager.Instance.shape1 == true)
        {
            Debug.Log("shape1");
            // In each set the filling sprite at order 5 draws above the shape at 4 and below the
            // sprite at 7.
            GameObject.Find("tree1").GetComponent<SpriteRenderer>().sortingOrder = 4;
            GameObject.Find("front2").GetComponent<SpriteRenderer>().sortingOrder = 7;
            GameObject.Find("better (1)").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("tree2").GetComponent<SpriteRenderer>().sortingOrder = 4;
            GameObject.Find("front22").GetComponent<SpriteRenderer>().sortingOrder = 7;
            GameObject.Find("better2").GetComponent<SpriteRenderer>().sortingOrder = 5;
            position = 1;
        }
        if (GameManager.Instance.shape2 == true)
        {
            Debug.Log("shape2");
            GameObject.Find("star_shape").GetComponent<SpriteRenderer>().sortingOrder = 4;
            GameObject.Find("front123").GetComponent<SpriteRenderer>().sortingOrder = 7;
            GameObject.Find("mixture").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("star_shape (1)").GetComponent<SpriteRenderer>().sortingOrder = 4;
            GameObject.Find("front1234").GetComponent<SpriteRenderer>().sortingOrder = 7;
            GameObject.Find("mixture2").GetComponent<SpriteRenderer>().sortingOrder = 5;
            position = 2;
        }
        if (GameManager.Instance.shape3 == true)
        {
            Debug.Log("shape3");
            GameObject.Find("butterfly").GetComponent<SpriteRenderer>().sortingOrder = 4;
            GameObject.Find("frontt").GetComponent<SpriteRenderer>().sortingOrder = 7;
            GameObject.Find("mixture3").GetComponent<SpriteRenderer>().sortingOrder = 5;
            GameObject.Find("butterfly (1)").GetComponent<SpriteRenderer>().sortingOrder = 4;
            GameObject.Find("fronttt").GetComponent<SpriteRenderer>().sortingOrder = 7;
            GameObject.Find("mixture4").GetComponent<SpriteRenderer>().sortingOrder = 5;
            position = 3;
        }
    }
  /// <summary>
  /// Disables on and runs choco1 for 0.4 s, then grows the position's first filling sprite over 1
  /// s. The 1 s wait lets that tween finish before the particles and fil stop and on (1) is enabled
  /// with hand (1) shown. For position 0 no branch runs, so fil keeps playing and on (1) stays
  /// disabled.
  /// </summary>
  IEnumerator button1()
    {
        GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -1;
		GameObject.Find("fil").GetComponent<AudioSource>().Play();
        GameObject.Find("off").GetComponent<SpriteRenderer>().sortingOrder = 10;
        if (position == 1)
        {

            GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("choco1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.4f);
            // For shape 1 this first step grows better2; button2 later grows better (1).
            iTween.ScaleTo(GameObject.Find("better2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
			GameObject.Find("choco1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("fil").GetComponent<AudioSource>().Stop();
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().sortingOrder = 20;

        }
        if (position == 2)
        {
           
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("choco1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.4f);
            iTween.ScaleTo(GameObject.Find("mixture"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));


            yield return new WaitForSeconds(1f);
            GameObject.Find("choco1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("fil").GetComponent<AudioSource>().Stop();
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().sortingOrder = 20;
        }
        if (position == 3)
        {
            GameObject.Find("on").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("choco1").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.4f);
            iTween.ScaleTo(GameObject.Find("mixture3"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("choco1").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = true;
			GameObject.Find("fil").GetComponent<AudioSource>().Stop();
            GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().sortingOrder = 20;
        }
        // Runs after whichever branch ran, putting on above off, which is at order 10.
        GameObject.Find("on").GetComponent<SpriteRenderer>().sortingOrder = 12;

    }

    /// <summary>
    /// Mirrors button1 on the second set: choco1 (1) pours, the second filling sprite grows, and on
    /// (1) is disabled. Next4 is enabled and raised after the branch, even when position is 0 and
    /// no branch ran.
    /// </summary>
    IEnumerator button2()
    {
        GameObject.Find("fil").GetComponent<AudioSource>().Play();
        GameObject.Find("hand (1)").GetComponent<SpriteRenderer>().sortingOrder = -1;
        GameObject.Find("off1").GetComponent<SpriteRenderer>().sortingOrder = 10;
        if (position == 1)
        {

            GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("choco1 (1)").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.4f);
            iTween.ScaleTo(GameObject.Find("better (1)"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("choco1 (1)").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("fil").GetComponent<AudioSource>().Stop();

        }
        if (position == 2)
        {

            GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("choco1 (1)").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.4f);
            iTween.ScaleTo(GameObject.Find("mixture2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("choco1 (1)").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("fil").GetComponent<AudioSource>().Stop();
        }
        if (position == 3)
        {

            GameObject.Find("on (1)").GetComponent<tk2dButton>().enabled = false;
            GameObject.Find("choco1 (1)").GetComponent<ParticleSystem>().Play();
            yield return new WaitForSeconds(0.4f);
            iTween.ScaleTo(GameObject.Find("mixture4"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("choco1 (1)").GetComponent<ParticleSystem>().Stop();
            GameObject.Find("fil").GetComponent<AudioSource>().Stop();

        }
        GameObject.Find("Next4").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("Next4").GetComponent<SpriteRenderer>().sortingOrder = 15;
        GameObject.Find("on (1)").GetComponent<SpriteRenderer>().sortingOrder = 12;


    }
    /// <summary>
    /// Plays spar and three particle systems, waits 1 s, then stores 7 in LoadingScene.SceneNumber
    /// and loads LoadingScene in Single mode.
    /// </summary>
    IEnumerator Scene7()
    {
		GameObject.Find("spar").GetComponent<AudioSource>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("part_thrd").GetComponent<ParticleSystem>().Play();
        GameObject.Find("part_thrd (1)").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        LoadingScene.SceneNumber = 7;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene",UnityEngine.SceneManagement.LoadSceneMode.Single);
    }
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }

    /// <summary>
    /// Static, so one value is shared by every Filling instance and survives scene loads. Start
    /// only overwrites it when a shape flag is true; otherwise the previous value remains.
    /// </summary>
    static int position = 0;
}
