// The start: plays Unity's part for one round of the game on the stand-in engine, from the main
// menu back to the main menu, where the player quits by the exit pop-up, and prints what each
// press and stroke changed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using static Play;

Scenes.Register();
SceneManager.LoadScene(0);
Until("MainScene");
Engine.Run(1.5f);
Say($"doors open: {Find("OpenDoorLeft").GetComponent<SpriteRenderer>().enabled}, play button scale {Find("PlayBtn").transform.localScale}");

Press("MainScene", "PlayBtn");
Until("CharacterSelection");
Press("CharacterSelection", "CharSelectionBtnFun", 2);
Say($"customer 2 stored as {GameManager.Instance.Character_Selection}");
Until("RoomSelection");
Press("RoomSelection", "RightSelection");
Say($"next room: {Shown("Frame", 3)} shown");
Press("RoomSelection", "RoomBtnFun", 3);
Say($"room 3 stored as {GameManager.Instance.Room_Selection}");

Until("CuttingScene");
Say($"salon: {Shown("Character", 3)}, {Shown("MirrorCharacter", 3)}, {Shown("Room", 3)}, {Shown("Cape", 4)}");
Press("CuttingScene", "HairBtnFun");
Say($"hair picker: {Shown("ShapeGrid", 4)} open");
Press("CuttingScene", "HairShapeFun", 2);
Say($"shape 2: {Shown("HairColorGrid", 5)} open, hair shape {Find("Hairs-orignal (1)").GetComponent<SpriteRenderer>().sprite}");
Press("CuttingScene", "HairColorBtnFun", 3);
Say($"colour 3: hair {Find("Hairs-orignal").GetComponent<SpriteRenderer>().sprite}, mirror {Find("mirrorCh hairs").GetComponent<SpriteRenderer>().sprite}");
Press("CuttingScene", "OkButtonFun");
Say($"OK: pickers closed {GameObject.Find("SelectionBG") == null}, water bottle unlocked {Unlocked("Water-Botle")}");

string ch = "Ch0" + (GameManager.Instance.Character_Selection + 1);
Step("water bottle", StrokeUntil(() => Unlocked("Comb"), "Water-Botle", "Hairs-orignal"), $"water alpha {Alpha("watar-1"):0.0}, comb unlocked");
Step("comb", StrokeUntil(() => Unlocked("Scissor"), "Comb", "Hairs-orignal"), $"rough hair alpha {Alpha("rough-Hair"):0.0}, scissors unlocked");
int cuts = 0;
while (!Unlocked("Trimmer"))
    Stroke(Find("Scissor"), Find(ch + "HairMask" + ++cuts));
Step("scissors", cuts, $"{cuts} hair masks on, trimmer unlocked");
int trims = 0;
while (!Unlocked("Blower"))
    Stroke(Find("Trimmer"), Find(ch + "BeardMask" + ++trims));
Step("trimmer", trims, $"{trims} beard masks on, blower unlocked");
Stroke(Find("Blower"), Find("Hairs-orignal"));
Engine.Run(7.5f);
Step("blower", 1, $"dye unlocked {Unlocked("HairDyer")}");
int dyes = 0;
while (Find("HairDyer").GetComponent<Drag>() != null)
{
    Stroke(Find("HairDyer"), Find("Hairs-orignal"));
    Stroke(Find("HairDyer"), Find("Beard-orignal"));
    dyes += 2;
}
Engine.Run(4.5f);
Step("dye", dyes, $"hair dye alpha {Alpha("Hairs-orignal"):0.0}, beard dye alpha {Alpha("Beard-orignal"):0.0}, spa table at {Find("TableSpaItems").transform.localPosition}");

