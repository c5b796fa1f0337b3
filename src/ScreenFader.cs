using UnityEngine;
using UnityEngine.UI;

public class ScreenFader : MonoBehaviour {

    public enum FadeState { In, InEnd, Out, OutEnd }

    public FadeState fadeState;
    public float fadeSpeed = 1.5f;

    //black overlay over the whole screen
    private Image overlay;

	void Start () {

        overlay = GetComponent<Image>();

        // A level starts black and fades out, so the screen shows again after the previous level's
        // fade to black.
        overlay.color = new Color(0, 0, 0, 1);
        fadeState = FadeState.Out;
	}

	void Update () {

        Color c = overlay.color;

        // In darkens the screen with the frame time until it is opaque; Out clears it.
        if (fadeState == FadeState.In)
        {
            c.a += fadeSpeed * Time.deltaTime;
            if (c.a >= 1)
            {
                c.a = 1;
                fadeState = FadeState.InEnd;
            }
        }
        else if (fadeState == FadeState.Out)
        {
            c.a -= fadeSpeed * Time.deltaTime;
            if (c.a <= 0)
            {
                c.a = 0;
                fadeState = FadeState.OutEnd;
            }
        }

        overlay.color = c;
	}
}
