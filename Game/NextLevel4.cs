using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel4 : MonoBehaviour
{

    public int levelToUnlock = 4;
    public string nextLevel = "Level1.4";

    public void NextLevel()
    {
        int levelReached = PlayerPrefs.GetInt("levelReached");
        // Progress only rises; replaying an unlocked level saves nothing but still returns to
        // the selection screen.
        if (levelReached < levelToUnlock)
        {  
            PlayerPrefs.SetInt("levelReached", levelToUnlock);
        }
        SceneManager.LoadScene("LevelSelection");
    }

    // method trigger on button click !when gameover
    public void levelSlection(string name)
    {
        // Loads whatever scene name the button passes.
        SceneManager.LoadScene(name);
    }
}