Step("pimple remover", StrokeUntil(() => Unlocked("TableMudMask"), "Pimple_Remover", "Pimples"), "mud table unlocked");
foreach (var (mask, drops, next) in new[] { ("Mud", "Mud Drops", "TableMintMask"), ("Mint", "Mint Drops", "TableBlackMask"), ("Black", "Black Drops", "") })
{
    Step(mask + " table", StrokeUntil(() => Find("Table" + mask + "Mask").GetComponent<Drag>() == null, "Table" + mask + "Mask", drops, 30),
        $"drops alpha {Alpha(drops):0.0}, brush {Find("MaskingBrush").GetComponent<SpriteRenderer>().sprite}");
    Step("masking brush", StrokeUntil(() => Find("Cicumber-Popup").GetComponent<tk2dButton>().enabled, "MaskingBrush", drops, 30),
        $"{mask}-mask alpha {Alpha(mask + "-mask"):0.0}, cucumbers unlocked");
    Press("CuttingScene", "CicumberBtnFun", null, "Cicumber-Popup");
    Engine.Run(4);
    Step("cucumbers", 1, $"brush and shower draggable {Find("Shower").GetComponent<Drag>() != null}");
    Step("shower", StrokeUntil(() => Find("Shower").GetComponent<Drag>() == null, "Shower", mask + "-mask"),
        $"{mask}-mask alpha {Alpha(mask + "-mask"):0.0}, " + (next == "" ? "steamer unlocked" : next + " unlocked " + Unlocked(next)));
}
Press("CuttingScene", "SteamerBtnFun", null, "Btn-Off");
Engine.Run(8.5f);
Step("steamer", 1, $"face wash unlocked {Unlocked("TableFaceWash")}");
Step("face wash", StrokeUntil(() => Unlocked("CreamBrush"), "TableFaceWash", "Facewash Mask", 30), $"face wash alpha {Alpha("Facewash Mask"):0.0}, cream unlocked");
Step("shower", StrokeUntil(() => Find("Indicator08").GetComponent<SpriteRenderer>().enabled, "Shower", "Facewash Mask"), $"face wash alpha {Alpha("Facewash Mask"):0.0}");
Step("cream", StrokeUntil(() => Find("CreamBrush").GetComponent<Drag>() == null, "CreamBrush", "FaceWhitning", 30), $"cream alpha {Alpha("FaceWhitning"):0.0}");
Engine.Run(1.5f);
Say($"next button at {Find("next").transform.localPosition}");
Press("CuttingScene", "NextBtn");

Until("DressUpScene");
Say($"dress-up: customer at {Find("Next Scene").transform.position} on {Find("Next Scene").transform.parent.name}, {Shown("Body", 3)} shown");
Press("DressUpScene", "MainSelectionBtnFun", 1);
Press("DressUpScene", "ShirtBtnFun", 2);
Say($"shirt 2: {Find("ShirtChest").GetComponent<SpriteRenderer>().sprite}, {Find("LeftSleeve").GetComponent<SpriteRenderer>().sprite}, {Find("RightSleeve").GetComponent<SpriteRenderer>().sprite}");
var locked = Find("RewardedShirt5");
Engine.MouseDown(locked, locked.transform.position);
Say($"locked shirt 5 tapped: icon {Find("VideoIcon").GetComponent<SpriteRenderer>().sprite}, pop-up plays {Find("RewardedPopUp").GetComponent<Animator>().state}");
Say($"its button sends {(Press("DressUpScene", "ShirtBtnFun", 5, "RewardedShirt5") ? "ShirtBtnFun" : "nothing")}, shirt still {Find("ShirtChest").GetComponent<SpriteRenderer>().sprite}");
Press("DressUpScene", "TickBtnFun", 5);
Engine.Run(1.5f);
Say($"tick 5: grids closed ({Shown("SelectionGrid", 5) == ""}), next button at {Find("next").transform.localPosition}");
Press("DressUpScene", "NextBtnFun");

Until("DanceScene");
Say($"dance: {Find("CharacterBody").GetComponent<Animator>().state} playing");
Engine.Run(17);
Say($"Home button at {Find("Home").transform.localPosition}");
Press("DanceScene", "homeBtnFun");
Until("MainScene");
Say($"back at the main menu, customer gone: {GameObject.Find("CharacterBody") == null && GameObject.Find("Next Scene") == null}");
Press("ExitPopUpHandler", "ShowRatePopUp");
Engine.Run(1);
var rate = Find("RatePopUp");
Say($"rate pop-up scale {rate.transform.localScale}");
Press("ExitPopUpHandler", "Later");
Say($"Later: rate pop-up shrinking, scale {rate.transform.localScale}; {Engine.scene} goes to scene {LoadingScene.SceneNumber}");
Until("MainScene");
Say($"scene {ExitPopUpHandler.LevelNmbr} loaded: {Engine.scene}");
Press("ExitPopUpHandler", "ShowPopUp");
Engine.Run(1);
Say($"exit pop-up scale {Find("ExitPopUp").transform.localScale}, Yes:");
Press("ExitPopUpHandler", "OnClickYesBtn");

static void Say(string what) => Console.WriteLine("  " + what);

static void Step(string tool, int strokes, string what) => Say($"{tool} ({strokes} strokes): {what}");
