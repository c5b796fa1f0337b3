// The start: plays the host's part. It runs the frames with stand-in mouse input, and moves the
// player's car along its route in place of the driving that the engine's physics does.
using System;
using System.Linq;
using UnityEngine;

Game.Setup();
Application.LoadLevel("Screen1");
var level = Application.loadedLevelName;
var shown = 0;
for (int frame = 1; !(level == "Screen2" && Application.loadedLevelName == "Screen1"); frame++)
{
    level = Application.loadedLevelName;
    var control = GameObject.Find("Control")?.GetComponent<Control>();
    var car = GameObject.Find("Car_player1");

    // After a second and a half of the title or the end menu, the mouse presses for a frame over
    // play_bt or quit_bt.
    shown = control == null || control.end_menu.activeSelf ? shown + 1 : 0;
    Input.mousePosition = new Vector3(control == null ? 0 : 2, 0, 0);
    Input.mouseHeld = shown == 90;
    if (car != null && Time.timeScale > 0)
    {
        car.transform.position += new Vector3(0, 0, 0.5f);
        GameObject.Find("res_man").transform.position = car.transform.position;
    }

    Host.Frame();
    if (frame % 60 == 0)
        Console.WriteLine($"{level}: pedestrians {Host.objects.Count(g => g.name == "ai_man")}" + (control == null ? "" :
            $", health {car.GetComponent<Damage_car>().health}, life bar {control.life_bar.transform.localScale.x:0.00}, end menu {(control.end_menu.activeSelf ? "open" : "closed")}"));
}
Console.WriteLine("Back to " + Application.loadedLevelName);
