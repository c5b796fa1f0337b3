/*
 * Loads the city level and checks, over frames, what the car's scripts do: which districts and
 * parked cars are shown by distance, how the siren switches, how the direction arrows ease, the
 * car spawn point's timer, and when effect copies go.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CityTests
{
    [Fact]
    public void DistrictsAndCarsShowOnlyWithin100Units()
    {
        Play.Load("Screen2");
        var car = GameObject.Find("Car_player1");
        var districts = car.GetComponent<City_district>().district;
        var cars = car.GetComponent<Hide_car>().car;
        // With the car at z 0, only the district at 0 and the car at 50 are within 100. At z 200
        // the district at 150 and the car at 250 are 50 away and shown, while the district at 300,
        // exactly 100 away, is hidden.
        Assert.Equal(new[] { true, false, false, true, false }, districts.Concat(cars).Select(g => g.activeSelf));

        car.transform.position = new Vector3(0, 0, 200);
        Play.Frames(1);
        Assert.Equal(new[] { false, true, false, false, true }, districts.Concat(cars).Select(g => g.activeSelf));
    }

    [Fact]
    public void SirenSwitchesRedAtStep10AndBlueAtStep20()
    {
        Play.Load("Screen2");
        var siren = Play.Find<Migalka>("police");
        // Frames accumulate: red after 9 frames, blue after 19, red again after 29.
        foreach (var (steps, red) in new[] { (9, true), (10, false), (10, true) })
        {
            Play.Frames(steps);
            Assert.Equal((red, !red), (siren.migalka_red.activeSelf, siren.migalka_blue.activeSelf));
        }
    }

    [Fact]
    public void ArrowEasesTowardTheNextPoint()
    {
        Play.Load("Screen2");
        GameObject.Find("Car_player1").transform.eulerAngles = new Vector3(0, 30, 0);
        var arrow = Play.Find<Pointer>("arrow");
        var target = arrow.next_point.position - arrow.pointer_LookAt.transform.position;
        // pointer_LookAt faces the first car point as soon as the level loads. From (0, 0) to (20,
        // 200) that is atan2(20, 200), about 5.71 degrees.
        Assert.Equal(System.Math.Atan2(target.x, target.z) * 180 / System.Math.PI, arrow.pointer_LookAt.transform.eulerAngles.y, 3);

        Play.Frames(1);
        var yaw = arrow.transform.eulerAngles.y;
        // One frame turns the arrow a tenth of the way from 0 toward that yaw.
        Assert.Equal(arrow.pointer_LookAt.transform.eulerAngles.y / 10, yaw, 3);
        // arrow1 takes the arrow's yaw minus the car's 30 degrees, wrapped into 0–360: yaw + 330.
        Assert.Equal(yaw + 330, Play.Find<Pointer1>("arrow1").transform.eulerAngles.y, 3);
        Assert.Equal(yaw, Play.Find<Pointer2>("arrow2").transform.localRotation.eulerAngles.y, 3);
    }

    [Fact]
    public void CarSpawnPointWakesAfterItsTimerUnlessThePlayerIsInside()
    {
        Play.Load("Screen2");
        var point = Play.Find<Res_car_point>("res_car");
        Play.Frames(102);
        Assert.True(point.activ);

        var car = GameObject.Find("Car_player1");
        car.transform.position = point.transform.position;
        Play.Frames(200);
        Assert.False(point.activ);
        // While the car sits in the spawn point, t holds at 100/60, about 1.667.
        Assert.Equal(100f / 60, point.t, 3);

        // Half speed: each frame is shorter than a hundredth of a second.
        car.transform.position = Vector3.zero;
        Time.timeScale = 0.5f;
        Play.Frames(110);
        Assert.False(point.activ);
        Play.Frames(12);
        Assert.True(point.activ);
    }

    [Fact]
    public void WaypointsHideAndEffectsGoAfter100Steps()
    {
        Play.Load("Screen2");
        Assert.False(GameObject.Find("point_man").renderer.enabled);
        Assert.NotNull(Play.Find<Point_car>("point_car").next.GetComponent<Point_car>());

        var blood = (GameObject)Object.Instantiate(Resources.Load("Blood_man", typeof(GameObject)));
        // A Blood_man copy stays through 100 frames and is gone after the 101st.
        Play.Frames(100);
        Assert.Contains(blood, Host.objects);
        Play.Frames(1);
        Assert.DoesNotContain(blood, Host.objects);
    }
}
