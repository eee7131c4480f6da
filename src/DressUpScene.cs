/*
 * Runs the dress-up screen. Awake resizes and reparents the "Next Scene" object under
 * CharacterBody, and Start turns on the selected character. Button handlers get 1-based numbers
 * that index the sprite and object arrays. A category button opens one of five grids, and each
 * item button plays the Hit_03 particles, swaps sprites or activates one of five items, then
 * reparents the piece onto a body part. The tick button closes the grids, and after category 5 it
 * slides in the next button, whose handler loads scene 5 through LoadingScene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class DressUpScene : MonoBehaviour
{

    public GameObject[] _Character;
    public GameObject[] _MainButtons;
    /// <summary>
    /// The loops below walk indexes 0 to 4 of _SelectionGrids, _Glasses, _Shoes, _LeftShoes and
    /// _Tatoos, so each array needs at least five entries.
    /// </summary>
    public GameObject[] _SelectionGrids;
    public GameObject[] _Glasses;
    public GameObject[] _Shoes;
    public GameObject[] _Tatoos;
    public GameObject[] _LeftShoes;

    /// <summary>
    /// Entries line up across arrays: shirt s uses entry s-1 of _Shirts, _LeftSleeve and
    /// _RightSleeve, and jeans j uses entry j-1 of the three jeans arrays.
    /// </summary>
    public Sprite[] _Shirts;
    public Sprite[] _RightSleeve;
    public Sprite[] _LeftSleeve;
    public Sprite[] _JeansTops;
    public Sprite[] _JeansLeftlower;
    public Sprite[] _JeansRightlower;

    // Use this for initialization
    void Start ()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM);
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;
        // Selections 0 to 2 activate _Character[0] to _Character[2]. Any other value leaves every
        // character inactive.
        switch (GameManager.Instance.Character_Selection)
        {
            case 0:
                _Character[0].SetActive(true);
                break;
            case 1:
                _Character[1].SetActive(true);
                break;
            case 2:
            _Character[2].SetActive(true);
                break;
        }
        
    }
	
	// Update is called once per frame
	void Update ()
    {
        
    }

    /// <summary>
    /// Awake runs before Start, so by the time a character is activated the "Next Scene" object is
    /// already scaled to 0.6, its BgSoundScript is off and it is a child of CharacterBody.
    /// </summary>
    void Awake()
    { 
       
        GameObject.Find("Next Scene").GetComponent<Transform>().position = new Vector3(0.153f, 1.097f, 0.0f);
        GameObject.Find("Next Scene").GetComponent<Transform>().localScale = new Vector3(0.6f, 0.6f, 0.6f);
        GameObject.Find("Next Scene").GetComponent<BgSoundScript>().enabled = false;
        GameObject.Find("CHMustache").GetComponent<SpriteRenderer>().sortingOrder = 104;
        // Setting parent keeps the world position set above, and from then on the object moves
        // with CharacterBody.
        GameObject.Find("Next Scene").transform.parent = GameObject.Find("CharacterBody").transform;
    }

    void MainSelectionBtnFun(int b)
    {
        GameObject.Find("At-Selection").GetComponent<SpriteRenderer>().enabled = true;
        for (int i = 0; i < 5; i++)
        {
            _SelectionGrids[i].SetActive(false);
        }
        // b is 1-based. For example, b = 3 hides all five grids and then shows _SelectionGrids[2].
        _SelectionGrids[b-1].SetActive(true);
    }

    void ShirtBtnFun(int s)
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("ShirtChest").GetComponent<SpriteRenderer>().sprite = _Shirts[s-1];
        GameObject.Find("LeftSleeve").GetComponent<SpriteRenderer>().sprite = _LeftSleeve[s-1];
        GameObject.Find("RightSleeve").GetComponent<SpriteRenderer>().sprite = _RightSleeve[s - 1];

        // Placing the three shirt pieces under "Upper" makes them follow that part as the body
        // animates.
        GameObject.Find("ShirtChest").transform.parent = GameObject.Find("Upper").transform;
        GameObject.Find("LeftSleeve").transform.parent = GameObject.Find("Upper").transform;
        GameObject.Find("RightSleeve").transform.parent = GameObject.Find("Upper").transform;

    }

    void JeansBtnFun(int j)
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("TopPent").GetComponent<SpriteRenderer>().sprite = _JeansTops[j - 1];
        GameObject.Find("LeftLowerPent").GetComponent<SpriteRenderer>().sprite = _JeansLeftlower[j - 1];
        GameObject.Find("RightLowerPent").GetComponent<SpriteRenderer>().sprite = _JeansRightlower[j - 1];
        GameObject.Find("TopPent").transform.parent = GameObject.Find("Lower").transform;
        // Each lower leg piece goes under its own leg, so it follows that leg separately from the
        // top piece under "Lower".
        GameObject.Find("LeftLowerPent").transform.parent = GameObject.Find("Leg-Left").transform;
        GameObject.Find("RightLowerPent").transform.parent = GameObject.Find("Leg-Right").transform;
    }

    void ShoeBtnFun(int sh)
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        for (int i = 0; i < 5; i++)
        {
            _Shoes[i].SetActive(false);
            _LeftShoes[i].SetActive(false);
        }
        _Shoes[sh-1].SetActive(true);
        _LeftShoes[sh - 1].SetActive(true);
        _Shoes[sh-1].transform.parent = GameObject.Find("Leg-Right").transform;
        _LeftShoes[sh - 1].transform.parent = GameObject.Find("LeftShow").transform;
    }

    void GlassesBtnFun(int g)
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        for (int i = 0; i < 5; i++)
        {
            _Glasses[i].SetActive(false);
        }
        _Glasses[g-1].SetActive(true);
        _Glasses[g - 1].transform.parent = GameObject.Find("Face").transform;
    }

    void TatoosBtnFun(int t)
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        for (int i = 0; i < 5; i++)
        {
            _Tatoos[i].SetActive(false);
        }
        _Tatoos[t - 1].SetActive(true);
        // Tattoos 1 and 3 go on the right arm, and 2, 4 and 5 on the left. A t outside 1 to 5
        // fails at the index above before reaching this choice.
        if (t == 1 || t == 3)
        {
            _Tatoos[t - 1].transform.parent = GameObject.Find("Arm-Right").transform;  
        }
        else if (t == 2 || t == 4 || t == 5)
        {
            _Tatoos[t - 1].transform.parent = GameObject.Find("Arm-Left").transform;
        }
    }

    void TickBtnFun(int n)
    {
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();
        GameObject.Find("At-Selection").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i < 5; i++)
        {
            _SelectionGrids[i].SetActive(false);
        }
        // Only the tick for category 5 slides "next" in to local x -2. The other ticks just close
        // the grids.
        if (n == 5)
        {
            iTween.MoveTo(GameObject.Find("next"), iTween.Hash("x", -2f, "islocal", true, "easeType", iTween.EaseType.easeInBounce, "time", 1.0f));
        }
        

    }

    void NextBtnFun()
    {
        iTween.MoveTo(GameObject.Find("CharacterBody"), iTween.Hash("x", -10.0f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f));
        LoadingScene.SceneNumber = 5;
        SceneManager.LoadScene("LoadingScene");
    }
}
