/*
 * Button handlers that load a scene and then request an interstitial ad. selectOption also stores
 * 1 under "ads".
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class optionSelection : MonoBehaviour {

	public void selectOption(string levelName)
    {
        SceneManager.LoadScene(levelName);
        PlayerPrefs.SetInt("ads", 1);
        ShowAds.ShowInterstitial();
    }
    public void NextLevel()
    {
        SceneManager.LoadScene("LevelSelection");
        ShowAds.ShowInterstitial();
    }
}
