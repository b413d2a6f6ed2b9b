/*
 * Each click moves Startmen.targetc between z = -360 and the last other z, kept in the static
 * bkpos.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Esyuku : MonoBehaviour
{
    public static float bkpos = -360;
    void Start() { }
    public void ClickTest()
    {
        Vector3 position = Startmen.targetc.transform.position;

        // When leaving -360 the current z is saved, and when already at -360 the saved z is
        // restored. x and y are set to 0 either way.
        if (position.z != -360)
        { bkpos= position.z; position.z = -360; }
        else
        { position.z = bkpos; }

        Startmen.targetc.transform.position = new Vector3(0, 0, position.z);
    }
}
