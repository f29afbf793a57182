/*
 * Restores normal time speed on start and loads whichever scene name a button passes in.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class loadLevel : MonoBehaviour
{
    void Start()
    {
        Time.timeScale = 1F;
    }
    public void loadSelectedLevel(string levelName)
    {
        SceneManager.LoadScene(levelName);
        PlayerPrefs.SetInt("levelReached",(PlayerPrefs.GetInt("levelReached")));
    }



}
