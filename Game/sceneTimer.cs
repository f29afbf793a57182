/*
 * Counts six seconds down with deltaTime and shows the rounded remainder. At zero it opens the
 * pause menu and sets time scale to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class sceneTimer : MonoBehaviour
{
    float timeLeft; public GameObject pauseMenu; public Text countText;
    void Start()
    {
        Time.timeScale = 1;
        timeLeft = 6f;
    }
    void Update()
    {
        timeLeft -= Time.deltaTime;
        countText.text = Mathf.Round(timeLeft).ToString();
        if (timeLeft <= 0)
        {
            countText.text = "0";
            pauseMenu.SetActive(true);
            Time.timeScale = 0;
        }
    }
}
