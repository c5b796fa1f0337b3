using UnityEngine;

public class Control : MonoBehaviour {

    //the car that the player drives
    public Cameras cameras;
    public string name_car;

    public GameObject life_bar;
    public GameObject end_menu;
    public ScreenFader screenFader;
    public Camera GUICam;

    public bool Pause;
    public bool Replay;
    public bool Quit;

	void Update () {

        // Cameras.Start gives each car a random id, so the driven car's id is taken at run time.
        name_car = cameras.name_car;

        // activation of the end menu's buttons
        if (end_menu.activeSelf)
        {
            UI.ButtonPick(GUICam, 0);

            if (UI.button == "replay_bt" && UI.butt == 1)
            {
                Replay = true;
            }

            if (UI.button == "quit_bt" && UI.butt == 1)
            {
                Quit = true;
            }

            if (Replay || Quit)
            {
                UI.button = null;
                UI.butt = 0;

                end_menu.SetActive(false);
                Pause = false;
                Time.timeScale = 1;

                //fading
                screenFader.fadeState = ScreenFader.FadeState.In;
            }
        }

        // The level changes once the fade to black has finished.
        if (screenFader.fadeState == ScreenFader.FadeState.InEnd)
        {
            if (Replay)
            {
                Application.LoadLevel("Screen2");
            }
            else if (Quit)
            {
                Application.LoadLevel("Screen1");
            }
        }
	}
}
