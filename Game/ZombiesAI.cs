using UnityEngine;

/// <summary>
/// The enemy that fires rockets at the player. GameManager.Update reads and clears isRocketFire
/// to play the explosion, and GameManager.OnGUI reads the health taken from MAX_HEALTH.
/// </summary>
public class ZombiesAI : MonoBehaviour
{
    public static bool isRocketFire;
    public float fireRate = 5f;         // seconds of game time between rockets
    public int rocketDamage = 100;      // taken from GameManager.MAX_HEALTH, on its 0-1000 scale

    float nextFire;

    void Start()
    {
        nextFire = Time.time + fireRate;
    }

    // Fires only while this object is active, so a dead enemy fires no more.
    void Update()
    {
        if (Time.time >= nextFire)
        {
            nextFire = Time.time + fireRate;
            isRocketFire = true;
            GameManager.MAX_HEALTH -= rocketDamage;
        }
    }
}
