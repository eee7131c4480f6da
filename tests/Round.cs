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

    /// <summary>The dress-up, reached from the salon with that customer by its next button.</summary>
    protected static void DressUp(int customer = 0)
    {
        Salon(customer);
        Play.Press("CuttingScene", "NextBtn");
        Play.Until("DressUpScene");
    }

    protected static SpriteRenderer Renderer(string name) => Play.Find(name).GetComponent<SpriteRenderer>();

    protected static Vector3 Local(string name) => Play.Find(name).transform.localPosition;
}
