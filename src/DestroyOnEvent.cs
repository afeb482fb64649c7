/*
 * Removes the whole GameObject this component sits on, not just the component.
 */
using UnityEngine;

public class DestroyOnEvent : MonoBehaviour 
{
    public void Destroy()
    {
        Destroy(this.gameObject);
    }
}
