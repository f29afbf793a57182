using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Moves its children up one level in the hierarchy, then destroys itself during Start.
/// </summary>
public class DetachChildrenAndDestroy : MonoBehaviour
{
    void Start()
    {
        // only do if we have no parent
        if (transform.parent == null)
        {
            // .DetachChildren is a Unity command
            // unparents any children of this object
            transform.DetachChildren();
        }
        else
        {
            // handy for organising the hierarchy
            // with lots of child layers
            List<Transform> children = new List<Transform>();
            // The children are copied into a list first, because reparenting them while looping
            // over transform would change the collection being walked.
            foreach (Transform child in transform)
            {
                children.Add(child);
            }

            foreach (Transform child in children)
            {
                child.parent = transform.parent;
            }
        }

        // destroy this object
        Destroy(gameObject);
    }
}
