/*
 * Handles the back and exit buttons. Escape bounces the exit panel in, No scales it away and Yes
 * quits. The back handlers set LoadingScene.SceneNumber and load LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class back_btn : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
    }
	
	// Update is called once per frame
	void Update ()
    {
        // Escape is the Android back key. GetKeyDown is true only on the frame it goes down, so
        // holding it starts the tween once.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // No tweens exit back to scale 0, so the panel shows at scale 1 and hides at 0.
            iTween.ScaleTo(exit, iTween.Hash("x", 1.0f,"y", 1.0f,"easetype", iTween.EaseType.easeInOutBounce,"time",1.0f));


        }
    }
    public GameObject exit;

    public void rate()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.garbenor.my.barber.shop.crazy.shave");
    }
    public void back()
    {
        ElneRex.ShowUnityAd();
        // back, BackForCuttingScene and BackForDressUp all show an ad and return to scene 1. They
        // differ only in which object, if any, is destroyed first.
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }

    public string gotoscene;

    public void BackForCuttingScene()
    {
        Destroy(GameObject.Find("Next Scene"));
        ElneRex.ShowUnityAd();
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }
    public void BackForDressUp()
    {

        Destroy(GameObject.Find("CharacterBody"));
        ElneRex.ShowUnityAd();
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }
    public void BackFromCharacter()
    {
        // Unlike the other back handlers, this one shows no ad and goes to scene 0.
        LoadingScene.SceneNumber = 0;
        SceneManager.LoadScene("LoadingScene");
    }
    
    public void Yes()
    {
        Application.Quit();
    }
    public void No()
    {   iTween.ScaleTo(exit, iTween.Hash("x", 0.0f,"y", 0.0f,"easetype", iTween.EaseType.easeInOutBounce,"time", 1.0f));

    }
}
