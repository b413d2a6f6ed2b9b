/*
 * Each frame, this object's material is made either fully transparent or fully opaque, based on
 * how far it is from Startmen.targetc.
 */
using TMPro;
using UnityEngine;

public class Distance : MonoBehaviour
{
    void Update()
    {
        // ターゲットのTransformを取得
        // 現在のオブジェクト（このスクリプトが適用されているオブジェクト）
        float currentDistance = Vector3.Distance(Startmen.targetc.transform.position, transform.position);

        Vector3 direction = Startmen.targetc.transform.position;

        // The sum of the distance and the target's z decides the alpha. For example, a target at z
        // = -360 that is 300 away gives -60 and the object stays opaque. At 400 away the sum is 40
        // and the object turns transparent.
        float toterm = currentDistance + direction.z;

        // distanceに基づいて透明度を設定
        Color color = GetComponent<Renderer>().material.color;

        if (toterm >= 0)
        {
            color.a = 0f; // ターゲットに押されているため透明に
        }
        else
        {
            color.a = 1f; // 押されていない間は不透明
        }

        // オブジェクトの色を設定
        GetComponent<Renderer>().material.color = color;
    }
}
