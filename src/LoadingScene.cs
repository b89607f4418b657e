using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Loading screen between steps. Each step sets SceneNumber before it loads this scene, which
/// shows for a moment and then loads the scene with that build index.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(SceneNumber);
    }
}
