/*
 * Starts time at normal speed and counts six seconds down, showing the rounded value. When time
 * runs out, the game over panel appears and time freezes.
 */
using UnityEngine;
using UnityEngine.UI;

public class level4Timer : MonoBehaviour
{
    float timeLeft; public GameObject gameOverPanel; public Text countText;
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
            gameOverPanel.SetActive(true);
            Time.timeScale = 0;
        }
    }
}
