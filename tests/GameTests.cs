/*
 * Plays the game end to end, one screen or salon step per test, the way a player would. Each test
 * loads a scene or builds a state through inherited or statically imported helpers, then presses
 * buttons, strokes a tool over a target, moves the pointer or advances the engine clock. It then
 * asserts on which numbered object of a set is shown, on sprite names, on transform values and on
 * printed log lines. Later steps rely on earlier ones having unlocked their tool, so the order of
 * calls inside each test matters.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

/// <summary>Each screen and salon step, played as the player would.</summary>
public class GameTests : Round
{
    /// <summary>
    /// The doors and the Play button are checked after 1.5 seconds of engine time, and the two
    /// store buttons are checked through the printed log.
    /// </summary>
    [Fact]
    public void MainMenuOpensTheDoorsGrowsPlayAndOpensTheStorePages()
    {
        Load("MainScene");
        Engine.Run(1.5f);
        Assert.True(Renderer("OpenDoorLeft").enabled && Renderer("OpenDoorRight").enabled);
        Assert.False(Renderer("ClosedDoor").enabled);
        Assert.Equal(1f, Find("PlayBtn").transform.localScale.x);
        // The result is dropped here, so only the later read is checked: it must hold exactly two
        // store-page URL lines, one for each of the two presses.
        Printed();
        Press("MainScene", "RateUsBtn");
        Press("MainScene", "MoreFunBtn");
        Assert.Equal(2, Printed().Split('\n').Count(l => l.StartsWith("Application.OpenURL https://play.google.com/store/apps/")));
    }

    /// <summary>
    /// Pressing Play leads first to LoadingScene. The scene is still LoadingScene after half a
    /// second, and only later does CharacterSelection appear.
    /// </summary>
    [Fact]
    public void EveryScreenChangeGoesThroughLoadingToTheSceneNumbered()
    {
        Load("MainScene");
        Press("MainScene", "PlayBtn");
        Assert.Equal("LoadingScene", Engine.scene);
        Engine.Run(0.5f);
        Assert.Equal("LoadingScene", Engine.scene);
        Until("CharacterSelection");
    }

    /// <summary>
    /// The selection is stored one below the button's number. Pressing with 3 stores 2, and
    /// Salon(customer: 2) then shows Character3.
    /// </summary>
    [Fact]
    public void ChoosingACustomerStoresItAndGoesToTheRoomChoice()
    {
        Load("CharacterSelection");
        Press("CharacterSelection", "CharSelectionBtnFun", 3);
        Assert.Equal(2, GameManager.Instance.Character_Selection);
        Until("RoomSelection");
    }

    /// <summary>
    /// Each run of presses goes further than the frames allow, so the browser must stay on Frame3
    /// at the right end and on Frame1 at the left.
    /// </summary>
    [Fact]
    public void TheRoomBrowserStopsAtBothEndsAndChoosingARoomGoesToTheSalon()
    {
        Load("RoomSelection");
        for (int i = 0; i < 3; i++)
            Press("RoomSelection", "RightSelection");
        Assert.Equal("Frame3", Shown("Frame", 3));
        Press("RoomSelection", "leftSelection");
        Assert.Equal("Frame2", Shown("Frame", 3));
        for (int i = 0; i < 3; i++)
            Press("RoomSelection", "leftSelection");
        Assert.Equal("Frame1", Shown("Frame", 3));
        // Room button 2 stores Room_Selection 1, the same off-by-one as the customer choice.
        Press("RoomSelection", "RoomBtnFun", 2);
        Assert.Equal(1, GameManager.Instance.Room_Selection);
        Until("CuttingScene");
    }

    /// <summary>
    /// Customer index 2 and room index 1 show Character3, MirrorCharacter3 and Room2.
    /// </summary>
    [Fact]
    public void TheSalonShowsTheChosenCustomerHisMirrorImageTheRoomAndOneCape()
    {
        Salon(customer: 2, room: 1);
        Assert.Equal("Character3", Shown("Character", 3));
        Assert.Equal("MirrorCharacter3", Shown("MirrorCharacter", 3));
        Assert.Equal("Room2", Shown("Room", 3));
        // Shown joins the shown names with ", ". When nothing is shown the split gives one empty
        // entry, so the predicate makes Single fail both when no cape is shown and when two are.
        Assert.Single(Shown("Cape", 4).Split(", "), c => c != "");
    }

    [Fact]
    public void PickersOpenOneGridThenItsColoursSetTheCustomerAndHisMirrorImage()
    {
        Salon();
        // Opening the beard picker after the hair picker must leave only ShapeGrid2 of the four
        // shape grids showing.
        Press("CuttingScene", "HairBtnFun");
        Press("CuttingScene", "BeardBtnFun");
        Assert.Equal("ShapeGrid2", Shown("ShapeGrid", 4));
        Press("CuttingScene", "BeardShapeBtnFun", 4);
        Assert.Equal("BeardColorGrid4", Shown("BeardColorGrid", 5));
        // The chosen shape goes on the "(1)" beard object and opens colour grid 4. The colour then
        // sets both the customer's beard and his mirror image.
        Assert.Equal("BeardShape4", Renderer("Beard-orignal (1)").sprite.name);
        Press("CuttingScene", "BeardColorBtnFun", 7);
        Assert.Equal("Beard7", Renderer("Beard-orignal").sprite.name);
        Assert.Equal("Beard7", Renderer("mirrorCh beard").sprite.name);
        Press("CuttingScene", "MustacheBtnFun");
        Press("CuttingScene", "MustacheShapeBtnFun", 2);
        Press("CuttingScene", "MustacheColorBtnFun", 12);
        // The mustache colour shows one of 25 mustache objects and turns off the CHMustache
        // renderer, while the mirror uses a separate MustacheTest sprite.
        Assert.Equal("Mustache12", Shown("Mustache", 25));
        Assert.False(Renderer("CHMustache").enabled);
        Assert.Equal("MustacheTest12", Renderer("mirrorCh mustache").sprite.name);
        Press("CuttingScene", "EyeBrowBtnFun");
        Press("CuttingScene", "EyeBrowShapeBtnFun", 5);
        Press("CuttingScene", "EyeBrowColorBtnFun", 25);
        Assert.Equal("EyeBrow25", Shown("EyeBrow", 25));
        Assert.Equal("EyeBrowTest25", Renderer("mirrorCh eyebrow").sprite.name);

        Assert.False(Unlocked("Water-Botle"));
        Press("CuttingScene", "OkButtonFun");
        Assert.Null(GameObject.Find("SelectionBG"));
        // The three Shown results are joined, so an empty string means none of these grids still
        // shows anything.
        Assert.Equal("", Shown("ShapeGrid", 4) + Shown("EyeBrowColorGrid", 5) + Shown("MustacheColorGrid", 5));
        Assert.True(Unlocked("Water-Botle"));
        Assert.True(Renderer("Indicator01").enabled);
    }

    /// <summary>
    /// Each tool unlocks only after the one before it has finished.
    /// </summary>
    [Fact]
    public void HairStepsUnlockEachToolInTurnThenTheTablesSwap()
    {
        Salon(customer: 1);
        Press("CuttingScene", "OkButtonFun");
        StrokeUntil(() => Unlocked("Comb"), "Water-Botle", "Hairs-orignal");
        Assert.True(Alpha("watar-1") >= 1);
        StrokeUntil(() => Unlocked("Scissor"), "Comb", "Hairs-orignal");
        Assert.True(Alpha("rough-Hair") < 0.05f);
        // A patch touched twice, out of turn, is the one cut, and only once.
        Stroke(Find("Scissor"), Find("Ch02HairMask35"));
        Stroke(Find("Scissor"), Find("Ch02HairMask35"));
        Assert.False(Find("Ch02HairMask1").GetComponent<SpriteMask>().enabled);
        // Cutting every patch in order, from 1 to 35, is what turns the last mask on and unlocks
        // the Trimmer.
        for (int i = 1; i <= 35; i++)
            Stroke(Find("Scissor"), Find("Ch02HairMask" + i));
        Assert.True(Find("Ch02HairMask35").GetComponent<SpriteMask>().enabled);
        Assert.True(Unlocked("Trimmer"));
        // The beard repeats the hair pattern with 23 patches: two strokes out of turn, then all of
        // them in order.
        Stroke(Find("Trimmer"), Find("Ch02BeardMask23"));
        Stroke(Find("Trimmer"), Find("Ch02BeardMask23"));
        Assert.False(Find("Ch02BeardMask1").GetComponent<SpriteMask>().enabled);
        for (int i = 1; i <= 23; i++)
            Stroke(Find("Trimmer"), Find("Ch02BeardMask" + i));
        Assert.True(Find("Ch02BeardMask23").GetComponent<SpriteMask>().enabled);
        Assert.True(Unlocked("Blower"));
        Stroke(Find("Blower"), Find("Hairs-orignal"));
        // One blower stroke followed by 7.5 seconds of engine time is enough to unlock the dryer.
        Engine.Run(7.5f);
        Assert.True(Unlocked("HairDyer"));
        StrokeUntil(() => Alpha("Hairs-orignal") >= 1, "HairDyer", "Hairs-orignal");
        Stroke(Find("HairDyer"), Find("Hairs-orignal"));
        // The dryer's Drag component being removed marks the end of the hair steps. After 4.5 more
        // seconds the cutting table has moved to x -9 and the spa table to x 0.
        StrokeUntil(() => Find("HairDyer").GetComponent<Drag>() == null, "HairDyer", "Beard-orignal");
        Engine.Run(4.5f);
        Assert.Equal(-9f, Local("TableCuttingItems").x);
        Assert.Equal(0f, Local("TableSpaItems").x);
    }

    /// <summary>
    /// The spa steps run from the pimple remover, through three masks, the steamer and the face
    /// wash, to the cream brush, and then the next button slides to x 3.35.
    /// </summary>
    [Fact]
    public void SpaStepsRunInTurnUntilTheNextButtonSlidesIn()
    {
        Salon();
        StrokeUntil(() => Unlocked("TableMudMask"), "Pimple_Remover", "Pimples");
        Assert.True(Alpha("Pimples") <= 0);
        // Each mask must keep the next tool locked until its steps finish, and must hide its own
        // mask object afterwards.
        foreach (var (mask, next) in new[] { ("Mud", "TableMintMask"), ("Mint", "TableBlackMask"), ("Black", "Facewash Mask") })
        {
            Assert.False(Unlocked(next));
            MaskSteps(mask);
            Assert.True(Unlocked(next));
            Assert.False(Unlocked(mask + "-mask"));
        }
        // The steamer press must return true. After 8.5 seconds the steam particles have stopped
        // and the face-wash table is unlocked.
        Assert.True(Press("CuttingScene", "SteamerBtnFun", null, "Btn-Off"));
        Engine.Run(8.5f);
        Assert.False(Find("StemmerParticle").GetComponent<ParticleSystem>().isPlaying);
        Assert.True(Unlocked("TableFaceWash"));
        StrokeUntil(() => Unlocked("CreamBrush"), "TableFaceWash", "Facewash Mask", 30);
        StrokeUntil(() => Renderer("Indicator08").enabled, "Shower", "Facewash Mask");
        StrokeUntil(() => Find("CreamBrush").GetComponent<Drag>() == null, "CreamBrush", "FaceWhitning", 30);
        Engine.Run(1.5f);
        Assert.Equal(3.35f, Local("next").x);
    }

    /// <summary>The table fills the drops, the brush paints them on, the cucumbers, the shower rinses the mask.</summary>
    static void MaskSteps(string mask)
    {
        // Removing the table's Drag component marks the drops as filled. The brush then takes the
        // mask's own sprite.
        string drops = mask + " Drops";
        StrokeUntil(() => Find("Table" + mask + "Mask").GetComponent<Drag>() == null, "Table" + mask + "Mask", drops, 30);
        Assert.Equal(mask + "Brush", Renderer("MaskingBrush").sprite.name);
        // Before the brush has covered the face, the cucumber press returns false. It returns true
        // only once the mask's alpha reaches 0.99.
        Assert.False(Press("CuttingScene", "CicumberBtnFun", null, "Cicumber-Popup"));
        StrokeUntil(() => !Unlocked(drops), "MaskingBrush", drops, 30);
        Assert.True(Alpha(mask + "-mask") >= 0.99f);
        Assert.True(Press("CuttingScene", "CicumberBtnFun", null, "Cicumber-Popup"));
        Engine.Run(4);
        StrokeUntil(() => Find("Shower").GetComponent<Drag>() == null, "Shower", mask + "-mask");
        Assert.True(Alpha(mask + "-mask") <= 0);
    }

    /// <summary>
    /// The pointer keeps the offset it had from the object at mouse down. The comb starts at (1, 1)
    /// and is pressed at (0.5, 0.5), an offset of (0.5, 0.5), so a drag to (9, -9) puts it at (9.5,
    /// -8.5). On release it goes back to (1, 1).
    /// </summary>
    [Fact]
    public void DragFollowsThePointerKeepsTheShowerInItsBoxAndPutsTheToolBack()
    {
        Salon();
        var comb = Find("Comb").GetComponent<Drag>();
        int events = 0;
        comb.ActionDownEvent += () => events++;
        comb.ActionMoveEvent += () => events++;
        comb.ActionUpEvent += () => events++;
        comb.transform.position = new Vector3(1, 1, 0);
        comb.GetComponent<BoxCollider>().enabled = true;
        Engine.MouseDown(comb.gameObject, new Vector3(0.5f, 0.5f, 0));
        Engine.MouseDrag(comb.gameObject, new Vector3(9, -9, 0));
        Assert.Equal(new Vector3(9.5f, -8.5f, 0).ToString(), comb.transform.position.ToString());
        Engine.MouseUp(comb.gameObject);
        Assert.Equal(new Vector3(1, 1, 0).ToString(), comb.transform.position.ToString());
        // The down, move and up events each fire once.
        Assert.Equal(3, events);

        var shower = Find("Shower").AddComponent<Drag>();
        Engine.MouseDown(shower.gameObject, shower.transform.position);
        Engine.MouseDrag(shower.gameObject, new Vector3(9, -9, 0));
        // The shower is held in a box: a drag to (9, -9) stops at (3.74, -4.77) and one to (-9, 9)
        // stops at (-3.49, -0.9).
        Assert.Equal(new Vector3(3.74f, -4.77f, 0).ToString(), shower.transform.position.ToString());
        Engine.MouseDrag(shower.gameObject, new Vector3(-9, 9, 0));
        Assert.Equal(new Vector3(-3.49f, -0.9f, 0).ToString(), shower.transform.position.ToString());

        var item = Scenes.Make("Item").AddComponent<Drag_Generic>();
        (item.min_x, item.max_x, item.min_y, item.max_y) = (-1, 1, -2, 2);
        item.ActionUpEvent += () => events++;
        Engine.MouseDown(item.gameObject, new Vector3(0, 0, 0));
        // The limits clamp x to the max of 1 and y to the min of -2, and z ends at 0 even though
        // the pointer's z is 3.
        Engine.MouseDrag(item.gameObject, new Vector3(5, -5, 3));
        Assert.Equal(new Vector3(1, -2, 0).ToString(), item.transform.position.ToString());
        Engine.MouseUp(item.gameObject);
        // Unlike the comb, this item stays where it was released, and its up event brings the
        // shared count to 4.
        Assert.Equal(new Vector3(1, -2, 0).ToString(), item.transform.position.ToString());
        Assert.Equal(4, events);
    }

    /// <summary>
    /// After Next, the customer object is parented under CharacterBody at (0.153, 1.097) with scale
    /// 0.6. Its mustache is drawn at sorting order 104, and Body1 is the one body shown.
    /// </summary>
    [Fact]
    public void NextCarriesTheCustomerOntoTheBodyOfTheDressUp()
    {
        DressUp();
        var customer = Find("Next Scene");
        Assert.Equal("CharacterBody", customer.transform.parent.name);
        Assert.Equal(new Vector3(0.153f, 1.097f, 0).ToString(), customer.transform.position.ToString());
        Assert.Equal(0.6f, customer.transform.localScale.x);
        Assert.Equal(104, Renderer("CHMustache").sortingOrder);
        Assert.Equal("Body1", Shown("Body", 3));
    }

    [Fact]
    public void DressUpGridsDressTheCustomerAndTickFiveBringsNext()
    {
        DressUp(1);
        Press("DressUpScene", "MainSelectionBtnFun", 3);
        Assert.Equal("SelectionGrid3", Shown("SelectionGrid", 5));
        Assert.True(Renderer("At-Selection").enabled);
        // A shirt sets three sprites with the same number, and the right sleeve is moved under
        // Upper.
        Press("DressUpScene", "ShirtBtnFun", 4);
        Assert.Equal("Shirt4 LeftSleeve4 RightSleeve4", string.Join(" ",
            new[] { "ShirtChest", "LeftSleeve", "RightSleeve" }.Select(n => Renderer(n).sprite.name)));
        Assert.Equal("Upper", Find("RightSleeve").transform.parent.name);
        Press("DressUpScene", "JeansBtnFun", 2);
        Assert.Equal("JeansRightLower2", Renderer("RightLowerPent").sprite.name);
        Assert.Equal("Leg-Right", Find("RightLowerPent").transform.parent.name);
        Press("DressUpScene", "ShoeBtnFun", 5);
        Assert.Equal("Shoe5", Shown("Shoe", 5));
        Assert.Equal("LeftShow", Find("LeftShoe5").transform.parent.name);
        Press("DressUpScene", "GlassesBtnFun", 1);
        Assert.Equal("Face", Find("Glasses1").transform.parent.name);
        // Tattoo 3 goes on the right arm. Tattoo 4 then replaces it, so only Tatoo4 is shown, on
        // the left arm.
        Press("DressUpScene", "TatoosBtnFun", 3);
        Assert.Equal("Arm-Right", Find("Tatoo3").transform.parent.name);
        Press("DressUpScene", "TatoosBtnFun", 4);
        Assert.Equal("Tatoo4", Shown("Tatoo", 5));
        Assert.Equal("Arm-Left", Find("Tatoo4").transform.parent.name);

        // Tick 4 only closes the grid, leaving next at x 0. Tick 5 slides next to x -2 within 1.5
        // seconds.
        Press("DressUpScene", "TickBtnFun", 4);
        Engine.Run(1);
        Assert.Equal("", Shown("SelectionGrid", 5));
        Assert.Equal(0f, Local("next").x);
        Press("DressUpScene", "TickBtnFun", 5);
        Engine.Run(1.5f);
        Assert.Equal(-2f, Local("next").x);
    }

    [Fact]
    public void TheCustomerDancesHomeComesAfterFifteenSecondsAndLeadsToTheMainMenu()
    {
        // Customer index 2 plays the Character03 animator state. Home is still at y 8 after 14
        // seconds and is at (3.24, 1, 0) by 18 seconds.
        DressUp(2);
        Press("DressUpScene", "NextBtnFun");
        Until("DanceScene");
        var body = Find("CharacterBody");
        Assert.True(body.GetComponent<Animator>().enabled);
        Assert.Equal("Character03", body.GetComponent<Animator>().state);
        Engine.Run(14);
        Assert.Equal(8f, Local("Home").y);
        Engine.Run(4);
        Assert.Equal(new Vector3(3.24f, 1, 0).ToString(), Local("Home").ToString());
        Press("DanceScene", "homeBtnFun");
        Until("MainScene");
        // Returning to the main menu removes both the dancing body and the carried customer.
        Assert.Null(GameObject.Find("CharacterBody"));
        Assert.Null(GameObject.Find("Next Scene"));
    }

    [Fact]
    public void RewardedItemUnlocksWhenItsVideoIsWatched()
    {
        // While no rewarded video is ready, the item shows a Lock icon, pressing it plays the
        // pop-up, and the shirt button press returns false.
        DressUp();
        Press("DressUpScene", "MainSelectionBtnFun", 1);
        var item = Find("RewardedShirt5").GetComponent<ElneRex_Rewarded_tk2d>();
        Assert.Equal("Lock", item.videoIcon.GetComponent<SpriteRenderer>().sprite.name);
        Engine.MouseDown(item.gameObject, default);
        Assert.Equal("RewardedPop", item.RewardedPopUp.GetComponent<Animator>().state);
        Assert.False(Press("DressUpScene", "ShirtBtnFun", 5, "RewardedShirt5"));

        // After one frame with a finished rewardedVideo ready, the icon becomes Video. Pressing
        // the item and running a frame stores 1 under its name and removes the item's component,
        // so Shirt5 can then be worn.
        Advertisement.MakeReady("rewardedVideo", ShowResult.Finished);
        Engine.Frame();
        Assert.Equal("Video", item.videoIcon.GetComponent<SpriteRenderer>().sprite.name);
        Engine.MouseDown(item.gameObject, default);
        Engine.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("RewardedShirt5"));
        Assert.Null(item.GetComponent<ElneRex_Rewarded_tk2d>());
        Assert.True(Press("DressUpScene", "ShirtBtnFun", 5, "RewardedShirt5"));
        Assert.Equal("Shirt5", Renderer("ShirtChest").sprite.name);
    }

    [Fact]
    public void ExitAndRatePopUpsShowHideQuitAndRate()
    {
        Load("MainScene");
        var handler = Find("ExitPopUpHandler").GetComponent<ExitPopUpHandler>();
        Press("ExitPopUpHandler", "ShowPopUp");
        Press("ExitPopUpHandler", "ShowRatePopUp");
        // Both pop-ups reach full scale within one second, and hiding one brings it back to scale
        // 0 within half a second.
        Engine.Run(1);
        Assert.Equal(1f, handler._PopUp.transform.localScale.x);
        Assert.Equal(1f, handler._RatePopUp.transform.localScale.x);
        Press("ExitPopUpHandler", "HidePopUp");
        Engine.Run(0.5f);
        Assert.Equal(0f, handler._PopUp.transform.localScale.x);
        Printed();
        Press("ExitPopUpHandler", "OnClickYesBtn");
        Assert.Contains("Application.Quit", Printed());
        // LevelNmbr is set to 2 before RateUs, and the final wait for RoomSelection relies on that
        // value.
        ExitPopUpHandler.LevelNmbr = 2;
        Press("ExitPopUpHandler", "RateUs");
        Assert.Contains("Application.OpenURL https://play.google.com/store/apps/details?id=", Printed());
        Until("RoomSelection");
    }

    [Fact]
    public void EscapeGrowsTheExitPanelNoAndOkShrinkItYesQuits()
    {
        Load("CharacterSelection");
        var exit = Find("Exit");
        // Escape is held for 0.2 seconds and then released. Within 1.5 seconds the exit panel
        // reaches scale 1, and Ok shrinks it back to 0.
        Engine.Press(KeyCode.Escape);
        Engine.Run(0.2f);
        Engine.Release(KeyCode.Escape);
        Engine.Run(1.5f);
        Assert.Equal(1f, exit.transform.localScale.x);
        Press("CharacterSelection", "OkBtnFun");
        Engine.Run(1.5f);
        Assert.Equal(0f, exit.transform.localScale.x);
        Press("BackBtn", "rate");
        Press("BackBtn", "Yes");
        // The pattern requires the rate URL to be printed before Application.Quit.
        Assert.Matches("OpenURL https://play.google.com/store/apps/details\\?id=.*\\s+Application.Quit", Printed());
        Press("BackBtn", "BackFromCharacter");
        Until("MainScene");
    }

    [Fact]
    public void TheMusicObjectIsKeptThroughSceneLoads()
    {
        // The object named Next Scene must survive a scene load, while the salon's Water-Botle
        // must not.
        Salon();
        Load("MainScene");
        Assert.NotNull(GameObject.Find("Next Scene"));
        Assert.Null(GameObject.Find("Water-Botle"));
    }

    [Fact]
    public void AdsShowTheBannerWhereEachScreenAsksAndAVideoOnBackWhenOneIsReady()
    {
        // The main menu asks for its banner at the Top, and the dress-up screen asks at the
        // Bottom.
        Load("MainScene");
        Assert.Contains("banner YOUR_ADMOB_BANNER_AD_UNIT_ID requested at the Top", Printed());
        Load("RoomSelection");
        // Back prints no Unity Ads line until a "video" placement has been made ready with a
        // Finished result.
        Press("BackBtn", "back");
        Assert.DoesNotContain("Unity Ads", Printed());
        Advertisement.MakeReady("video", ShowResult.Finished);
        Load("RoomSelection");
        Press("BackBtn", "back");
        Assert.Contains("Unity Ads: video video shown", Printed());
        DressUp();
        Assert.Contains("requested at the Bottom", Printed());
    }
}
