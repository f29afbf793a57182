using UnityEngine;

/// <summary>
/// Bobs its object up and down on a sine of game time, around the height it started at, while
/// enabled. GameManager.shake enables it.
/// </summary>
public class Headbobber : MonoBehaviour
{
    public float bobbingSpeed = 10f;
    public float bobbingAmount = 0.1f;

    float midpoint;

    void Start()
    {
        midpoint = transform.position.y;
    }

    void Update()
    {
        Vector3 position = transform.position;
        position.y = midpoint + Mathf.Sin(Time.time * bobbingSpeed) * bobbingAmount;
        transform.position = position;
    }
}
