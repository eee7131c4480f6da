/*
 * Locks an item behind a rewarded video and keeps it unlocked once an ad has played. Start begins
 * loading a rewarded video, and if PlayerPrefs already holds 1 under this object's name, it
 * unlocks at once. A click shows the loaded rewarded video and unlocks straight away. Otherwise it
 * shows the Advertisement placement and unlocks only on a finished view, and when neither ad is
 * ready it replays a pop-up. Update shows lockIcon in place of the video icon while no ad is
 * ready.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.Advertisements;

public class ElneRex_Rewarded_tk2d : MonoBehaviour {

    // Ads variables.
    RewardBasedVideoAd rewardBasedVideo;
    SpriteRenderer gameObjectRenderer;
    BoxCollider myBoxCollider;
    public Sprite lockIcon;
    public GameObject RewardedPopUp;
    public GameObject videoIcon;
    Sprite videoIconSprite;
    bool adAvailable;
    bool has_requested;
    string appId = "YOUR_ADMOB_APP_ID";
    /// <summary>
    /// Placement passed to both Advertisement.IsReady and Advertisement.Show.
    /// </summary>
    string placementId = "rewardedVideo";
    public static string rew_id = "YOUR_ADMOB_REWARDED_AD_UNIT_ID";

    void Start()
    {
        // Ads.
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
        RequestRewardBasedVideo();

        gameObjectRenderer = GetComponent<SpriteRenderer>();
        myBoxCollider = GetComponent<BoxCollider>();
        videoIconSprite = videoIcon.GetComponent<SpriteRenderer>().sprite;

                // GetInt returns 0 for a missing key, so an item that was never unlocked stays
                // locked.
                if (PlayerPrefs.GetInt(gameObject.name) == 1)
                {
                    // Destroying this component stops its Update and click handling after this
                    // frame. The white colour, removed icon and enabled collider and tk2dButton
                    // then leave a plain working button.
                    Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
                    gameObjectRenderer.color = new Color(1, 1, 1, 1);
                    Destroy(videoIcon);
                    videoIcon = null;
                    GetComponent<BoxCollider>().enabled = true;
                    GetComponent<tk2dButton>().enabled = true;
            }

    }

    void RequestRewardBasedVideo()
    {
        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, rew_id);
        // has_requested keeps OnMouseDown from asking IsLoaded before any load has started.
        has_requested = true;
    }
    void OnMouseDown()
    {
        Debug.Log("Clicked");
        // Order of preference: the loaded rewarded video first, then the Advertisement placement
        // as last read in Update, then the pop-up.
        if (has_requested && rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
            // The unlock is saved as soon as Show is called, not when a reward event arrives.
            PlayerPrefs.SetInt(gameObject.name, 1);
            Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
            gameObjectRenderer.color = new Color(1, 1, 1, 1);
            Destroy(videoIcon);
            
                videoIcon = null;
                GetComponent<BoxCollider>().enabled = true;
                GetComponent<tk2dButton>().enabled = true;
        }
        else if (adAvailable)
        {
            ShowOptions so = new ShowOptions();
            so.resultCallback = HandleShowResult;
            Advertisement.Show(placementId, so);
        }
        else
        {
            RewardedPopUp.GetComponent<Animator>().enabled = true;
            // Rebind resets the Animator, so Play restarts RewardedPop from its beginning on every
            // click.
            RewardedPopUp.GetComponent<Animator>().Rebind();
            RewardedPopUp.GetComponent<Animator>().Play("RewardedPop");
        }
    }
    void Update()
    {
        // myBoxCollider is null when the object has no BoxCollider, and then the icon is never
        // refreshed.
        if (myBoxCollider)
        {
            adAvailable = Advertisement.IsReady(placementId);
            if (!adAvailable && !rewardBasedVideo.IsLoaded())
            {
                videoIcon.GetComponent<SpriteRenderer>().sprite = lockIcon;
            }
            else
            {
                videoIcon.GetComponent<SpriteRenderer>().sprite = videoIconSprite;
                gameObjectRenderer.color = new Color(1, 1, 1, 1);
            }
        }

    }

    /// <summary>
    /// Only Finished saves and unlocks. Skipped and Failed only log, and the item stays locked.
    /// </summary>
    void HandleShowResult(ShowResult result)
    {
        switch (result)
        {
            case ShowResult.Finished:
                Debug.Log("-----------------------------Video completed - Offer a reward to the player-----------------------");

                PlayerPrefs.SetInt(gameObject.name, 1);

                    Destroy(GetComponent<ElneRex_Rewarded_tk2d>());
                    gameObjectRenderer.color = new Color(1, 1, 1, 1);
                    Destroy(videoIcon);

                    videoIcon = null;
                    GetComponent<BoxCollider>().enabled = true;
                    GetComponent<tk2dButton>().enabled = true;

                break;
            case  ShowResult.Skipped:
                Debug.LogWarning("------------------------Video was skipped - Do NOT reward the player-------------------------------");

                break;
            case  ShowResult.Failed:
                Debug.LogError("---------------------------------Video failed to show-------------------------------------");

                break;
        }
    }

    void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
        MonoBehaviour.print(
            "HandleRewardBasedVideoFailedToLoad event received with message: "
                             + args.Message);
        // A new load starts right after each failure, with no delay or limit on retries.
        RequestRewardBasedVideo();
    

    }

    /// <summary>
    /// The video ad is shared and outlives this item, so the item's handler is taken off it.
    /// </summary>
    void OnDestroy()
    {
        RewardBasedVideoAd.Instance.OnAdFailedToLoad -= HandleRewardBasedVideoFailedToLoad;
    }
}
