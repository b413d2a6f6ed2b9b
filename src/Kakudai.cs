/*
 * Zoom-in button. Hovering shows a hint, and each click moves the camera up to 300 units closer to
 * the origin through Cameraturn.SetDistance, keeping the distance between 25 and 3500.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Windows.Forms;
using static UnityEngine.GraphicsBuffer;
using UnityEngine.Experimental.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Security.Policy;
using UnityEngine.SocialPlatforms;
using System.Net.NetworkInformation;


public class Kakudai : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    // Text コンポーネントを参照
    public Text StmText;
    public Cameraturn cameraController;

    void Start()
    {
        // Falls back to the first Cameraturn found in the scene when none is assigned in the
        // Inspector.
        if (cameraController == null)
        {
            cameraController = FindObjectOfType<Cameraturn>();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.targetstm.transform.localPosition = new Vector3(380f, 240f, 0f);
        StmText.text = "地図を拡大する。\r\n(マウスホイールを回す)";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }

    void Update()
    {
    }
    public void ClickTest()
    {
        Transform t = Startmen.targetc.transform;
        float distance1 = Vector3.Distance(t.position, Vector3.zero);
        float mag = 300.0f;

        // Shortens the step so the result does not drop below 25. At a distance of 310, mag
        // becomes 285 and dis is 25; at 1000, dis is 700; at 4000, dis is clamped to 3500.
        if ((distance1 - mag) < 25.0f)
        {
            mag = distance1 - 25.0f;
        }

        float dis = distance1 - mag;
        if (dis < 25f) dis = 25f;
        if (dis > 3500f) dis = 3500f;

        if (cameraController != null)
        {
            cameraController.SetDistance(dis);
        }
    }
}
