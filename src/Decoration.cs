/*
 * Runs one decorating scene for a shape picked earlier. Start turns GameManager.Instance.count
 * into a shape flag, brings that shape's sprite forward, slides the plate in and stores the shape
 * in position. The coroutines then form a chain: each step disables the button that was pressed
 * and, when it finishes, enables the next one. Button's first run enables Choco1; Choco re-enables
 * button; Button's second run enables on1; Bunties enables next; and Next7 passes scene number 10
 * to LoadingScene.
 */
using UnityEngine;
using System.Collections;


public class Decoration : MonoBehaviour
{
	/// <summary>
	/// Shape index set in Start: 1, 2 or 3, or 0 if no flag was true. Choco, Cream and Bunties use
	/// it to pick which layer object to grow, and they grow none when it is 0.
	/// </summary>
	int position = 0;
	
	void Start ()
    {
		
		// Fixes the main camera to a 3:2 width-to-height ratio whatever the screen shape.
		Camera.main.aspect = 1.5f;
		DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BOTTOM_CENTER);
		GameObject.Find("mov").GetComponent<AudioSource>().Play();
        // Each count from 1 to 3 sets its own flag and clears the other two. For any other count
        // the flags keep their earlier values, so more than one block below can run, and position
        // ends at the highest-numbered true flag.
        if (GameManager.Instance.count==1)
        {
            GameManager.Instance.shape1 = true;
            GameManager.Instance.shape2 = false;
            GameManager.Instance.shape3 = false;
        }
        if (GameManager.Instance.count == 2)
        {
            GameManager.Instance.shape2 = true;
            GameManager.Instance.shape1 = false;
            GameManager.Instance.shape3 = false;
        }
        if (GameManager.Instance.count == 3)
        {
            GameManager.Instance.shape3 = true;
            GameManager.Instance.shape2 = false;
            GameManager.Instance.shape1 = false;
        }
        if (GameManager.Instance.shape1 == true)
        {
            GameObject.Find("tree1").GetComponent<SpriteRenderer>().sortingOrder = 5;
            // Moves the plate 3 units right in local space over 1.5 s. Button's two runs later add
            // 3.1 and then 2.5 units.
            iTween.MoveBy(GameObject.Find("plate"), iTween.Hash("x", 3f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            position = 1;
        }
        if (GameManager.Instance.shape2 == true)
        {
            GameObject.Find("star").GetComponent<SpriteRenderer>().sortingOrder = 5;
            iTween.MoveBy(GameObject.Find("plate"), iTween.Hash("x", 3f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            position = 2;
        }
        if (GameManager.Instance.shape3 == true)
        {
            GameObject.Find("butterfly").GetComponent<SpriteRenderer>().sortingOrder = 5;
            iTween.MoveBy(GameObject.Find("plate"), iTween.Hash("x", 3f, "y", 0f, "time", 1.5f, "islocal", true, "easetype", iTween.EaseType.linear));
            position = 3;
        }
    }
    /// <summary>
    /// Hides hand1 and disables Choco1 so the pour cannot start twice. It then grows choco, grows
    /// the layer for position, shrinks choco to zero and re-enables button with hand3 shown, so
    /// Button's second run comes next.
    /// </summary>
    IEnumerator Choco()
    {
        GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder = -10;
        GameObject.Find("liquid").GetComponent<AudioSource>().Play();
        GameObject.Find("Choco1").GetComponent<tk2dButton>().enabled = false;

        yield return new WaitForSeconds(0.1f);
        iTween.ScaleTo(GameObject.Find("choco"), iTween.Hash("x", 0.9123514f, "y", 1f, "time", 1.5f, "easetype", iTween.EaseType.linear));

        // This wait matches the 1.5 s choco tween above, so the layer only starts growing once
        // choco has finished.
        yield return new WaitForSeconds(1.5f);
        if (position == 1)
        {
            iTween.ScaleTo(GameObject.Find("chocolate_layer2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        if (position == 2)
        {
            iTween.ScaleTo(GameObject.Find("starchocolayer"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        if (position == 3)
        {
            iTween.ScaleTo(GameObject.Find("chocolate_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        yield return new WaitForSeconds(1f);
        iTween.ScaleTo(GameObject.Find("choco"), iTween.Hash("x", 0f, "y", 0f, "time", 1f, "easetype", iTween.EaseType.linear));
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().sortingOrder = 10;
    }
    /// <summary>
    /// Follows the same pattern as Choco, but with creamdrop moved 3 units down and then 4 units
    /// up. Each run therefore leaves creamdrop 1 unit above where it started. It ends by enabling
    /// button and showing hand3.
    /// </summary>
    IEnumerator Cream()
    {

		GameObject.Find("hand").GetComponent<SpriteRenderer>().sortingOrder = -100;
		GameObject.Find ("liquid").GetComponent<AudioSource> ().Play ();
        GameObject.Find("Cream1").GetComponent<tk2dButton>().enabled = false;
        yield return new WaitForSeconds(0.1f);
        iTween.MoveBy(GameObject.Find("creamdrop"), iTween.Hash("x", 0f, "y", -3f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));

        yield return new WaitForSeconds(1f);
        if (position == 1)
        {
            iTween.ScaleTo(GameObject.Find("cream_layer2"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        if (position == 2)
        {
            iTween.ScaleTo(GameObject.Find("starcreamlayer"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        if (position == 3)
        {
            iTween.ScaleTo(GameObject.Find("cream_layer"), iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        yield return new WaitForSeconds(1f);
        iTween.MoveBy(GameObject.Find("creamdrop"), iTween.Hash("x", 0f, "y", 4f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
        GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().sortingOrder = 10;

    }
    /// <summary>
    /// Two-stage handler keyed on flag. The first run sets flag, moves the plate 3.1 units and,
    /// after the 1 s move, enables Choco1. Every later run moves the plate 2.5 units and enables
    /// on1. button stays disabled during the move in both branches.
    /// </summary>
    IEnumerator Button()
    {
        GameObject.Find("hand3").GetComponent<SpriteRenderer>().sortingOrder = -10;
        if (flag == false)
        {
            GameObject.Find("on").GetComponent<SpriteRenderer>().sortingOrder = 10;
            GameObject.Find("mov").GetComponent<AudioSource>().Play();
            flag = true;
            GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
            iTween.MoveBy(GameObject.Find("plate"), iTween.Hash("x", 3.1f, "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            yield return new WaitForSeconds(1f);
            GameObject.Find("button").GetComponent<SpriteRenderer>().sortingOrder = 11;
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().sortingOrder = 20;
            GameObject.Find("Choco1").GetComponent<tk2dButton>().enabled = true;
        }
        else
        {
            GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = 20;
            GameObject.Find("on").GetComponent<SpriteRenderer>().sortingOrder = 12;
            GameObject.Find("mov").GetComponent<AudioSource>().Play();
            iTween.MoveBy(GameObject.Find("plate"), iTween.Hash("x", 2.5f, "y", 0f, "time", 1f, "islocal", true, "easetype", iTween.EaseType.linear));
            GameObject.Find("button").GetComponent<tk2dButton>().enabled = false;
            yield return new WaitForSeconds(1f);
            GameObject.Find("button").GetComponent<SpriteRenderer>().sortingOrder = 13;
            GameObject.Find("on1").GetComponent<tk2dButton>().enabled = true;
        }

    }
    /// <summary>
    /// Disables on1 and plays the bun sound and four bunty particle systems for 1 s. It then grows
    /// the bunties group for position and, 1 s later, shows and enables next and stops the sound.
    /// </summary>
    IEnumerator Bunties()
    {
        GameObject.Find("hand2").GetComponent<SpriteRenderer>().sortingOrder = -10;
        GameObject.Find("on1").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find ("bun").GetComponent<AudioSource>().Play ();
        GameObject.Find("bunty1").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bunty2").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bunty3").GetComponent<ParticleSystem>().Play();
        GameObject.Find("bunty4").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        if (position == 1)
        {
            iTween.ScaleTo(GameObject.Find("bunties_group2"), iTween.Hash("x", 0.9624999f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        if (position == 2)
        {
            iTween.ScaleTo(GameObject.Find("bunties_group"), iTween.Hash("x", 0.9624999f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        if (position == 3)
        {
            iTween.ScaleTo(GameObject.Find("bunties-copy-3"), iTween.Hash("x", 0.9624999f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
        }
        // The particles stop as soon as the scale tween starts; the 1 s wait below is what covers
        // the tween.
        GameObject.Find("bunty1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("bunty2").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("bunty3").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("bunty4").GetComponent<ParticleSystem>().Stop();
        yield return new WaitForSeconds(1f);
        GameObject.Find("next").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("next").GetComponent<SpriteRenderer>().sortingOrder = 15;
		GameObject.Find("bun").GetComponent<AudioSource>().Stop();
    }

    /// <summary>
    /// Plays effects for 1 s, then stores 10 in the static LoadingScene.SceneNumber before loading
    /// LoadingScene in Single mode, which replaces every open scene.
    /// </summary>
    IEnumerator Next7()
    {
		GameObject.Find("sound").GetComponent<AudioSource>().Play();
        GameObject.Find("effectsPartical").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Spiral_02.1.2 Fairydust").GetComponent<ParticleSystem>().Play();
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        LoadingScene.SceneNumber = 10;
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene",UnityEngine.SceneManagement.LoadSceneMode.Single);
    }
    void Update()
    {

        // Escape, which Unity also reports for the Android back key, loads build index 2 at any
        // moment, even in the middle of a coroutine.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(2);
        }
    }

	/// <summary>
	/// Stays false until Button's first run. Nothing shown resets it while this object lives, so
	/// every later Button call takes the second branch.
	/// </summary>
	bool flag;
}
