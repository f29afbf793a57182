/*
 * Shows a minutes-and-seconds countdown. LoseTime takes one off the seconds each second, and
 * LoseTimeMinute takes one off the minutes every 59 seconds. Update writes both values to the
 * texts every frame.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Text countdownMinText;
    public Text countdownSecText;
    int timeLeftInMinute = 6;  // counter for minutes
    // counter for seconds
    int timeLeftInSeconds = 59;

    void Start()
    {

        StartCoroutine("LoseTime");
        StartCoroutine("LoseTimeMinute");
        countdownMinText.text = timeLeftInMinute.ToString();
    }


    void Update()
    {
        countdownSecText.text = ":"+timeLeftInSeconds.ToString();
        countdownMinText.text = timeLeftInMinute.ToString();
        // When the seconds reach 0, both coroutines restart, the seconds go back to 59 and the
        // minute wait begins again.
        if (timeLeftInSeconds <= 0)
        {
            StopCoroutine("LoseTime");
            timeLeftInSeconds = 59;
            StartCoroutine("LoseTime");
            StopCoroutine("LoseTimeMinute");
            StartCoroutine("LoseTimeMinute");
        }
        // Once the minutes reach 0, both coroutines stop and the seconds text stays at 0.
        if (timeLeftInMinute <= 0)
        {
            StopCoroutine("LoseTimeMinute");
            StopCoroutine("LoseTime");
            countdownSecText.text = "0";
        }
    }



    IEnumerator LoseTime()
    {
        while (true)
        {

            yield return new WaitForSeconds(1);
            timeLeftInSeconds--;
        }

    }
    IEnumerator LoseTimeMinute()
    {
        while (true)
        {
            yield return new WaitForSeconds(59);
            timeLeftInMinute--;

        }
    }
}
