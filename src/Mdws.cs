/*
 * Raises no height but lowers one: each Clickdw call finds the object named "Dekigoto" plus
 * Startmen.jnr, moves it down one unit with a floor of -1, and shows the new height in SpText.
 * Hovering shows a hint in SpText, and leaving clears it. Start caches the AudioSource that
 * Clickdw plays only when the floor is reached. Clickdw also copies the final height into the
 * shared Startmen.mht.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class Mdws : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text SpText;

    private TextMeshPro Name0;
    private TextMeshPro Name1;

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
        SpText.text = "文字列の位置を低くする。" + "\r\n";

    }
    //マウス・カーソルが物体から離れたときに呼ばれるイベント関数
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }
    public void Clickdw()
    {
        GameObject Dekigoto = GameObject.Find("Dekigoto" + Startmen.jnr);
        Vector3 pos = Dekigoto.transform.position;
        pos.y = pos.y - 1f;

        // Example: from y = -0.5 the step gives -1.5, which takes this branch and is pinned to -1;
        // from y = 0 it gives exactly -1, which also takes this branch and plays the sound.
        if (pos.y <= -1f)
        {
            // オーディオソースにサウンドファイルを割り当て、再生する
            audioSource.PlayOneShot(bu);
            pos.y = -1f;
            SpText.text = "高さ: -1  これ以上低くできない。" + "\r\n";
        }
        else
        {
            SpText.text = "高さ: " + pos.y.ToString() + "\r\n";
        }
        // Written after clamping, so Startmen.mht and the object's position always hold the same
        // value.
        Startmen.mht = pos.y;
        Dekigoto.transform.position = pos;

    }

}
