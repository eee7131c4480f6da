/*
 * Tests that drive the game through its scenes and check its rules. They use the Play helpers and
 * the Engine input calls, and each test starts from the reset that Round performs. The tests cover
 * out-of-range customers, when each salon tool finishes, mud-mask contact, rewarded unlocks stored
 * in PlayerPrefs, and back buttons. The asserts read unlocks, Drag components, sprite names, alpha
 * values, PlayerPrefs and printed output.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;
using static Play;

/// <summary>The rules and branches that the screens and salon steps rest on.</summary>
public class RuleTests : Round
{
    [Fact]
    public void ACustomerOutsideZeroToTwoIsNotShownAndDoesNotDance()
    {
        // Customer 3 and room -1 fall outside the 0-based indices that the selection screens
        // store.
        Salon(customer: 3, room: -1);
        // Joining the three results lets one assertion require that none of them shows anything
        // for index 3.
        Assert.Equal("", Shown("Character", 3) + Shown("MirrorCharacter", 3) + Shown("Room", 3));
        Press("CuttingScene", "NextBtn");
        Until("DressUpScene");
        Assert.Equal("", Shown("Body", 3));
        Press("DressUpScene", "NextBtnFun");
        Until("DanceScene");
        // The dance scene still loads, but the body's Animator stays disabled for this customer.
        Assert.False(Find("CharacterBody").GetComponent<Animator>().enabled);
    }

    [Fact]
    public void ScissorsAndTrimmerFinishOnTheirLastMaskOnly()
    {
        Salon(customer: 2);
        Find("Scissor").GetComponent<BoxCollider>().enabled = true;
        // Hair masks 1 to 34 of customer index 2 must leave the trimmer locked and the scissors
        // still draggable.
        for (int i = 1; i <= 34; i++)
            Stroke(Find("Scissor"), Find("Ch03HairMask" + i));
        Assert.False(Unlocked("Trimmer"));
        Assert.NotNull(Find("Scissor").GetComponent<Drag>());
        // Only the 35th mask finishes the scissors: the trimmer unlocks and the scissors lose
        // their Drag.
        Stroke(Find("Scissor"), Find("Ch03HairMask35"));
        Assert.True(Unlocked("Trimmer"));
        Assert.Null(Find("Scissor").GetComponent<Drag>());

        // The trimmer keeps the same rule over 23 beard masks, and its finish unlocks the blower.
        for (int i = 1; i <= 22; i++)
            Stroke(Find("Trimmer"), Find("Ch03BeardMask" + i));
        Assert.False(Unlocked("Blower"));
        Stroke(Find("Trimmer"), Find("Ch03BeardMask23"));
        Assert.True(Unlocked("Blower"));
        Assert.Null(Find("Trimmer").GetComponent<Drag>());
    }

    [Fact]
    public void TheDyeFinishesOnlyOnceBothHairAndBeardAreFull()
    {
        Salon();
        Find("HairDyer").GetComponent<BoxCollider>().enabled = true;
        // Fifteen strokes fill the first hair sprite while the second stays at zero alpha, and the
        // dyer keeps its Drag because the beard is still empty.
        for (int i = 0; i < 15; i++)
            Stroke(Find("HairDyer"), Find("Hairs-orignal"));
        Assert.True(Alpha("Hairs-orignal") >= 1);
        Assert.True(Alpha("Hairs-orignal (1)") <= 0);
        Assert.NotNull(Find("HairDyer").GetComponent<Drag>());
        // The beard is stroked until the dyer loses its Drag, and at that point the beard must be
        // full.
        StrokeUntil(() => Find("HairDyer").GetComponent<Drag>() == null, "HairDyer", "Beard-orignal");
        Assert.True(Alpha("Beard-orignal") >= 1);
    }

    [Fact]
    public void AMaskTableShowsItsFullSpriteOnlyInContactAndFinishesOnlyAtFullAlpha()
    {
        Salon();
        Find("TableMudMask").GetComponent<BoxCollider>().enabled = true;
        Find("Mud Drops").GetComponent<BoxCollider>().enabled = true;
        var table = Find("TableMudMask");
        Engine.MouseDown(table, default);
        // While in contact, the table shows NewMudMask, and on exit it goes back to OldMudMask.
        Engine.Trigger("OnTriggerStay", table, Find("Mud Drops"));
        Assert.Equal("NewMudMask", Renderer("TableMudMask").sprite.name);
        Engine.Trigger("OnTriggerExit", table, Find("Mud Drops"));
        Assert.Equal("OldMudMask", Renderer("TableMudMask").sprite.name);
        // A stroke of 90 leaves MaskingBrush locked, and a further 20 finishes the table and
        // unlocks the next tools.
        Stroke(table, Find("Mud Drops"), 90);
        Assert.False(Unlocked("MaskingBrush"));
        Stroke(table, Find("Mud Drops"), 20);
        Assert.True(Unlocked("MaskingBrush"));
        Assert.True(Unlocked("Mud-mask"));
        Assert.True(Alpha("Mud Drops") >= 1);
    }

    [Fact]
    public void ARewardedItemUnlocksOnlyForAWatchedVideoAndStaysUnlockedAtTheNextStart()
    {
        DressUp();
        Press("DressUpScene", "MainSelectionBtnFun", 1);
        var item = Find("RewardedShirt5").GetComponent<ElneRex_Rewarded_tk2d>();
        // Skipped and failed ad results must neither set the PlayerPrefs flag nor remove the
        // reward component.
        foreach (var result in new[] { ShowResult.Skipped, ShowResult.Failed })
        {
            Advertisement.MakeReady("rewardedVideo", result);
            Engine.Frame();
            Engine.MouseDown(item.gameObject, default);
            Engine.Frame();
            Assert.Equal(0, PlayerPrefs.GetInt("RewardedShirt5"));
            Assert.NotNull(item.GetComponent<ElneRex_Rewarded_tk2d>());
        }

        // Clears earlier output so the next checks see only the AdMob messages.
        Printed();
        RewardBasedVideoAd.Instance.FailToLoad("No fill");
        Assert.Contains("AdMob: rewarded video requested", Printed());
        RewardBasedVideoAd.Instance.MakeLoaded();
        Engine.MouseDown(item.gameObject, default);
        Assert.Contains("AdMob: rewarded video shown", Printed());
        Assert.Equal(1, PlayerPrefs.GetInt("RewardedShirt5"));

        // A fresh dress-up reads the stored flag, so the item comes up without its reward
        // component, enabled and fully opaque.
        Press("BackBtn", "BackForDressUp");
        DressUp();
        Press("DressUpScene", "MainSelectionBtnFun", 1);
        var again = Find("RewardedShirt5");
        Assert.Null(again.GetComponent<ElneRex_Rewarded_tk2d>());
        Assert.True(again.GetComponent<tk2dButton>().enabled);
        Assert.Equal(1f, again.GetComponent<SpriteRenderer>().color.a);
    }

    [Fact]
    public void BackButtonsGoBackAndDropTheCarriedCustomer()
    {
        Load("MainScene");
        // Escape followed by No in the main scene must leave Exit at zero x scale after 1.5
        // seconds.
        Engine.Press(KeyCode.Escape);
        Engine.Frame();
        Engine.Release(KeyCode.Escape);
        Press("BackBtn", "No");
        Engine.Run(1.5f);
        Assert.Equal(0f, Find("Exit").transform.localScale.x);

        Load("RoomSelection");
        Press("BackBtn", "back");
        Until("CharacterSelection");
        Salon();
        Press("BackBtn", "BackForCuttingScene");
        Until("CharacterSelection");
        // Going back must leave no Next Scene object, and none of the dress-up's CharacterBody, in
        // character selection.
        Assert.Null(GameObject.Find("Next Scene"));
        DressUp();
        Press("BackBtn", "BackForDressUp");
        Until("CharacterSelection");
        Assert.Null(GameObject.Find("CharacterBody"));
        Assert.Null(GameObject.Find("Next Scene"));
    }
}
