// The scenes of the game's build, made as Unity would load them: the objects that their scripts
// look up, each with the components asked of it, and the scripts with their fields filled. There
// are no scene files and no art: a sprite is a blank placeholder. What a scene takes over from the
// one before ("Next Scene", "CharacterBody") is not made again.
using System;
using System.Linq;
using UnityEngine;

public static class Scenes
{
    /// <summary>The build's scene list, in the order of the build indexes.</summary>
    public static void Register()
    {
        Add("MainScene", MainScene);
        Add("CharacterSelection", CharacterSelection);
        Add("RoomSelection", RoomSelection);
        Add("CuttingScene", CuttingScene);
        Add("DressUpScene", DressUpScene);
        Add("DanceScene", DanceScene);
        Add("LoadingScene", () => Make("LoadingScene").AddComponent<LoadingScene>());
    }

    static void Add(string name, Action build) => Engine.AddScene(name, () =>
    {
        Console.WriteLine("== scene " + name);
        build();
    });

    /// <summary>
    /// A named object with the plain components: renderer, collider, mask (off), particles, audio,
    /// animator (off) and button.
    /// </summary>
    public static GameObject Make(string name, GameObject parent = null, string tag = "Untagged")
    {
        var obj = new GameObject(name) { tag = tag };
        obj.transform.parent = parent?.transform;
        obj.AddComponent<SpriteRenderer>();
        obj.AddComponent<BoxCollider>();
        obj.AddComponent<SpriteMask>().enabled = false;
        obj.AddComponent<ParticleSystem>();
        obj.AddComponent<AudioSource>();
        obj.AddComponent<Animator>().enabled = false;
        obj.AddComponent<tk2dButton>();
        return obj;
    }

    static GameObject[] Make(GameObject parent, params string[] names) => names.Select(n => Make(n, parent)).ToArray();

    /// <summary>Objects named prefix1 to prefixN, hidden unless asked.</summary>
    static GameObject[] Row(string prefix, int count, GameObject parent = null, string tag = "Untagged", bool active = false)
    {
        var row = Enumerable.Range(1, count).Select(i => Make(prefix + i, parent, tag)).ToArray();
        foreach (var obj in row)
            obj.SetActive(active);
        return row;
    }

    static Sprite[] Sprites(string prefix, int count) =>
        Enumerable.Range(1, count).Select(i => new Sprite { name = prefix + i }).ToArray();

    static Sprite Blank(string name) => new Sprite { name = name };

    static void Lock(params GameObject[] objs)
    {
        foreach (var obj in objs)
            obj.GetComponent<BoxCollider>().enabled = false;
    }

    static void Hide(params GameObject[] objs)
    {
        foreach (var obj in objs)
            obj.GetComponent<SpriteRenderer>().enabled = false;
    }

