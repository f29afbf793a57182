/*
 * Freezes game time while the description panel is open, and clickCross hides it and resumes time.
 */
using UnityEngine;

public class descriptionScript : MonoBehaviour
{

    public GameObject descriptionPanel;

    void Start()
    {
        Time.timeScale = 0f;
    }
    public void clickCross()
    {
        descriptionPanel.SetActive(false);
        Time.timeScale = 1f;
    }

}
