/*
 * Shows and hides the exit, rate, no-video and no-internet pop-ups by tweening their local scale
 * to 1 or 0, and handles the quit, rate and later choices. Instance is set in Start so other
 * scripts can reach this handler. LevelNmbr picks the scene that Later loads through LoadingScene.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class ExitPopUpHandler : MonoBehaviour
{
    public static ExitPopUpHandler Instance = null;
    public GameObject _PopUp;
    public GameObject _RatePopUp;
    public GameObject video_NotPoup;
    public GameObject EnterNet_NotPoup;
    public static int LevelNmbr;

    // Use this for initialization
    void Start ()
    {
        // Instance stays null until this Start has run, and the last handler to start replaces it.
        Instance = this;
    }

    // Update is called once per frame
    void Update ()
    {
    }

    public void ShowPopUp()
    {
        iTween.ScaleTo(_PopUp, iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }
    public void ShowRatePopUp()
    {
        iTween.ScaleTo(_RatePopUp, iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }
    
    public void HidePopUp()
    {
        // Hiding the exit pop-up takes 0.4 s, while every other show or hide here takes 0.8 s.
        iTween.ScaleTo(_PopUp, iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.4f, "islocal", true));
    }
    public void HideRatePopUp()
    {
        iTween.ScaleTo(_RatePopUp, iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }

    public void ShowVidoeNotPopUp()
    {

        iTween.ScaleTo(video_NotPoup, iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }

    public void HideVideoNotPopUp()
    {
        iTween.ScaleTo(video_NotPoup, iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }

    public void HideNotEnternetPopUp()
    {
        iTween.ScaleTo(EnterNet_NotPoup, iTween.Hash("x", 0.0f, "y", 0.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }

    public void ShowEnternetPopUp()
    {
        iTween.ScaleTo(EnterNet_NotPoup, iTween.Hash("x", 1.0f, "y", 1.0f, "easetype", iTween.EaseType.easeInBounce, "time", 0.8f, "islocal", true));
    }

    void OnClickYesBtn()
    {
        HidePopUp();
        HideRatePopUp();
        // Application.Quit has no effect in the editor, so there the pop-ups only close.
        Application.Quit();
    }
    public void OnClickNoBtn()
    {
    }

    void RateUs()
    {
        HideRatePopUp();
        HidePopUp();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.garbenor.my.barber.shop.crazy.shave");
        // Later hides both pop-ups again and loads the LevelNmbr scene, so rating also leaves this
        // screen. Destroy is deferred to the end of the frame, so car_body is still found here
        // after Later has queued its removal.
        Later();
        if (GameObject.Find("car_body"))
            Destroy(GameObject.Find("car_body"));
    }
    void Later()
    {
        HidePopUp();
        HideRatePopUp();
        // No value is assigned to LevelNmbr in this class, so it stays 0 unless other code sets
        // it.
        LoadingScene.SceneNumber = LevelNmbr;
        Application.LoadLevel("LoadingScene");
        if (GameObject.Find("car_body"))
            Destroy(GameObject.Find("car_body"));
    }
}
