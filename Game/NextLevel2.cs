using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel2 : MonoBehaviour
{


    public int levelToUnlock = 2;
    public string nextLevel = "Level1.2";
    public void NextLevel()
    {
        int levelReached = PlayerPrefs.GetInt("levelReached");
        // Saved progress only ever rises; if this level is already reached, nothing is saved, but
        // the selection screen loads all the same.
        if (levelReached < levelToUnlock)
        {
            PlayerPrefs.SetInt("levelReached", levelToUnlock);
        }
        SceneManager.LoadScene("LevelSelection");
    }
}
