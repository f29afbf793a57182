using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel3 : MonoBehaviour
{
    public int levelToUnlock = 3;
    public string nextLevel = "Level1.3";
    public void NextLevel()
    {
        // A missing key reads as 0. Progress only rises; otherwise nothing is saved, and the
        // selection screen loads either way.
        int levelReached = PlayerPrefs.GetInt("levelReached");
        if (levelReached < levelToUnlock)
        {
            PlayerPrefs.SetInt("levelReached", levelToUnlock);
        }
        SceneManager.LoadScene("LevelSelection");
    }

}
