using UnityEngine;
using UnityEngine.SceneManagement;

public class NextLevel5 : MonoBehaviour
{
    public int levelToUnlock = 5;
    public string nextLevel = "Level1.5";
    public void NextLevel()
    {
        int levelReached = PlayerPrefs.GetInt("levelReached");
        // Progress is never lowered, but the selection screen loads whether or not it rose.
        if (levelReached < levelToUnlock)
        {
            PlayerPrefs.SetInt("levelReached", levelToUnlock);
        }

        // go back to level selection
        SceneManager.LoadScene("LevelSelection");
    }

    // method trigger on button click !when gameover
    public void levelSlection(string name)
    {
        // The scene name comes from the button's argument.
        SceneManager.LoadScene(name);
    }
}
