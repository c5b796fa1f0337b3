/*
 * Runs the city level frame by frame and checks the driven car's damage and life bar. It also
 * checks the ways a run ends (the player on foot being hit, water, health below zero) and the end
 * menu's replay and quit buttons, which act only after the fade.
 */
using UnityEngine;
using Xunit;

public class CarTests
{
    /// <summary>
    /// Looked up on each use, so after the level reloads it gives the new Control rather than the
    /// one kept in first.
    /// </summary>
    static Control control => Play.Find<Control>("Control");
    static Damage_car car => Play.Find<Damage_car>("Car_player1");

    /// <summary>
    /// A run has ended when the game is paused, time is stopped, the end menu is open and the given
    /// number of explosion copies exist.
    /// </summary>
    static void AssertRunEnded(int explosions)
    {
        Assert.Equal((true, 0f, true, explosions), (control.Pause, Time.timeScale, control.end_menu.activeSelf, Play.Count("Explosion(Clone)")));
    }

    [Fact]
    public void PlayerOnFootHitByTheCarEndsTheRun()
    {
        Play.Load("Screen2");
        var player = GameObject.Find("player");
        var trigger = GameObject.Find("player_trigger");
        // At (0, 0, 2) the radius-1 trigger is 2 from the car's radius-1.5 sphere, under the 2.5
        // at which they overlap.
        trigger.transform.position = new Vector3(0, 0, 2);
        Play.Frames(1);
        AssertRunEnded(0);
        Assert.False(player.renderer.enabled);
        Assert.Equal(0.8f, GameObject.Find("Blood_man(Clone)").transform.position.y);
        Assert.DoesNotContain(trigger, Host.objects);
    }

    [Fact]
    public void DrivenCarLosesHealthDrivesTheLifeBarAndExplodesOnce()
    {
        Play.Load("Screen2");
        Assert.Equal(control.cameras.name_car, control.name_car);
        var hit = Game.Add("stone", 0, 2, 1);
        Play.Frames(2);
        Assert.Equal(99, car.health);
        Assert.Same(car.hit, car.damage_audio.clip);
        // 2.2176 is the untouched bar's 2.24 times 99/100.
        Assert.Equal(2.2176f, control.life_bar.transform.localScale.x, 4);

        hit.transform.position = new Vector3(50, 0, 50);
        // With the stone gone, a road and a point_car touching the car must cost no health.
        Game.Add("road", 0, 2, 1);
        Game.Add("point_car", 0, -2, 1);
        Play.Frames(2);
        Assert.Equal(99, car.health);

        car.health = -1;
        Play.Frames(3);
        AssertRunEnded(1);
    }

    [Fact]
    public void WaterEndsTheRunAtOnce()
    {
        Play.Load("Screen2");
        car.transform.position = new Vector3(0, 0, 200);
        Play.Frames(1);
        AssertRunEnded(1);
    }

    [Fact]
    public void OtherCarLeavesTheLifeBarAlone()
    {
        Play.Load("Screen2");
        var other = Game.Add("car", 100, 100).AddComponent<Damage_car>();
        other.control = control;
        other.cameras = other.gameObject.AddComponent<Cameras>();
        Play.Frames(1);
        other.health = -1;
        Play.Frames(1);
        Assert.Equal(2.24f, control.life_bar.transform.localScale.x, 4);
        Assert.False(control.end_menu.activeSelf);
    }

    [Fact]
    public void EndMenuReplaysOrQuitsAfterTheFade()
    {
        Play.Load("Screen2");
        var first = control;
        car.health = -1;
        Play.Frames(1);
        // Click(-2, 0) shifts the ray from GUICam at x 1000 to x 998, onto replay_bt. Click(2, 0)
        // below picks quit_bt at x 1002.
        Play.Click(-2, 0);
        Assert.Equal((true, false, false, 1f), (first.Replay, first.end_menu.activeSelf, first.Pause, Time.timeScale));
        Play.Frames(60);
        Assert.NotSame(first, control);

        car.health = -1;
        Play.Frames(1);
        Play.Click(2, 0);
        Assert.True(control.Quit);
        Play.Frames(30);
        // Half-way through the wait the car has still exploded only once.
        Assert.Equal(1, Play.Count("Explosion(Clone)"));
        Play.Frames(30);
        Assert.Equal("Screen1", Application.loadedLevelName);
    }
}
