/*
 * Disables every level button past the saved "levelReached" count when the scene starts, and loads
 * whatever scene name a button passes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class levelSelector1 : MonoBehaviour
{
    public Button[] levelButtons;
    void Start()
    {
        // Defaults to 1 when nothing is saved, so the first button stays usable.
        int levelReached = PlayerPrefs.GetInt("levelReached", 1);
        for (int i = 0; i < levelButtons.Length; i++)
        {
            // Example: levelReached 3 leaves buttons 0 to 2 usable and locks the rest.
            if (i + 1 > levelReached)
                levelButtons[i].interactable = false;
        }
    }
    public void Select(string levelName)
    {
        SceneManager.LoadScene(levelName);
    }
}
