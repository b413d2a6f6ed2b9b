/*
 * Raises the object named "Dekigoto" plus Startmen.jnr by one unit per Clickup call, with a
 * ceiling of 20, and shows the height in SpText. Hover text appears on enter and is cleared on
 * exit. The cached AudioSource plays only when the ceiling is hit, and the final height is stored
 * in Startmen.mht.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class Mups : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    // 他のクラスから参照する変数にはクラスで共通の変数宣言をしておく
    public Text SpText;

    // サウンドファイルを格納する
    public AudioClip bu;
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
        SpText.text = ""; //文字クリア、文字列節約のために文字をクリアしています。
        SpText.text = "文字列の位置を高くする。" + "\r\n";

    }
    //マウス・カーソルが物体から離れたときに呼ばれるイベント関数
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }
    public void Clickup()
    {
        GameObject Dekigoto = GameObject.Find("Dekigoto" + Startmen.jnr);
        Vector3 pos = Dekigoto.transform.position; //今のオブジェクトの位置を取得する
        pos.y++;

        // Example: 19.5 becomes 20.5, takes this branch and is pinned to 20.
        if (pos.y >= 20f)
        {
            // オーディオソースにサウンドファイルを割り当て、再生する
            audioSource.PlayOneShot(bu);
            pos.y = 20f;
            SpText.text = "高さ: 20  これ以上高くできない。" + "\r\n";
        }
        else
        {

            SpText.text = "高さ: " + pos.y.ToString() + "\r\n";
        }
        // Stored after the clamp, matching the position applied below.
        Startmen.mht = pos.y;
        Dekigoto.transform.position = pos;

    }

}
