/*
 * Checks the pedestrians of the city level: where Res_Man spawns them and when it does not, how
 * one walks to a waypoint and stops, when one is removed and its slot freed, and that only the
 * player's car runs one over.
 */
using UnityEngine;
using Xunit;

public class PedestrianTests
{
    /// <summary>A pedestrian from the prefabs, named and handed the city's spawner and slot 0 as Res_Man does.</summary>
    static Ai_Man Pedestrian(string prefab, float x, float z)
    {
        var res = Play.Find<Res_Man>("res_man");
        // Slot 0 is marked taken, so the tests can watch it drop back to 0.
        res.man = new[] { 1 };
        var ai = ((GameObject)Object.Instantiate(Resources.Load(prefab, typeof(GameObject)))).GetComponent<Ai_Man>();
        ai.transform.position = new Vector3(x, 0, z);
        // Copies are named with (Clone); the name ai_man lets Find and Count match them as they
        // match the ones Res_Man spawns.
        ai.name = "ai_man";
        ai.res_Man = res;
        return ai;
    }

    [Fact]
    public void SpawnerPlacesAPedestrianAtAFarPointInItsTrigger()
    {
        Play.Load("Screen2");
        var res = Play.Find<Res_Man>("res_man");
        for (int i = 0; i < 12 && GameObject.Find("ai_man") == null; i++)
            Play.Frames(1);

        var ai = Play.Find<Ai_Man>("ai_man");
        // The pedestrian appears at the first waypoint, (0, 15), the only one whose radius-5
        // sphere reaches res_man's radius-20 trigger at the origin.
        Assert.InRange(ai.transform.position.x, -1, 1);
        Assert.InRange(ai.transform.position.z, 14, 16);
        Assert.Equal((res, 0, 1, 1), (ai.res_Man, ai.i, res.man[0], Play.Count("ai_man")));
    }

    [Fact]
    public void SpawnerSkipsNearPointsAndFullSlots()
    {
        Play.Load("Screen2");
        var point = GameObject.Find("point_man");
        // At z 5 that waypoint is too near to be used. Back at z 15, both slots are full, so
        // nothing spawns either time.
        point.transform.position = new Vector3(0, 0, 5);
        Play.Frames(30);
        Assert.Equal(0, Play.Count("ai_man"));

        point.transform.position = new Vector3(0, 0, 15);
        Play.Find<Res_Man>("res_man").man = new[] { 1, 1 };
        Play.Frames(30);
        Assert.Equal(0, Play.Count("ai_man"));
    }

    [Fact]
    public void PedestrianWalksToAPointAndStops()
    {
        Play.Load("Screen2");
        var ai = Pedestrian("Man/Ai1", -4, 11);
        Play.Frames(1);
        // From (-4, 11), the first frame moves it only along z, by 0.02 to 0.05.
        Assert.Equal(-4, ai.transform.position.x);
        Assert.InRange(ai.transform.position.z, 11.02f, 11.05f);

        var animator = ai.GetComponent<Animator>();
        for (int i = 0; i < 600 && animator.GetInteger("switch") != 0; i++)
            Play.Frames(1);
        Assert.Equal(0, animator.GetInteger("switch"));
        Assert.Equal(0.01f, ai.speedMove);
        // It stops 1.9 to 2 units short of the waypoint, with its speed back at 0.01.
        Assert.InRange((GameObject.Find("point_man").transform.position - ai.transform.position).magnitude, 1.9f, 2);
    }

    [Fact]
    public void PedestrianFarFromItsSpawnerIsRemovedAndFreesItsSlot()
    {
        Play.Load("Screen2");
        // At z 41 it lies outside res_man's radius-20 trigger at the origin.
        var ai = Pedestrian("Man/Ai1", 0, 41);
        Play.Frames(2);
        Assert.Equal(0, ai.res_Man.man[0]);
        Assert.DoesNotContain(ai.gameObject, Host.objects);
    }

    [Fact]
    public void CarRunsOverAPedestrianOtherTriggersDoNot()
    {
        Play.Load("Screen2");
        var ai = Pedestrian("Man/Ai7", -20, 20);
        // A road trigger on the same spot leaves the pedestrian alive.
        Game.Add("road", -20, 20, 1);
        Play.Frames(2);
        Assert.Contains(ai.gameObject, Host.objects);

        // Two units from the car, it is within the car's reach and dies, and the car keeps full
        // health.
        ai.transform.position = new Vector3(0, 0, 2);
        Play.Frames(1);
        Assert.Equal(0, ai.res_Man.man[0]);
        Assert.DoesNotContain(ai.gameObject, Host.objects);
        Assert.Equal(0.8f, GameObject.Find("Blood_woman(Clone)").transform.position.y);
        Assert.Equal(100, Play.Find<Damage_car>("Car_player1").health);
    }
}
