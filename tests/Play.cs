using System.Linq;
using UnityEngine;
using Xunit;

// The stand-in engine's state is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Runs the example's levels as the host does.</summary>
static class Play
{
    public static void Load(string level)
    {
        Game.Setup();
        Time.timeScale = 1;
        Input.mouseHeld = false;
        UI.button = null;
        UI.Click = UI.butt = 0;
        Input.touches = new Touch[0];
        Application.LoadLevel(level);
        Frames(1);
    }

    public static void Frames(int n)
    {
        for (int i = 0; i < n; i++)
            Host.Frame();
    }

    /// <summary>A mouse press for one frame at a screen point, then the release.</summary>
    public static void Click(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Input.mouseHeld = true;
        Frames(1);
        Input.mouseHeld = false;
        Frames(1);
    }

    public static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

    public static int Count(string name) => Host.objects.Count(g => g.name == name);
}
