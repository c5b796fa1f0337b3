/*
 * Checks the title level through the Play helper: each test loads "Screen1", feeds mouse or touch
 * input through the static Input and UI fields, advances frames, then asserts on the loaded level,
 * the picked button or the sound and fade state.
 */
using UnityEngine;
using Xunit;

public class TitleTests
{
    [Fact]
    public void PlayButtonClicksFadesAndLoadsTheCity()
    {
        Play.Load("Screen1");
        Assert.Equal(1, Play.Count("Music_intro"));
        var screen = Play.Find<Screen1>("Screen1");

        Play.Click(0, 0);
        Assert.Same(screen.Butt, screen.audio.clip);
        Assert.Equal(ScreenFader.FadeState.In, screen.screenFader.fadeState);
        // Sixty frames let the fade run out before the level name is checked.
        Play.Frames(60);
        Assert.Equal("Screen2", Application.loadedLevelName);

        // Loading the title twice more must still leave one Music_intro.
        Play.Load("Screen1");
        Play.Load("Screen1");
        Assert.Equal(1, Play.Count("Music_intro"));
    }

    [Fact]
    public void PressOverNothingOrAnotherColliderLoadsNothing()
    {
        Play.Load("Screen1");
        // Neither an empty press nor one over other_bt may load a level, even after 120 frames.
        Play.Click(50, 50);
        Game.Add("other_bt", 5, 0, 1);
        Play.Click(5, 0);
        Play.Frames(120);
        Assert.Equal("Screen1", Application.loadedLevelName);
    }

    [Fact]
    public void MousePickRecordsPressReleaseThenClears()
    {
        Play.Load("Screen1");
        var cam = Play.Find<Camera>("GUICam");
        Input.mousePosition = new Vector3(0.5f, 0.25f, 0);
        Input.mouseHeld = true;
        UI.ButtonPick(cam, 0);
        Assert.Equal(("play_bt", 0.5f, 0.25f, 0f, 0f, 0), (UI.button, UI.x, UI.y, UI.x1, UI.y1, UI.butt));

        // The release frame keeps the button and sets butt to 1; the next pick clears both.
        Input.mouseHeld = false;
        UI.ButtonPick(cam, 0);
        Assert.Equal(("play_bt", 1), (UI.button, UI.butt));
        UI.ButtonPick(cam, 0);
        Assert.Equal((null, 0), (UI.button, UI.butt));

        Input.mousePosition = new Vector3(0.25f, 0.5f, 0);
        // With 1 as the second argument, the pick updates x and y but records no button.
        UI.ButtonPick(cam, 1);
        Assert.Equal((0.25f, 0.5f, null, 0), (UI.x, UI.y, UI.button, UI.butt));
    }

    [Fact]
    public void TouchOverPlayButtonStartsTheGame()
    {
        Play.Load("Screen1");
        // A Began touch at the default position must pick play_bt once TouchPad is set.
        UI.TouchPad = true;
        Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
        Play.Frames(1);
        Assert.Equal("play_bt", UI.button);

        Input.touches[0].phase = TouchPhase.Ended;
        Play.Frames(60);
        Assert.Equal("Screen2", Application.loadedLevelName);
    }
}
