/*
 * Keeps the global volume and the on/off buttons in step with "checksound". A value of 0, which is
 * also what a missing key reads as, means full volume with the on object shown. Any other value
 * means silence with the off object shown.
 */
using UnityEngine;

public class SoundMute: MonoBehaviour
{

    public GameObject soundON;
    public GameObject soundOFf;


    void Start()
    {
        if (PlayerPrefs.GetInt("checksound") == 0)
        {

            soundON.SetActive(true);
            soundOFf.SetActive(false);
            AudioListener.volume = 1;
        }
        else
        {
            soundON.SetActive(false);
            soundOFf.SetActive(true);
            AudioListener.volume = 0;
        }
    }

    void Update()
    {

        // Reapplied every frame, so a change to "checksound" from anywhere takes effect on the
        // next frame.
        if (PlayerPrefs.GetInt("checksound") == 0)
        {

            soundON.SetActive(true);
            soundOFf.SetActive(false);
            AudioListener.volume = 1;
        }
        else
        {
            soundON.SetActive(false);
            soundOFf.SetActive(true);
            AudioListener.volume = 0;
        }



    }


    public void audiolistenerMUTe()
    {

        AudioListener.volume = 0;
        soundON.SetActive(false);
        soundOFf.SetActive(true);
        // Stores 1 so the Update check keeps the mute, and audiolistenerON stores 0 to undo it.
        PlayerPrefs.SetInt("checksound", 1);


    }


    public void audiolistenerON()
    {

        AudioListener.volume = 1;
        soundON.SetActive(true);
        soundOFf.SetActive(false);
        PlayerPrefs.SetInt("checksound", 0);


    }


    public void OnShareClick()
    {
        SocialNetworks.ShareURL("Let's Compete in Shooting", "https://play.google.com/store/apps/details?id=com.velnonix.citysniperheliwar");
    }

    public void OnRateClick()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.velnonix.citysniperheliwar");
    }
}
