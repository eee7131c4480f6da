/*
 * Runs the title screen. Start shows a top banner, stretches the tk2dCamera to fit, shows the
 * open-door sprites, hides the closed door and scales PlayBtn up. The buttons load the loading
 * scene with scene number 1 or open store pages in the browser.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainScene : MonoBehaviour {

	// Use this for initialization
	void Start () {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);
		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
		GameObject.Find ("OpenDoorRight").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("OpenDoorLeft").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("ClosedDoor").GetComponent<SpriteRenderer> ().enabled = false;

		// PlayBtn grows from whatever scale it has in the scene to a local scale of 1 over one
		// second.
		iTween.ScaleTo (GameObject.Find ("PlayBtn"), iTween.Hash ("x", 1f, "y", 1f, "easetype", iTween.EaseType.easeOutExpo, "time", 1f, "islocal", true));
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void PlayBtn(){
		Debug.Log ("Welcome!!!!");

		// The number is set before LoadScene, so it is ready when the loading scene starts.
		LoadingScene.SceneNumber = 1;
		SceneManager.LoadScene ("LoadingScene");
	}

	void RateUsBtn (){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.barbershop");
	}

	void MoreFunBtn (){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio");
	}
}
