/*
 * Sets up a selection screen with a top banner and a stretched tk2dCamera, and its button
 * callbacks either record the chosen character and open the loading scene or shrink the exit panel
 * away.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CharacterSelection : MonoBehaviour {

    public GameObject exit;
	// Use this for initialization
	void Start () {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);
		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void CharSelectionBtnFun(int c){
		// Buttons pass a 1-based number that is stored 0-based, so button 1 stores 0.
		GameManager.Instance.Character_Selection = c - 1;
		// This is set before LoadScene, so the value is in place when the loading scene starts.
		LoadingScene.SceneNumber = 2;
		SceneManager.LoadScene ("LoadingScene");
	}
    void OkBtnFun () {
        iTween.ScaleTo(exit, iTween.Hash("x", 0f, "y", 0f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
    }

}
