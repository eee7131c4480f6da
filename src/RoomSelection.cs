/*
 * Runs a room picker that shows one of three frames, stepping with the right and left buttons. A
 * room button stores the chosen room in GameManager and opens the loading scene with scene number
 * 3.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RoomSelection : MonoBehaviour {

	public GameObject[] Frame_Images;
	public GameObject NextBtn, PrviousBtn, exit;
	/// <summary>
	/// The index always stays between 0 and 2 and starts on the first frame.
	/// </summary>
	int index = 0;
	// Use this for initialization
	void Start () {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);
		GameObject.Find ("tk2dCamera").GetComponent <tk2dCamera> ().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void RightSelection(){
		GameObject.Find ("Hit_03 (1)").GetComponent<ParticleSystem> ().Play ();
			// At 2 the index stays put, so pressing right on the last frame just redraws it.
			if(index < 2){
				index++;
			}
		// The loop hides indices 0 to 2 before showing the current one, so Frame_Images needs at
		// least three entries.
		for (int i = 0; i <= 2; i++) {
			Frame_Images [i].SetActive (false);
		}

			Frame_Images [index].SetActive (true);
	}

	void leftSelection(){
		GameObject.Find ("Hit_03").GetComponent<ParticleSystem> ().Play ();

			if(index > 0){
				index--;
			}
		for (int i = 0; i <= 2; i++) {
			Frame_Images [i].SetActive (false);
		}

			Frame_Images [index].SetActive (true);
	}

	void RoomBtnFun(int r){
		// The 1-based button number is stored 0-based, so room 3 stores 2.
		GameManager.Instance.Room_Selection = r - 1;
		LoadingScene.SceneNumber = 3;
		SceneManager.LoadScene ("LoadingScene");
	}

    public void OkbtnFun () {
        // This shrinks the exit panel to zero scale with a bouncing ease over one second.
        iTween.ScaleTo(exit, iTween.Hash("x", 0f, "y", 0f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1f));
    }
}
