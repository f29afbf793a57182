/*
 * Runs the title screen. Start shows the title, hides the extra panel and requests a banner ad.
 * Escape swaps the play button and title for the quit panel and extra panel and requests an
 * interstitial. dontExitGame reverses that swap and sets time scale back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class quitPanelScript : MonoBehaviour
{
    public GameObject playBtn;
    public GameObject titleText;
    public GameObject quitPanel;
    public GameObject myPanel;

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            quitPanel.SetActive(true);
            playBtn.SetActive(false);
            titleText.SetActive(false);
            myPanel.SetActive(true);
            ShowAds.ShowInterstitial();
        }
    }
    void Start()
    {
        titleText.SetActive(true);
        myPanel.SetActive(false);
        ShowAds.ShowBanner();
    }
    public void exitGame()
    {
        Application.Quit();
        quitPanel.SetActive(false);
    }
    public void dontExitGame()
    {
        quitPanel.SetActive(false);
        Time.timeScale = 1.0F;
        playBtn.SetActive(true);
        titleText.SetActive(true);
        myPanel.SetActive(false);
    }
    public void Play()
    {       
        SceneManager.LoadScene("LevelSelection");
    }

}
