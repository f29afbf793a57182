using UnityEngine;

public class GameScript : MonoBehaviour
{
    public static bool isGameOver;

    // Use this for initialization
    void Start()
    {
        isGameOver = false;
        // Calls GameOver once, two seconds after Start, which sets the shared flag.
        Invoke("GameOver", 2.0F);
    }
    void GameOver()
    {
        isGameOver = true;
        Debug.Log("GAME OVER");
    }

    // Update is called once per frame
    void Update()
    {

    }
}
