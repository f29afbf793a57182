using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelSelectScript : MonoBehaviour
{

    // method trigger on button click !when gameover
    public void selectLevel(string name)
    {
        SceneManager.LoadScene(name);
        // LoadScene finishes only at the end of the frame, so this call still runs here.
        ShowAds.ShowInterstitial();
    }
}
