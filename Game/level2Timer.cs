/*
 * Counts six seconds down by deltaTime and shows the rounded remainder, so 5.6 shows 6. At zero it
 * opens the pause menu and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class level2Timer : MonoBehaviour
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
