/*
 * Raises the terrain one step per click through the shared Startmen.tks counter, mirroring Mhtdwn.
 * Each step sets every listed terrain's height scale to 3.5 times the counter, within a 1 to 31
 * range. Hovering moves Startmen.targetstm to a different spot than Mhtdwn and shows a hint in
 * StmText, and leaving clears the text. Start caches the AudioSource played on each accepted
 * click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class Mhtup : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Terrain[] terrains;

    // サウンドファイルを格納する
    public AudioClip piron;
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
        Startmen.targetstm.transform.localPosition = new Vector3(220f, 240f, 0f);
        StmText.text = "山を高くする。";

    }
    //マウス・カーソルが物体から離れたときに呼ばれるイベント関数
    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }

    public void ClickTest()
    {

        // The counter stops at 10; further clicks do nothing and play no sound.
        if (Startmen.tks >= 10)
            return;

        // オーディオソースにサウンドファイルを割り当て、再生する
        audioSource.PlayOneShot(piron);

        // Incremented before the loop, so the new height uses the raised value.
        Startmen.tks = Startmen.tks + 1;
        foreach (Terrain terrain in terrains)
        {
            // terrain is null
            if (terrain == null)
                continue;

            // Retrieve terrain data
            TerrainData tData = terrain.terrainData;


            // Calc new height
            float newHeight = 3.5f * Startmen.tks;
            // The same string is written once per terrain; a value of 2 is labelled as the
            // baseline.
            if (Startmen.tks == 2)
            {
                StmText.text = "高さ: " + Startmen.tks.ToString() + " (基準)";
            }
            else
            {
                StmText.text = "高さ: " + Startmen.tks.ToString();
            }

            // Set new terrain heightmap scale
            tData.size = new Vector3(tData.size.x, Mathf.Clamp(newHeight, 1f, 31f), tData.size.z);

        }
    }

}
