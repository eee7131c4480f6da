/*
 * Plays the dance ending. Start runs as a coroutine: it slides CharacterBody to local x 0, starts
 * the animation state picked by GameManager.Instance.Character_Selection, and after 15 seconds
 * bounces the Home object into place. homeBtnFun leaves for the loading scene with SceneNumber 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class DanceScene : MonoBehaviour
{
    // Use this for initialization
    IEnumerator Start ()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        iTween.MoveTo(GameObject.Find("CharacterBody"), iTween.Hash("x", 0.0f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f));
        GameObject.Find("CHMustache").GetComponent<SpriteRenderer>().sortingOrder = 104;
        // Selections 0 to 2 enable the Animator and play Character01 to Character03. Any other
        // value leaves the Animator as it was.
        switch (GameManager.Instance.Character_Selection)
        {
            case 0:
                GameObject.Find("CharacterBody").GetComponent<Animator>().enabled = true;
                GameObject.Find("CharacterBody").GetComponent<Animator>().Play("Character01");
                break;
            case 1:
                GameObject.Find("CharacterBody").GetComponent<Animator>().enabled = true;
                GameObject.Find("CharacterBody").GetComponent<Animator>().Play("Character02");
                break;
            case 2:
                GameObject.Find("CharacterBody").GetComponent<Animator>().enabled = true;
                GameObject.Find("CharacterBody").GetComponent<Animator>().Play("Character03");
                break;
        }

        // The coroutine pauses here, so Home does not move until 15 seconds of scaled time have
        // passed.
        yield return new WaitForSeconds(15);
        iTween.MoveTo(GameObject.Find("Home"), iTween.Hash("x", 3.24f, "y", 1.0f, "islocal", true, "easeType", iTween.EaseType.easeInBounce, "time", 2.0f));
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    void homeBtnFun()
    {
        ElneRex.ShowUnityAd();
        Destroy(GameObject.Find("CharacterBody"));
        // SceneNumber is a static field set before the load, so it already holds 0 when
        // LoadingScene starts.
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene");
    }

}
