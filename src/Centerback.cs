/*
 * Resets the view: the sea goes back to the origin, each terrain is flattened to a small height,
 * and the camera is placed above the center looking down. A Cameraturn found in the scene is used
 * when none was assigned.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;

public class Centerback : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Transform sea;
    public Terrain[] terrains;

    // カメラスクリプトへの参照
    public Cameraturn cameraController;

    void Start()
    {
        // カメラスクリプトの参照がnullの場合は自動取得
        if (cameraController == null)
        {
            cameraController = FindObjectOfType<Cameraturn>();
        }
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.targetstm.transform.localPosition = new Vector3(95, 240, 0);
        StmText.text = "地図を中央に戻す";
    }
    public void OnPointerExit(PointerEventData eventData)
    { StmText.text = ""; }

    public void ClickTest()
    {
        // This click sets the shared Startmen.tks to 2.
        Startmen.tks = 2;

        sea.position = new Vector3(0f, 0f, 0f);   // 海の位置を原点に戻す

        foreach (Terrain terrain in terrains)
        {
            // Null entries in the terrains array are skipped.
            if (terrain == null) continue;
            TerrainData terrainData = terrain.terrainData;

            // 起伏を抑制する
            float currentHeight = 7;

            // 必要ならクランプ（負値やゼロ回避対策）
            currentHeight = Mathf.Clamp(currentHeight, 1f, 29f);
            // Only the vertical size changes, to 7; x and z keep their values, so the footprint
            // stays the same while the relief shrinks.
            terrainData.size = new Vector3(terrainData.size.x, currentHeight, terrainData.size.z);

        }
        // Startmen.targetc is placed 700 units above the origin and pitched 90 degrees to look
        // straight down.
        Startmen.targetc.position = new Vector3(0f, 700f, 0f);
        Startmen.targetc.rotation = Quaternion.Euler(90f, 0f, 0f);

        // Cameraturn also gets its pitch reset to 90, so its next wheel or drag update starts from
        // the top-down view.
        if (cameraController != null)
        {
            cameraController.MoveCameraToFixedPosition();
        }
    }
}
