using UnityEngine;

// This sciprt will automatically set up the PlayerPrefs that will track the unlocked state of the levels
public class LockLevels : MonoBehaviour
{

    //Our world and level index
    private int worldIndex;
    private int levelIndex;
    /// <summary>
    /// Static, so it is shared by every instance; changing it changes how many keys get created.
    /// </summary>
    public static int worlds = 1;
    public static int levels = 4;

    void Start()
    {
        //Deletes all PlayerPref data on the device - this is for testing only!
        PlayerPrefs.DeleteAll();
        // Runs after the wipe, which also clears levelReached and the sound settings, so every key
        // below is missing and gets created as locked.
        LockLevel();
    }

    void LockLevel()
    {
        for (int i = 0; i < worlds; i++)
        {
            for (int j = 1; j < levels; j++) //We set j = 1 because the first level will be always unlocked, therefor we should not alter its unlocked status
            {
                worldIndex = i + 1;
                // Keys are 1-based: with 1 world and 4 levels, this creates level1:2, level1:3 and
                // level1:4.
                levelIndex = j + 1;
                //Check if the levels are unlocked or not
                if (!PlayerPrefs.HasKey("level" + worldIndex + ":" + levelIndex))
                {
                    PlayerPrefs.SetInt("level" + worldIndex + ":" + levelIndex, 0);//0 is used for locked levels
                }
            }
        }
    }
}
/* == How does it all work?==
 * 
 * 
 * We rund ue to loops, the first loop will itterate over the worldas, the second loop will itterare over levels
 * we check to see if we already have the level saces so we dont overwrite the values each scene load
 * then we set the prefs that searches for the worldName and levelName, if it is not found, we create 
 * a new  PlayerPref to set it 
 * 
 * */
