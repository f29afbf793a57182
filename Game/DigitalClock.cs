using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the device's local time as HH:mm, or as HH:mm:ss when showSeconds is set.
/// </summary>
public class DigitalClock : MonoBehaviour
{
    public Text clockText;              // References the Text UI element to output the time to.
    public bool showSeconds = false;     // Whether or not the time should include seconds.

    int seconds;                // The last second that was shown.
    int minutes;                // The last minute that was shown.
    DateTime time;              // Loaded from the computer's internal clock.

    void Start()
    {
        // -1 never matches a real second or minute, so the first FixedUpdate always writes the
        // text.
        seconds = -1;
        minutes = -1;
    }

    /// <summary>
    /// Runs at the physics rate, but the text is rewritten only when the shown unit changes.
    /// </summary>
    void FixedUpdate()
    {
        // Load the current time.
        time = DateTime.Now;

        // If the clock is showing seconds...
        if (showSeconds)
        {
            //  ... and only if the seconds are different...
            if (seconds != time.Second)
            {
                // ... get the current hours and minutes (and seconds if necessary) as text and output it to the text component.
                UpdateText();

                // Load the seconds.
                seconds = time.Second;
            }

            // If the clock is not showing seconds but the current minute is different from the loaded minute...
        }
        else if (minutes != time.Minute)
        {
            // ... get the current hours and minutes (and seconds if necessary) as text and output it to the text component.
            UpdateText();

            // Load the minutes.
            minutes = time.Minute;
        }
    }

    /// <summary>
    /// Reads the cached time field, so it must be set first. Example: 9:05:07 with seconds gives
    /// "09:05:07".
    /// </summary>
    void UpdateText()
    {
        // Initialising the clock as "Hour:Minute" showing both as "02" instead of "2" when appropriate.
        clockText.text = time.Hour.ToString("D2") + ":" + time.Minute.ToString("D2");
        // If showing the seconds...
        if (showSeconds)
        {
            //... add the ":Second" showing it as "02" instead of "2" when appropriate.
            clockText.text += ":" + time.Second.ToString("D2");
        }
    }
}
