using UnityEngine;

public class Screen1 : MonoBehaviour {

    public AudioClip Butt;
    public ScreenFader screenFader;
    public Camera GUICam;

    private bool play;

	// Use this for initialization
	void Start () {

        //include music
        //search by name
        GameObject music = GameObject.Find("Music_intro");

        // Creates the music object only when none with this name exists, so no second copy plays.
        if (music == null)
        {
            //creates an object
            music = (GameObject)Instantiate(Resources.Load("Music_intro", typeof(GameObject)));

            music.transform.position = Vector3.zero;

            // Instantiate appends "(Clone)", and Find above needs the exact name.
            music.name = "Music_intro";
        }
	}

    void LateUpdate()
    {
        //activation of buttons, even withouth button's property
        UI.ButtonPick(GUICam, 1);
    }

	// activation of buttons, if button's property is equal to 0
	void Update () {

        UI.ButtonPick(GUICam, 0);

        if (UI.button == "play_bt" && UI.butt == 1)
        {
            audio.PlayOneShot(Butt);

            // Clearing the pick stops the same press from firing again next frame.
            UI.button = null;
            UI.butt = 0;

            //fading
            play = true;

            screenFader.fadeState = ScreenFader.FadeState.In;
        }
	
        // The play flag makes sure the fade this screen started has finished before Screen2 loads.
        if(screenFader.fadeState == ScreenFader.FadeState.InEnd && play == true)
        {
            //change levels
            Application.LoadLevel("Screen2");

        }
	}
}
