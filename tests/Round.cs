using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the game afresh on the scenes of the start, and reads what the game printed.
/// </summary>
public abstract class Round : IDisposable
{
    static bool registered;
    readonly TextWriter console = Console.Out;
    readonly StringWriter output = new StringWriter();

    protected Round()
    {
        if (!registered)
            Scenes.Register();
        registered = true;
        Engine.Reset();
        Console.SetOut(output);
    }

    public void Dispose() => Console.SetOut(console);

    /// <summary>What the game printed since the last call.</summary>
    protected string Printed()
    {
        string text = output.ToString();
        output.GetStringBuilder().Clear();
        return text;
    }

    protected static void Load(string scene)
    {
        SceneManager.LoadScene(scene);
        Play.Until(scene);
    }

    /// <summary>The salon with customer and room, 0-based, as the selection screens store them.</summary>
    protected static void Salon(int customer = 0, int room = 0)
    {
        GameManager.Instance.Character_Selection = customer;
        GameManager.Instance.Room_Selection = room;
        Load("CuttingScene");
    }

    protected static SpriteRenderer Renderer(string name) => Play.Find(name).GetComponent<SpriteRenderer>();

    protected static Vector3 Local(string name) => Play.Find(name).transform.localPosition;
}

/// <summary>A locked item of a grid, as a scene holds it: greyed, its button off, a video icon on it.</summary>
public static class RewardedItems
{
    public static ElneRex_Rewarded_tk2d Make(string name)
    {
        var item = Scenes.Make(name);
        item.GetComponent<tk2dButton>().enabled = false;
        item.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, 0.5f);
        var rewarded = item.AddComponent<ElneRex_Rewarded_tk2d>();
        rewarded.lockIcon = new Sprite { name = "Lock" };
        rewarded.videoIcon = Scenes.Make("VideoIcon", item);
        rewarded.videoIcon.GetComponent<SpriteRenderer>().sprite = new Sprite { name = "Video" };
        rewarded.RewardedPopUp = Scenes.Make("RewardedPopUp");
        return rewarded;
    }
}

/// <summary>The exit, rate, no-video and no-internet pop-ups with their handler, started.</summary>
public static class ExitPopUps
{
    public static ExitPopUpHandler Make()
    {
        var handler = Scenes.Make("PopUpHandler").AddComponent<ExitPopUpHandler>();
        handler._PopUp = Scenes.Make("ExitPopUp");
        handler._RatePopUp = Scenes.Make("RatePopUp");
        handler.video_NotPoup = Scenes.Make("VideoNotPopUp");
        handler.EnterNet_NotPoup = Scenes.Make("EnterNetNotPopUp");
        foreach (var popUp in new[] { handler._PopUp, handler._RatePopUp, handler.video_NotPoup, handler.EnterNet_NotPoup })
            popUp.transform.localScale = new Vector3(0, 0, 0);
        Engine.Frame();
        return handler;
    }
}
