/*
 * Drives the grooming scene. Start shows the chosen character, its mirror copy and room, plus one
 * random cape. The button handlers then work as a menu: a category button opens one shape grid, a
 * shape button opens that shape's colour grid, and a colour button swaps sprites or toggles preset
 * objects on the character and its mirror. OkButtonFun closes every menu and enables the first
 * table item. Two coroutines run the cucumber and steamer steps, waiting a fixed time before they
 * hand dragging to the next tools. NextBtn goes through the loading scene to scene 4.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class CuttingScene : MonoBehaviour
{
    /// <summary>
    /// Panel behind the menus; each category button shows it and OkButtonFun hides it.
    /// </summary>
    public GameObject SelectionBG;
    public GameObject[] _Room;
    public GameObject[] _Character;
    public GameObject[] _CapeDresses;
    public GameObject[] _MirrorCharacter;

    public GameObject[] _MainButtons;
    /// <summary>
    /// Indexed by category: 0 hair, 1 beard, 2 moustache, 3 eyebrow, as the category buttons open
    /// them.
    /// </summary>
    public GameObject[] _ShapeGrids;
    public GameObject[] _HairColorGrids;
    public GameObject[] _BeardColorGrids;
    public GameObject[] _MustacheColorGrids;
    public GameObject[] _EyeBrowColorGrids;

    public GameObject[] _Mustache;
    public GameObject[] _EyeBrow;
    public GameObject[] _TableItems;

    public Sprite[] _Hairs;
    public Sprite[] _HairShape;
    public Sprite[] _Beard;
    public Sprite[] _BeardShape;
    public Sprite[] _MustacheTest;
    public Sprite[] _EyeBrowTest;



    void Start()
    {

        // ElneRex is used only here; the call asks for a banner at the top of the screen.
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);

        // StretchToFit makes the tk2d camera fill the screen whatever the aspect ratio.
        GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().CurrentResolutionOverride.autoScaleMode = tk2dCameraResolutionOverride.AutoScaleMode.StretchToFit;

        print(GameManager.Instance.Character_Selection);

        // Only selections 0, 1 and 2 activate anything; any other value leaves every character and
        // mirror hidden.
        switch (GameManager.Instance.Character_Selection)
        {

            case 0:
                _Character[0].SetActive(true);
                _MirrorCharacter[0].SetActive(true);
                break;

            case 1:
                _Character[1].SetActive(true);
                _MirrorCharacter[1].SetActive(true);
                break;

            case 2:
                _Character[2].SetActive(true);
                _MirrorCharacter[2].SetActive(true);
                break;
        }


        // As with characters, room values outside 0 to 2 show no room.
        switch (GameManager.Instance.Room_Selection)
        {
            case 0:
                _Room[0].SetActive(true);
                break;

            case 1:
                _Room[1].SetActive(true);
                break;

            case 2:
                _Room[2].SetActive(true);
                break;
        }

        // Random.Range with ints excludes the upper bound, so this picks index 0 to 3 and
        // _CapeDresses needs at least four entries.
        _CapeDresses[UnityEngine.Random.Range(0, 4)].SetActive(true);

    }

    void Update()
    {

    }

    //to show hair shapes
    void HairBtnFun()
    {
        // Every category button resets all four shape grids and all five colour grids of each kind
        // before opening its own grid, so only one menu shows at a time.
        SelectionBG.SetActive(true);

        //formatting shapes stuff 
        for (int i = 0; i <= 3; i++)
        {
            _ShapeGrids[i].SetActive(false);
        }

        //formatting colors stuff
        for (int i = 0; i <= 4; i++)
        {
            _HairColorGrids[i].SetActive(false);
            _BeardColorGrids[i].SetActive(false);
            _MustacheColorGrids[i].SetActive(false);
            _EyeBrowColorGrids[i].SetActive(false);
        }

        //setting up which one to open
        _ShapeGrids[0].SetActive(true);
    }

    //to change the shape of character(hairs)
    void HairShapeFun(int H)
    {
        for (int i = 0; i <= 4; i++)
        {
            _HairColorGrids[i].SetActive(false);
        }

        // H is 1-based, from 1 to 5; H of 3 opens colour grid 2 and shape sprite 2, and 0 or 6
        // would throw IndexOutOfRangeException.
        _HairColorGrids[H - 1].SetActive(true);
        // The shape goes to "Hairs-orignal (1)", while the colour handler writes to
        // "Hairs-orignal" and the mirror, so shape and colour live on separate renderers.
        GameObject.Find("Hairs-orignal (1)").GetComponent<SpriteRenderer>().sprite = _HairShape[H - 1];
    }

    //setting the color of character(hairs)
    void HairColorBtnFun(int s)
    {
        // s is 1-based; s of 1 uses _Hairs[0] on both the character and its mirror so they stay
        // matched.
        GameObject.Find("Hairs-orignal").GetComponent<SpriteRenderer>().sprite = _Hairs[s - 1];
        GameObject.Find("mirrorCh hairs").GetComponent<SpriteRenderer>().sprite = _Hairs[s - 1];

    }

    //to show beard shapes
    void BeardBtnFun()
    {
        SelectionBG.SetActive(true);

        //formatting shapes stuff 
        for (int i = 0; i <= 3; i++)
        {
            _ShapeGrids[i].SetActive(false);
        }

        //formatting colors stuff
        for (int i = 0; i <= 4; i++)
        {
            _HairColorGrids[i].SetActive(false);
            _BeardColorGrids[i].SetActive(false);
            _MustacheColorGrids[i].SetActive(false);
            _EyeBrowColorGrids[i].SetActive(false);
        }

        //setting up which one to open
        _ShapeGrids[1].SetActive(true);
    }

    //to change the shape of character(beard)
    void BeardShapeBtnFun(int B)
    {
        for (int i = 0; i <= 4; i++)
        {
            _BeardColorGrids[i].SetActive(false);
        }

        // Same 1-based rule as hair: B from 1 to 5 selects both the colour grid and the shape
        // sprite.
        _BeardColorGrids[B - 1].SetActive(true);
        GameObject.Find("Beard-orignal (1)").GetComponent<SpriteRenderer>().sprite = _BeardShape[B - 1];
    }

    //setting the color of character(Beard)
    void BeardColorBtnFun(int z)
    {
        GameObject.Find("Beard-orignal").GetComponent<SpriteRenderer>().sprite = _Beard[z - 1];
        GameObject.Find("mirrorCh beard").GetComponent<SpriteRenderer>().sprite = _Beard[z - 1];
        // Raising the mirror beard to sorting order 104 and hiding the resize renderer makes the
        // newly chosen beard the visible one in the mirror.
        GameObject.Find("mirrorCh beard").GetComponent<SpriteRenderer>().sortingOrder = 104;
        GameObject.Find("mirrorCh beard_resize").GetComponent<SpriteRenderer>().enabled = false;
    }


    //to show Mustache shapes
    void MustacheBtnFun()
    {
        SelectionBG.SetActive(true);

        //formatting shapes stuff 
        for (int i = 0; i <= 3; i++)
        {
            _ShapeGrids[i].SetActive(false);
        }

        //formatting colors stuff
        for (int i = 0; i <= 4; i++)
        {
            _HairColorGrids[i].SetActive(false);
            _BeardColorGrids[i].SetActive(false);
            _MustacheColorGrids[i].SetActive(false);
            _EyeBrowColorGrids[i].SetActive(false);
        }

        //setting up which one to open
        _ShapeGrids[2].SetActive(true);
    }

    //to change the shape of character(Mustache)
    void MustacheShapeBtnFun(int MB)
    {

        for (int i = 0; i <= 4; i++)
        {
            _MustacheColorGrids[i].SetActive(false);
        }

        _MustacheColorGrids[MB - 1].SetActive(true);
    }

    //setting the color of character(Mustache)
    void MustacheColorBtnFun(int z)
    {
        // The moustache is chosen by toggling preset objects rather than swapping one sprite: the
        // default moustache is hidden and all 25 presets are cleared, so exactly one stays active.
        GameObject.Find("CHMustache").GetComponent<SpriteRenderer>().enabled = false;

        for (int i = 0; i <= 24; i++)
        {
            _Mustache[i].SetActive(false);
        }
        // z is 1-based from 1 to 25; z of 25 activates _Mustache[24] and _MustacheTest[24] for the
        // mirror.
        _Mustache[z - 1].SetActive(true);
        GameObject.Find("mirrorCh mustache").GetComponent<SpriteRenderer>().sprite = _MustacheTest[z - 1];
        GameObject.Find("mirrorCh mustache").GetComponent<SpriteRenderer>().sortingOrder = 104;
    }


    //to show EyeBrow shapes
    void EyeBrowBtnFun()
    {
        SelectionBG.SetActive(true);

        //formatting shapes stuff 
        for (int i = 0; i <= 3; i++)
        {
            _ShapeGrids[i].SetActive(false);
        }

        //formatting colors stuff
        for (int i = 0; i <= 4; i++)
        {
            _HairColorGrids[i].SetActive(false);
            _BeardColorGrids[i].SetActive(false);
            _MustacheColorGrids[i].SetActive(false);
            _EyeBrowColorGrids[i].SetActive(false);
        }

        //setting up which one to open
        _ShapeGrids[3].SetActive(true);
    }

    //to change the shape of character(EyeBrow)
    void EyeBrowShapeBtnFun(int EB)
    {
        for (int i = 0; i <= 4; i++)
        {
            _EyeBrowColorGrids[i].SetActive(false);
        }

        _EyeBrowColorGrids[EB - 1].SetActive(true);
    }

    //setting the color of character(EyeBrow)
    void EyeBrowColorBtnFun(int x)
    {
        // Same pattern as the moustache: 25 eyebrow objects, x is 1-based, from 1 to 25.
        GameObject.Find("eyebrows").GetComponent<SpriteRenderer>().enabled = false;
        for (int i = 0; i <= 24; i++)
        {
            _EyeBrow[i].SetActive(false);
        }
        _EyeBrow[x - 1].SetActive(true);
        GameObject.Find("mirrorCh eyebrow").GetComponent<SpriteRenderer>().sprite = _EyeBrowTest[x - 1];
        // Choosing an eyebrow colour is what reveals main button 4.
        _MainButtons[4].SetActive(true);
    }

    //ok button functionality
    void OkButtonFun()
    {
        // Indicator01 and the collider on table item 0 open the first tool once the menus close.
        GameObject.Find("Indicator01").GetComponent<SpriteRenderer>().enabled = true;
        SelectionBG.SetActive(false);
        //formatting main buttons 
        for (int i = 0; i < 5; i++)
        {
            _MainButtons[i].SetActive(false);
            _HairColorGrids[i].SetActive(false);
            _BeardColorGrids[i].SetActive(false);
            _MustacheColorGrids[i].SetActive(false);
            _EyeBrowColorGrids[i].SetActive(false);
        }

        //formatting shapes stuff 
        for (int i = 0; i <= 3; i++)
        {
            _ShapeGrids[i].SetActive(false);
        }

        _TableItems[0].GetComponent<BoxCollider>().enabled = true;

    }


    //To go scene 04
    void NextBtn()
    {

        iTween.MoveTo(GameObject.Find("Next Scene"), iTween.Hash("x", -10f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 0.5f));
        // LoadingScene.SceneNumber is static and is set before the load so that the loading scene
        // can pick it up.
        LoadingScene.SceneNumber = 4;

        // LoadScene replaces the current scene, so the tween started above is cut short once the
        // new scene loads.
        UnityEngine.SceneManagement.SceneManager.LoadScene("LoadingScene");
    }

    //To start cicumber funcnality
    IEnumerator CicumberBtnFun()
    {
        // This runs as a coroutine only when it is started as one; a plain call just returns an
        // iterator and runs nothing.
        GameObject.Find("Hit_03").GetComponent<ParticleSystem>().Play();

        // The popup's button and animator are switched off before the wait so that it cannot be
        // pressed again during the three seconds.
        GameObject.Find("Cicumber-Popup").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("Cicumber-Popup").GetComponent<Animator>().enabled = false;
        //Merging cicumbers
        iTween.MoveTo(GameObject.Find("Cicumber_Right"), iTween.Hash("x", -0.22f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
        iTween.MoveTo(GameObject.Find("Cicumber_left"), iTween.Hash("x", 0.28f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));

        // Both cucumbers take 1 second to arrive, so they rest in place for about 2 seconds before
        // moving off.
        yield return new WaitForSeconds(3);
        //Back from other side
        iTween.MoveTo(GameObject.Find("Cicumber_Right"), iTween.Hash("x", -6.66f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
        iTween.MoveTo(GameObject.Find("Cicumber_left"), iTween.Hash("x", -6.04f, "y", 0.5f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));

        iTween.MoveTo(GameObject.Find("Shower"), iTween.Hash("x", 2f, "y", -2f, "islocal", true, "easeType", iTween.EaseType.linear, "time", 1f));
        // Adding Drag here is what lets the player pick up the masking brush and the shower after
        // the cucumbers leave.
        GameObject.Find("MaskingBrush").AddComponent<Drag>();

        GameObject.Find("Shower").AddComponent<Drag>();

    }

    //To start Steamer Funcnality
    IEnumerator SteamerBtnFun()
    {
        // As with the cucumber step, the button is disabled before the wait so that the steam
        // cannot be started twice.
        GameObject.Find("shower_particl1").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Btn-Off").GetComponent<Animator>().enabled = false;
        GameObject.Find("Btn-Off").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("StemmerParticle").GetComponent<ParticleSystem>().Play();
        // The steam plays for a fixed 8 seconds before the face-wash step opens.
        yield return new WaitForSeconds(8);
        GameObject.Find("StemmerParticle").GetComponent<ParticleSystem>().Stop();
        GameObject.Find("Shower").AddComponent<Drag>();
        GameObject.Find("TableFaceWash").GetComponent<BoxCollider>().enabled = true;
        GameObject.Find("Indicator06").GetComponent<SpriteRenderer>().enabled = true;


    }



}
