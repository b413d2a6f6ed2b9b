/*
 * Shrinks the font of the current Dekigoto object's three text children by 5 per click, down to a
 * floor of 35. The size is kept in Startmen.fsz, which the enlarge control also changes. Hovering
 * shows the size divided by 5 in SpText, and leaving clears it.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;


public class Fontsms : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text SpText;

    //動かす対象フォルダ
    TextMeshPro Name0, Name1, Name2;

    //ボタン用
    public AudioClip bu;
    private AudioSource audioSource;


    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }


    //文字縮小
    public void OnPointerEnter(PointerEventData eventData)
    {
        int ff = (int)Startmen.fsz / 5;
        SpText.text = "文字を縮小する。文字サイズ " + ff.ToString() + "\r\n";
    }

    //カーソルが外れたとき
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }





    public void Clicksmall()
    {
        // The object is looked up again on each click from Startmen.jnr. It must be active and
        // have MainText, SubText and TateText children with TextMeshPro, or a
        // NullReferenceException follows.
        GameObject targetObject = GameObject.Find("Dekigoto"+Startmen.jnr);

        //子要素を取得
        Transform childTransform0 = targetObject.transform.Find("MainText");
        Transform childTransform1 = targetObject.transform.Find("SubText");
        Transform childTransform2 = targetObject.transform.Find("TateText");

        Name0 = childTransform0.GetComponent<TextMeshPro>();
        Name1 = childTransform1.GetComponent<TextMeshPro>();
        Name2 = childTransform2.GetComponent<TextMeshPro>();

        //いつもの処理
        Startmen.fsz = Startmen.fsz - 5;
        // The float is cast before dividing, so 37.5 gives 37 / 5 = 7.
        int ff = (int)Startmen.fsz / 5;
        SpText.text = "文字を縮小する。文字サイズ " + ff.ToString() + "\r\n";

        // At 35, a click gives 30. The size is put back to 35, the warning sound plays and the
        // size message is replaced.
        if (Startmen.fsz < 35f)
        {
            //音を鳴らす。
            audioSource.PlayOneShot(bu);
            Startmen.fsz = 35f;
            SpText.text = "これ以上小さくできない。";
        }


        //変数に入れて対象フォルダに代入し実行
        Name0.fontSize = Startmen.fsz;
        Name1.fontSize = Startmen.fsz;
        Name2.fontSize = Startmen.fsz;



    }


}
