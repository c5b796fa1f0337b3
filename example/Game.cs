// The host's part of the start: lays out the two levels and the prefabs as blank placeholders that
// carry the components the scripts look up. Engine scenes and art are not written.
using UnityEngine;
using UnityEngine.UI;

public static class Game
{
    /// <summary>
    /// Registers the two level builders and the prefabs. It must run before Application.LoadLevel,
    /// which calls Host.levels[name] directly.
    /// </summary>
    public static void Setup()
    {
        Host.levels["Screen1"] = Title;
        Host.levels["Screen2"] = City;

        Prefab("Music_intro").AddComponent<AudioSource>();
        for (int i = 1; i <= 7; i++)
        {
            var man = Prefab("Man/Ai" + i);
            // CharacterController is a Collider here, so radius 1 is the trigger sphere that
            // Host.Frame tests against the other spheres.
            man.AddComponent<CharacterController>().radius = 1;
            var death = man.AddComponent<Death_man>();
            // These fields point at the prefab's own parts. Instantiate retargets such fields to
            // the copy's parts, so each copy refers to itself.
            death.ai_Man = man.AddComponent<Ai_Man>();
            death.man = man;
            death.woman = i == 7;
            man.AddComponent<Animator>();
        }
        foreach (var name in new[] { "Blood_man", "Blood_woman", "Explosion" })
            Prefab(name).AddComponent<Del>();
    }

    /// <summary>A blank placeholder, with a trigger sphere when a radius is given.</summary>
    public static GameObject Add(string name, float x, float z, float radius = 0)
    {
        var g = new GameObject(name);
        // Every placeholder sits at height 0 on the x–z plane. With radius 0 it gets no Collider,
        // so neither the triggers nor Physics.Raycast see it.
        g.transform.position = new Vector3(x, 0, z);
        if (radius > 0)
            g.AddComponent<Collider>().radius = radius;
        return g;
    }

    static GameObject Prefab(string path)
    {
        // Taking the new object out of Host.objects keeps the prefab out of frames, triggers and
        // Find, and out of LoadLevel's clearing. It therefore survives level changes, and only its
        // copies join a level.
        var g = Host.prefabs[path] = new GameObject(path);
        Host.objects.Remove(g);
        return g;
    }

    static ScreenFader Fader()
    {
        var g = Add("Fader", 0, 0);
        g.AddComponent<Image>();
        return g.AddComponent<ScreenFader>();
    }

    static Camera GUICam(float x)
    {
        // At z -10 with the identity rotation the camera faces +z, so ScreenPointToRay shifts by
        // the mouse x and y and casts through the buttons at z 0. For example, GUICam(1000) with
        // mouse x 2 casts from (1002, 0, -10) and hits quit_bt.
        var g = Add("GUICam", x, -10);
        return g.AddComponent<Camera>();
    }

    static void Title()
    {
        // play_bt at the origin is what GUICam(0) hits with the mouse at x 0.
        Add("play_bt", 0, 0, 1);
        var g = Add("Screen1", 0, 0);
        g.AddComponent<UI>();
        g.AddComponent<AudioSource>();
        var screen = g.AddComponent<Screen1>();
        screen.Butt = new AudioClip { name = "click" };
        screen.GUICam = GUICam(0);
        screen.screenFader = Fader();
    }

    /// <summary>The city: the player's car at the origin, its route along z, the menu's GUI far aside at x 1000.</summary>
    static void City()
    {
        var g = Add("Control", 0, 0);
        g.AddComponent<UI>();
        var control = g.AddComponent<Control>();
        control.life_bar = Add("life_bar", 1000, 5);
        control.end_menu = Add("end_menu", 1000, 0);
        // While inactive, the end menu is skipped by GameObject.Find and by Control's button
        // check.
        control.end_menu.SetActive(false);
        // The two buttons are four units apart with radius 1 each, so one ray never crosses both.
        Add("replay_bt", 998, 0, 1);
        Add("quit_bt", 1002, 0, 1);
        control.GUICam = GUICam(1000);
        control.screenFader = Fader();

        // Radius 1.5: a radius-1 sphere overlaps the car once its centre is closer than 2.5.
        var car = Add("Car_player1", 0, 0, 1.5f);
        control.cameras = car.AddComponent<Cameras>();
        var damage = car.AddComponent<Damage_car>();
        damage.control = control;
        damage.cameras = control.cameras;
        damage.hit = new AudioClip { name = "hit" };
        damage.damage_audio = car.AddComponent<AudioSource>();
        // Districts sit at z 0, 150 and 300 and parked cars at z 50 and 250 along the route;
        // CityTests shows which of them are shown with the car at z 0 and z 200.
        car.AddComponent<City_district>().district = new[] { Add("district", 0, 0), Add("district", 0, 150), Add("district", 0, 300) };
        car.AddComponent<Hide_car>().car = new[] { Add("car", 5, 50), Add("car", -5, 250) };

        // Five spawn slots. The example program moves res_man with the car each frame, so its
        // radius-20 trigger travels along.
        Add("res_man", 0, 0, 20).AddComponent<Res_Man>().man = new int[5];
        // Ten pedestrian waypoints at z 15, 35, … 195, each with radius 5.
        for (int z = 15; z < 200; z += 20)
            Waypoint(Add("point_man", 0, z, 5));

        var police = Add("police", 10, 60).AddComponent<Migalka>();
        police.migalka_red = Add("migalka_red", 10, 60);
        police.migalka_blue = Add("migalka_blue", 10, 60);

        // The second point keeps next null, which ends the chain.
        var point = Waypoint(Add("point_car", 20, 200, 2));
        var next = Waypoint(Add("point_car", 20, 400, 2));
        point.AddComponent<Point_car>().next = next;
        next.AddComponent<Point_car>();
        var arrow = Add("arrow", 0, 0).AddComponent<Pointer>();
        arrow.next_point = point.transform;
        arrow.pointer_LookAt = Add("pointer_LookAt", 0, 0);
        var arrow1 = Add("arrow1", 0, 0).AddComponent<Pointer1>();
        arrow1.pointer = arrow.transform;
        arrow1.moto_Rot = car.transform;
        Add("arrow2", 0, 0).AddComponent<Pointer2>().pointer = arrow.transform;

        Add("res_car", 3, 40, 3).AddComponent<Res_car_point>();
        Add("res_car", 40, 40, 3).AddComponent<Res_car_point>();
        Add("obstacle", 0, 120, 1);
        Add("Water", 0, 200, 5);

        // The visible player and its trigger are separate objects at the same spot.
        var player = Add("player", -30, 80);
        player.AddComponent<Renderer>();
        var death = Add("player_trigger", -30, 80, 1).AddComponent<Death_player>();
        death.control = control;
        death.player = player;
    }

    static GameObject Waypoint(GameObject g)
    {
        g.AddComponent<Renderer>();
        g.AddComponent<Point>();
        return g;
    }
}
