using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Script of the scene named "LoadingScene". Every screen sets SceneNumber before it loads this
/// scene, which then loads the scene of that build index.
/// </summary>
public class LoadingScene : MonoBehaviour
{
    public static int SceneNumber;

    // The loading screen shows for a second, so the tweens that slid the carried objects out have
    // ended before the next scene places them.
    IEnumerator Start ()
    {
        yield return new WaitForSeconds (1f);
        SceneManager.LoadScene (SceneNumber);
    }
}
