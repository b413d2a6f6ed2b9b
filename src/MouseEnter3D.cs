/*
 * Logs the game object's name whenever the mouse cursor enters its collider.
 */
using UnityEngine;

public class MouseEnter3D: MonoBehaviour {
    void OnMouseEnter()
    {
        Debug.Log(gameObject.name + " にマウスが入りました");
    }
}