    static GameObject[] Clear(params GameObject[] objs)
    {
        foreach (var obj in objs)
            obj.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0);
        return objs;
    }

    /// <summary>A salon tool: its script, Drag, and a collider that its step unlocks.</summary>
    static T Tool<T>(string name, GameObject table) where T : Component
    {
        var tool = Make(name, table);
        tool.AddComponent<Drag>();
        Lock(tool);
        return tool.AddComponent<T>();
    }

    /// <summary>The 2D camera, and the back button with its exit panel, which it returns.</summary>
    static GameObject Screen()
    {
        Make("tk2dCamera").AddComponent<tk2dCamera>();
        var exit = Make("Exit");
        exit.transform.localScale = new Vector3(0, 0, 0);
        Make("BackBtn").AddComponent<back_btn>().exit = exit;
        return exit;
    }

    static void MainScene()
    {
        Screen();
        Hide(Make(null, "OpenDoorRight", "OpenDoorLeft"));
        Make("ClosedDoor");
        Make("PlayBtn").transform.localScale = new Vector3(0, 0, 0);
        Make("MainScene").AddComponent<MainScene>();
        var popUps = Make(null, "ExitPopUp", "RatePopUp", "VideoNotPopUp", "EnterNetNotPopUp");
        foreach (var popUp in popUps)
            popUp.transform.localScale = new Vector3(0, 0, 0);
        var handler = Make("ExitPopUpHandler").AddComponent<ExitPopUpHandler>();
        (handler._PopUp, handler._RatePopUp, handler.video_NotPoup, handler.EnterNet_NotPoup) = (popUps[0], popUps[1], popUps[2], popUps[3]);
    }

    static void CharacterSelection()
    {
        var exit = Screen();
        Make("CharacterSelection").AddComponent<CharacterSelection>().exit = exit;
    }

    static void RoomSelection()
    {
        var exit = Screen();
        Make(null, "Hit_03", "Hit_03 (1)");
        var room = Make("RoomSelection").AddComponent<RoomSelection>();
        room.Frame_Images = Row("Frame", 3);
        room.Frame_Images[0].SetActive(true);
        room.NextBtn = Make("NextBtn");
        room.PrviousBtn = Make("PrviousBtn");
        room.exit = exit;
    }

    static void CuttingScene()
    {
        Screen();
        Make(null, "Hit_03", "HairParticle", "TrimmerParticle", "WaterBottleParticle", "SteamerParticle",
            "StemmerParticle", "Spiralparticle", "shower_particl1", "shower water", "hair remove - peeling", "cutting",
            "Wind", "hair brush", "pimple removing", "mirrorCh hairs", "mirrorCh beard", "mirrorCh beard_resize",
            "mirrorCh mustache", "mirrorCh eyebrow", "next");
        Hide(Row("Indicator0", 8, active: true));

        // The customer's head, kept through the loads by its BgSoundScript into the dress-up.
        var customer = Make("Next Scene");
        customer.AddComponent<BgSoundScript>();
        customer.GetComponent<Animator>().enabled = true;
        var characters = Row("Character", 3, customer);
        Make(customer, "Hairs-orignal (1)", "Beard-orignal (1)", "CHMustache", "eyebrows", "rough-Hair");
        Hide(Make("Eyes-Close", customer));
        Make("Pimples", customer, "Pimples");
        Clear(Make("Hairs-orignal", customer, "HairColor"), Make("Beard-orignal", customer, "BeardColor"),
            Make("watar-1", customer), Make("FaceWhitning", customer, "FaceWhitning"));
        Lock(Clear(Make("Mud-mask", customer, "MudMask"), Make("Mint-mask", customer, "MintMask"),
            Make("Black-mask", customer, "BlackMask"), Make("Facewash Mask", customer, "FaceWash")));

        var scene = Make("CuttingScene").AddComponent<CuttingScene>();
        scene.SelectionBG = Make("SelectionBG");
        scene.SelectionBG.SetActive(false);
        scene._Room = Row("Room", 3);
        scene._Character = characters;
        scene._CapeDresses = Row("Cape", 4);
        scene._MirrorCharacter = Row("MirrorCharacter", 3);
        scene._MainButtons = Make(null, "HairBtn", "BeardBtn", "MustacheBtn", "EyeBrowBtn", "OkBtn");
        scene._ShapeGrids = Row("ShapeGrid", 4);
        scene._HairColorGrids = Row("HairColorGrid", 5);
        scene._BeardColorGrids = Row("BeardColorGrid", 5);
        scene._MustacheColorGrids = Row("MustacheColorGrid", 5);
        scene._EyeBrowColorGrids = Row("EyeBrowColorGrid", 5);
        scene._Mustache = Row("Mustache", 25, customer);
        scene._EyeBrow = Row("EyeBrow", 25, customer);
        scene._Hairs = Sprites("Hair", 25);
        scene._HairShape = Sprites("HairShape", 5);
        scene._Beard = Sprites("Beard", 25);
        scene._BeardShape = Sprites("BeardShape", 5);
        scene._MustacheTest = Sprites("MustacheTest", 25);
        scene._EyeBrowTest = Sprites("EyeBrowTest", 25);

        var cutting = Make("TableCuttingItems");
        var bottle = Tool<ShowerCollider>("Water-Botle", cutting);
        var scissor = Tool<SessiorCollider>("Scissor", cutting);
        var trimmer = Tool<TrimmerCollider>("Trimmer", cutting);
        // The scissors and trimmer cut the patch they touch, so their mask arrays are left empty.
        for (int i = 0; i < characters.Length; i++)
        {
            Row($"Ch0{i + 1}HairMask", 35, characters[i], $"Ch0{i + 1}HairMask", true);
            Row($"Ch0{i + 1}BeardMask", 23, characters[i], $"Ch0{i + 1}BeardMask", true);
        }
        scene._TableItems = new[] { bottle.gameObject, Tool<CombCollider>("Comb", cutting).gameObject, scissor.gameObject,
            trimmer.gameObject, Tool<BlowerCollider>("Blower", cutting).gameObject, Tool<ColorCollider>("HairDyer", cutting).gameObject };

        // The spa table waits off screen until the dye is done.
        var spa = Make("TableSpaItems");
        spa.transform.localPosition = new Vector3(9, 0, 0);
        Tool<PimpleRemoverCollider>("Pimple_Remover", spa).GetComponent<BoxCollider>().enabled = true;
        var mud = Tool<MudMaskCollider>("TableMudMask", spa);
        (mud.NewMudMask, mud.OldMudMask, mud.MudBrush) = (Blank("NewMudMask"), Blank("OldMudMask"), Blank("MudBrush"));
        var mint = Tool<MintMaskCollider>("TableMintMask", spa);
        (mint.NewMintMask, mint.OldMintMask, mint.MintBrush) = (Blank("NewMintMask"), Blank("OldMintMask"), Blank("MintBrush"));
        var black = Tool<BlackMaskCollider>("TableBlackMask", spa);
        (black.NewBlackMask, black.OldBlackMask, black.BlackBrush) = (Blank("NewBlackMask"), Blank("OldBlackMask"), Blank("BlackBrush"));
        var faceWash = Tool<FaceWashCollider>("TableFaceWash", spa);
        (faceWash.NewFacewash, faceWash.OldFacewash) = (Blank("NewFacewash"), Blank("OldFacewash"));
        Tool<BrushCollider>("MaskingBrush", spa);
        Tool<CreamCollider>("CreamBrush", spa);
        Make("Shower", spa).AddComponent<SpaShowerCollider>();
        Lock(Clear(Make("Mud Drops", spa, "MudDrops"), Make("Mint Drops", spa, "MintDrops"), Make("Black Drops", spa, "BlackDrops")));
        foreach (var button in Make(spa, "Cicumber-Popup", "Btn-Off"))
            button.GetComponent<tk2dButton>().enabled = false;
        Make(spa, "Cicumber_Right", "Cicumber_left");
    }

    static void DressUpScene()
    {
        Screen();
        Make(null, "Hit_03", "next");
        Hide(Make("At-Selection"));
        // The body that the customer's head is put on; it dances in the next scene.
        var body = Make("CharacterBody");
        body.AddComponent<BgSoundScript>();
        var bodies = Row("Body", 3, body);
        foreach (var part in bodies)
            Make(part, "Upper", "Lower", "Leg-Left", "Leg-Right", "LeftShow", "Face", "Arm-Right", "Arm-Left",
                "ShirtChest", "LeftSleeve", "RightSleeve", "TopPent", "LeftLowerPent", "RightLowerPent");

        var scene = Make("DressUpScene").AddComponent<DressUpScene>();
        scene._Character = bodies;
        scene._MainButtons = Make(null, "ShirtsBtn", "JeansBtn", "ShoesBtn", "GlassesBtn", "TatoosBtn");
        scene._SelectionGrids = Row("SelectionGrid", 5);
        scene._Glasses = Row("Glasses", 5);
        scene._Shoes = Row("Shoe", 5);
        scene._LeftShoes = Row("LeftShoe", 5);
        scene._Tatoos = Row("Tatoo", 5);
        scene._Shirts = Sprites("Shirt", 5);
        scene._RightSleeve = Sprites("RightSleeve", 5);
        scene._LeftSleeve = Sprites("LeftSleeve", 5);
        scene._JeansTops = Sprites("JeansTop", 5);
        scene._JeansLeftlower = Sprites("JeansLeftLower", 5);
        scene._JeansRightlower = Sprites("JeansRightLower", 5);

        // The fifth shirt's button is locked behind a rewarded video: greyed, its button off, with a
        // video icon on it. PlayerPrefs keeps its unlock under its name, which no other object has.
        var locked = Make("RewardedShirt5", scene._SelectionGrids[0]);
        locked.GetComponent<tk2dButton>().enabled = false;
        locked.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        var rewarded = locked.AddComponent<ElneRex_Rewarded_tk2d>();
        (rewarded.lockIcon, rewarded.videoIcon, rewarded.RewardedPopUp) = (Blank("Lock"), Make("VideoIcon", locked), Make("RewardedPopUp"));
        rewarded.videoIcon.GetComponent<SpriteRenderer>().sprite = Blank("Video");
    }

    static void DanceScene()
    {
        Make("tk2dCamera").AddComponent<tk2dCamera>();
        Make("Home").transform.localPosition = new Vector3(3.24f, 8f, 0);
        Make("DanceScene").AddComponent<DanceScene>();
    }
}
