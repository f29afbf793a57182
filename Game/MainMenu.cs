/*
 * Runs the main menu. Start settles the "MusicOn" and "SoundOn" preferences, and the buttons load
 * level selection, start or stop the attached AudioSource, or set the static isQuit flag. Update
 * opens the quit panel on Escape and shows or hides the menu music object from "MusicOn".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MainMenu : MonoBehaviour
{
    public GameObject quitMenu;
    public GameObject menuAudio;
    public static bool isQuit;
    public AudioSource myAudio;


    void Start()
    {
        myAudio = GetComponent<AudioSource>();
        isQuit = false;
        // Any stored value other than "False", including a missing key, is rewritten as "True", so
        // music defaults to on.
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            PlayerPrefs.SetString("MusicOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "True");
            PlayerPrefs.Save();
        }
        // Sound follows the same rule: only an explicit "False" is kept.
        if (PlayerPrefs.GetString("SoundOn") == "False")
        {
            PlayerPrefs.SetString("SoundOn", "False");
            PlayerPrefs.Save();
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "True");
            PlayerPrefs.Save();
        }
    }

    // play button click method
    public void Play()
    {
        SceneManager.LoadScene("LevelSelection");
    }
    // sound on method
    public void SoundOn()
    {
        // Both the sound and music buttons start or stop the one AudioSource fetched in Start.
        myAudio.Play();
    }
    // sound off method
    public void SoundOff()
    {
        myAudio.Stop();
    }
    // music on method
    public void MusicOn()
    {
        myAudio.Play();
    }
    // music off method
    public void MusicOff()
    {
        myAudio.Stop();
    }
    // rate us method
    public void RateUs()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.velnonix.citysniperheliwar");
    }
    // share button click method
    public void share()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
    }
    // click on yes button
    public void clickYes()
    {
        // This only raises the static flag and leaves the quit panel as it is.
        isQuit = true;
    }
    // click on no button
    public void clickNo()
    {
        isQuit = false;
        quitMenu.SetActive(false);
    }
    void Update()
    {
        // if user press (ESC KEY)
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            //active exit panel
            quitMenu.SetActive(true);
        }
        // The preference is checked every frame, so a change made elsewhere shows on the next
        // frame.
        if (PlayerPrefs.GetString("MusicOn") == "True")
        {
            menuAudio.gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetString("MusicOn") == "False")
        {
            menuAudio.gameObject.SetActive(false);
        }
    }
}
