/*
 * Tree, Star and Butterfly each play the selection sound and the "CompltPartical" particles and
 * wait 1 s. Each then raises one of GameManager's shape1, shape2 or shape3 flags, clears the other
 * two, records the choice in count as 1, 2 or 3, and loads "LoadingScene" with SceneNumber set to
 * 2. Start shows a bottom-right banner and clears all three flags.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class scenechanger : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {


        DorbeVan.ShowAddBanner(DorbeVan.TeldetixAdPostion.BottomRight);

        GameManager.Instance.shape1 = false;
        GameManager.Instance.shape2 = false;
        GameManager.Instance.shape3 = false;
    }

    /// <summary>
    /// Here count is set after LoadScene. That call finishes loading on the next frame, so this
    /// assignment still runs.
    /// </summary>
    public IEnumerator Tree()
    {
        GameObject.Find("SelectionSound").GetComponent<AudioSource>().Play();
        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameManager.Instance.shape1 = true;
        GameManager.Instance.shape2 = false;
        GameManager.Instance.shape3 = false;
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
        GameManager.Instance.count = 1;
    }

    public IEnumerator Butterfly()
    {
        GameManager.Instance.count = 3;
        GameObject.Find("SelectionSound").GetComponent<AudioSource>().Play();
        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameManager.Instance.shape3 = true;
        GameManager.Instance.shape2 = false;
        GameManager.Instance.shape1 = false;
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
    }

    public IEnumerator Star()
    {
        GameManager.Instance.count = 2;
        GameObject.Find("SelectionSound").GetComponent<AudioSource>().Play();
        GameObject.Find("CompltPartical").GetComponent<ParticleSystem>().Play();
        yield return new WaitForSeconds(1f);
        GameManager.Instance.shape2 = true;
        GameManager.Instance.shape1 = false;
        GameManager.Instance.shape3 = false;
        LoadingScene.SceneNumber = 2;
        SceneManager.LoadScene("LoadingScene");
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }
        // This runs every frame. A count of 1, 2 or 3 raises the matching flag again, so a choice
        // already held in count re-raises its flag after Start has cleared them. The other flags
        // are not cleared here.
        if(GameManager.Instance.count == 1)
        {
            GameManager.Instance.shape1 = true;
        }
        else if (GameManager.Instance.count == 2)
        {
            GameManager.Instance.shape2 = true;

        }
        else if (GameManager.Instance.count == 3)
        {
            GameManager.Instance.shape3 = true;

        }


    }

}
