/*
 * A map button that shows a hint while the pointer is over it and whose ClickTest moves the camera
 * 300 units further from the world origin through Cameraturn.SetDistance, holding the result at
 * 2800.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using static Startmen;
using Image = UnityEngine.UI.Image;
using static Syusei;

public class Syukusyo : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Cameraturn cameraController;
    void Start()
    {

        // A reference set in the Inspector is kept; otherwise the first Cameraturn in the scene is
        // used, and ClickTest does nothing if none exists.
        if (cameraController == null)
        {
            cameraController = FindObjectOfType<Cameraturn>();
        }

    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        targetstm.transform.localPosition = new Vector3(435, 240, 0);
        StmText.text = "地図を縮小する。";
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
        Transform cameraTransform = targetc.transform;

        // カメラの現在の位置と地面の中心の位置を取得
        float currentDistance = Vector3.Distance(cameraTransform.position, Vector3.zero);

        // カメラを地面の中心に対して斜め上に移動する距離
        float additionalDistance = 300;

        // 移動後の距離が2800を超えないように制限
        if (currentDistance + additionalDistance > 2800)
        {
            // This also pulls back a camera already beyond 2800: from 3000 the step becomes -200
            // and the new distance 2800, while from 2600 the step is 200.
            additionalDistance = 2800 - currentDistance; // あと何ｍ近づけるか？
        }

        // カメラの距離を更新
        float newDistance = currentDistance + additionalDistance;

        if (newDistance < 25)
        {
            // 最小距離に制限
            newDistance = 25;
        }

        if (newDistance > 3500)
        {
            // 最大距離に制限
            newDistance = 3500;
        }

        if (cameraController != null)
        {
            cameraController.SetDistance(newDistance);
        }
    }
}
