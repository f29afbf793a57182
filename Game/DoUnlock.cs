using UnityEngine;

// GameManager holds one; nothing in the scripts calls it.
public class DoUnlock : MonoBehaviour
{
}
