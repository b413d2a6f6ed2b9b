/*
 * Lowers the terrain one step per click using the shared step counter Startmen.tks, which Mhtup
 * raises. Each step sets every listed terrain's height scale to 3.5 times the counter, within a 1
 * to 29 range. Hovering moves Startmen.targetstm and shows a hint in StmText, and leaving clears
 * the text. Start caches the AudioSource that ClickTest plays on each accepted click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class Mhtdwn : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Terrain[] terrains;

    // サウンドファイルを格納する
    public AudioClip ta;
    AudioSource audioSource;

    /// <summary>
    /// 初期化処理
    /// </summary>
    void Start()
    {

        // AudioSourceコンポーネントを取得し、変数に格納
        audioSource = GetComponent<AudioSource>();

    }

    //マウス・カーソルが指定オブジェクトに乗った時に呼び出されるイベント関数
    public void OnPointerEnter(PointerEventData eventData)
    {
        //文字表示。
        Startmen.targetstm.transform.localPosition = new Vector3(253f, 240f, 0f);
        StmText.text = "山を低くする。";

    }
    //マウス・カーソルが物体から離れたときに呼ばれるイベント関数
    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }

    public void ClickTest()
    {
        // At zero the click is ignored, with no sound and no text update.
        if (Startmen.tks <= 0)
            return;

        // オーディオソースにサウンドファイルを割り当て、再生する
        audioSource.PlayOneShot(ta);
        // Decremented before the loop, so the height below uses the new value.
        Startmen.tks--;
        foreach (Terrain terrain in terrains)
        {
            // terrain is null
            if (terrain == null)
                continue;

            // Retrieve terrain data
            TerrainData tData = terrain.terrainData;

            // Calc new height
            float newHeight = 3.5f * Startmen.tks;
            // The text depends only on the counter, so each terrain rewrites the same string; a
            // value of 2 is marked as the baseline.
            if (Startmen.tks == 2)
            {
                StmText.text = "高さ: " + Startmen.tks.ToString() + " (基準)";
            }
            else
            {
                StmText.text = "高さ: " + Startmen.tks.ToString();
            }

            // Set new terrain heightmap scale
            tData.size = new Vector3(tData.size.x, Mathf.Clamp(newHeight, 1f, 29f), tData.size.z);

        }
    }

}
