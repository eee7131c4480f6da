// The player's part, as Unity's input sends it: a press sends the button's message to its script,
// and a stroke drags a tool onto its target, with frames of the engine in between.
using System;
using System.Linq;
using UnityEngine;

public static class Play
{
    public static GameObject Find(string name) =>
        GameObject.Find(name) ?? throw new InvalidOperationException(name + " is not in the scene");

    /// <summary>The names of the objects prefix1 to prefixN that are shown.</summary>
    public static string Shown(string prefix, int count) => string.Join(", ",
        Enumerable.Range(1, count).Select(i => prefix + i).Where(n => GameObject.Find(n) != null));

    public static bool Unlocked(string name) => Find(name).GetComponent<BoxCollider>().enabled;

    public static float Alpha(string name) => Find(name).GetComponent<SpriteRenderer>().color.a;

    /// <summary>Runs frames until that scene has loaded and its scripts have started.</summary>
    public static void Until(string scene)
    {
        for (int frame = 0; Engine.scene != scene; frame++)
        {
            if (frame > 500)
                throw new InvalidOperationException(scene + " did not load");
            Engine.Frame();
        }
        Engine.Frame();
    }

    /// <summary>
    /// Presses a button that sends message (with value) to the script on target; a tk2d button
    /// that is switched off sends nothing.
    /// </summary>
    public static bool Press(string target, string message, object value = null, string button = null)
    {
        if (button != null && !Find(button).GetComponent<tk2dButton>().enabled)
            return false;
        Find(target).SendMessage(message, value);
        Engine.Frame();
        return true;
    }

    /// <summary>
    /// Grabs tool, drags it onto target, holds it there for that many physics steps and lets go.
    /// A tool that has no Drag does not move, and so touches nothing.
    /// </summary>
    public static void Stroke(GameObject tool, GameObject target, int stays = 0)
    {
        Engine.MouseDown(tool, tool.transform.position);
        if (tool.GetComponent<Drag>() != null)
        {
            Engine.MouseDrag(tool, target.transform.position);
            Engine.Trigger("OnTriggerEnter", tool, target);
            for (int i = 0; i < stays; i++)
            {
                Engine.Frame();
                Engine.Trigger("OnTriggerStay", tool, target);
            }
            Engine.Trigger("OnTriggerExit", tool, target);
        }
        Engine.MouseUp(tool);
        Engine.Frame();
    }

    /// <summary>Strokes until done holds, at most 60 times; returns how many strokes it took.</summary>
    public static int StrokeUntil(Func<bool> done, string tool, string target, int stays = 0)
    {
        int strokes = 0;
        for (; !done(); strokes++)
        {
            if (strokes == 60)
                throw new InvalidOperationException(tool + " on " + target + " does not finish");
            Stroke(Find(tool), Find(target), stays);
        }
        return strokes;
    }
}
