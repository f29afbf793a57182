/*
 * Counts six seconds down by deltaTime and shows the rounded remainder. At zero it shows the game
 * over panel and sets time scale to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class level3Timer : MonoBehaviour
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
