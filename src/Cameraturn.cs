/*
 * An orbit camera that circles the world origin at a given distance and always looks at the
 * origin. Each frame, Update skips input while Startmen.btnin is set, on the frame the right
 * button goes down, or when the pointer is over a "Bton" or "Inpg" UI element. Otherwise the wheel
 * changes the distance, and a left drag (when Startmen.ctrp is set) or a middle drag changes the
 * two angles. UpdateCameraPosition turns the angles and distance into the camera's position. Other
 * scripts call SetDistance and MoveCameraToFixedPosition to place the camera directly.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class Cameraturn : MonoBehaviour
{
    public float sensitivityX = 5.0f; // 感度X
    public float sensitivityY = 5.0f; // 感度Y

    public float scrollSpeed = 500f;   // スクロール速度

    public float minY = 10f;           // 最小 Y 軸角度
    public float maxY = 90f;           // 最大 Y 軸角度

    public float distance = 1300f;     // 視点と注視点の距離

    /// <summary>
    /// The pitch in degrees, kept between 0.5 and 89.9 by dragging but set to 90 by
    /// MoveCameraToFixedPosition.
    /// </summary>
    private float rotationX = 23.75f; // 上下の回転角度
    private float rotationY = 0;   // 左右の回転角度

    private bool isRotating = false;// 回転中か
    private bool firstClick = false;// 最初のクリックか

    private Vector3 lastMousePosition; // 最後のマウスの位置

    public Text SpText;

    void Start()
    {
        // カメラの初期位置と回転の設定
        UpdateCameraPosition();
    }

    public void SetDistance(float newDistance)
    {
        distance = newDistance;
        UpdateCameraPosition();
    }

    void Update()
    {
        // ボタン操作中は無視
        if (Startmen.btnin >= 1) { return; }

        // 右クリックが押された瞬間は無視 （2回回転防止）
        if (Input.GetMouseButtonDown(1))
        {
            // Gamencl switches Startmen.ctrp on this same right-button press, so this frame does
            // no scrolling or dragging at all.
            return;
        }

        PointerEventData eventData = new PointerEventData(EventSystem.current)
        {
            position = Input.mousePosition
        };

        // A hit on any tagged element in the raycast list is enough to block camera input, even
        // when it lies under another UI element.
        if (EventSystem.current.IsPointerOverGameObject())
        {
            List<RaycastResult> results = new List<RaycastResult>();
            EventSystem.current.RaycastAll(eventData, results);
            foreach (RaycastResult result in results)
            {
                if (result.gameObject.CompareTag("Bton"))
                {
                    return; // 他のボタンが押されている場合は、操作を無視
                }
            }
            foreach (RaycastResult result in results)
            {
                if (result.gameObject.CompareTag("Inpg"))
                {
                    return; // 他のボタンが押されている場合は、操作を無視
                }
            }
        }

        // ホイールで地図を伸縮する。
        float scrollInput = Input.GetAxis("Mouse ScrollWheel") * scrollSpeed;
        if (scrollInput != 0f)
        {
            // The step scales with the current distance, truncated to whole units. For example, at
            // distance 1300 with scrollInput 1 the step is 260, which gives 1040. A large step can
            // overshoot, so the clamps below keep the distance between 25 and 3500.
            distance -= (int)(distance / 5.0f) * scrollInput;
            if (distance <= 25) { distance = 25; }
            if (distance >= 3500) { distance = 3500; }
            // 更新
            UpdateCameraPosition();
        }
        
        // A left drag rotates only in rotate mode (ctrp is 1 or more). A middle drag below rotates
        // in either mode.
        if (Startmen.ctrp >= 1 && Input.GetMouseButtonDown(0)) // 最初のクリック
        {
            isRotating = true;
            firstClick = true;
            lastMousePosition = Input.mousePosition;
            Cursor.lockState = CursorLockMode.Locked;   // カーソルを固定
            Cursor.visible = false;           		// カーソルを非表示にする
            SpText.text = ""; // 最後の操作メッセージを削除
        }

        if (Input.GetMouseButtonUp(0))        // クリックを離すと回転を終了
        {
            // The cursor is restored only if a drag was active, so a plain left release in move
            // mode leaves the cursor state alone.
            if (isRotating)
            {
                isRotating = false;
                Cursor.lockState = CursorLockMode.None;   // カーソルの固定を解除
                Cursor.visible = true;            // カーソルを表示する
            }
        }

        // 地図更新
        if (Input.GetMouseButtonDown(2))
        {
            // 中央ボタン押下
            isRotating = true;
            firstClick = true;
            lastMousePosition = Input.mousePosition;
            Cursor.lockState = CursorLockMode.Locked; 	// カーソルを固定
            Cursor.visible = false;           		// カーソルを非表示にする
            SpText.text = ""; // 最後の操作メッセージを削除
        }
        if (Input.GetMouseButtonUp(2))
        {
            // 中央ボタンを離した
            isRotating = false;
            Cursor.lockState = CursorLockMode.None;   // カーソルの固定を解除
            Cursor.visible = true;            // カーソルを表示する
        }

        // 回転中ならマウス移動を取得して回転を更新
        if (isRotating)
        {
            // 最初のクリック時は deltaMouse を 0 に設定
            if (firstClick)
            {
                // The first frame after a press adds no rotation. Rotation then comes from the
                // Mouse X/Y axis deltas, not from lastMousePosition.
                lastMousePosition = Input.mousePosition;
                firstClick = false;
                return; // 最初のクリックではdeltaMouseをゼロに
            }

            // マウスの移動量を取得
            float deltaMouseX = Input.GetAxis("Mouse X") * sensitivityX;
            float deltaMouseY = Input.GetAxis("Mouse Y") * sensitivityY;

            rotationY += deltaMouseX; // 左右回転
            // Moving the mouse up lowers the pitch, which brings the camera down toward the
            // horizon.
            rotationX -= deltaMouseY; // 上下回転

            // rotationXを0.1～89.9度に制限
            rotationX = Mathf.Clamp(rotationX, 0.1f, 89.9f);
            // Together with the clamp, this gives an effective pitch range of 0.5 to 89.9 degrees.
            if (rotationX <= 0.5f){ rotationX = 0.5f; }

            // カメラの位置を更新／
            UpdateCameraPosition();
        }
    }

    public void UpdateCameraPosition()
    {
        // 回転クォータニオンで位置を求める
        Quaternion rotation = Quaternion.Euler(rotationX, rotationY, 0);
        // The offset (0, 0, -distance) is rotated by pitch and yaw. For example, with pitch 90 and
        // yaw 0 the camera sits at (0, distance, 0), straight above the origin.
        Vector3 position = rotation * new Vector3(0, 0, -distance);
        // カメラの位置と回転を設定
        transform.position = position;
        // 視点を中央に向ける
        transform.LookAt(Vector3.zero);
    }
    public void MoveCameraToFixedPosition()
    {
        rotationX = 90f; // 上空90度固定
        rotationY = 0f;
        UpdateCameraPosition();

        isRotating = false;
        // Setting firstClick means the next drag frame is again skipped before any rotation is
        // added.
        firstClick = true;
    }
}
