/*
 * Narrows the character spacing of the current Dekigoto object's three text children by 5 per
 * click, down to -55. The value is stored in Startmen.shb, which the widening control also
 * changes. Displayed spacing is shb plus 25, so the limit reads as -30. When Startmen.ttgk is 1,
 * the vertical-writing case, a click only plays the sound and shows a warning.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;


public class Habass : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    //マウス判定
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

    //文字幅用
    public void OnPointerEnter(PointerEventData eventData)
    {
        float gks = Startmen.shb + 25;
        SpText.text = "文字列の幅を狭める。文字間スペース " + gks.ToString() + "\r\n";

    }

    //カーソルが外れたとき
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }




    public void Clickbig()
    {
        // This check runs before any lookup, so neither the stored spacing nor the text objects
        // change in this case.
        if (Startmen.ttgk == 1)
        {
            //音を鳴らす。
            audioSource.PlayOneShot(bu);
            SpText.text = "縦書きはスペースを変更できない。\r\n";
            return;
        }

        GameObject targetObject = GameObject.Find("Dekigoto" + Startmen.jnr);

        //子要素を取得
        Transform childTransform0 = targetObject.transform.Find("MainText");
        Transform childTransform1 = targetObject.transform.Find("SubText");
        Transform childTransform2 = targetObject.transform.Find("TateText");

        Name0 = childTransform0.GetComponent<TextMeshPro>();
        Name1 = childTransform1.GetComponent<TextMeshPro>();
        Name2 = childTransform2.GetComponent<TextMeshPro>();

        //いつもの処理
        Startmen.shb = Startmen.shb - 5;


        //文字幅用
        if(Startmen.shb <= -55f) 
        {
            //音を鳴らす。
            audioSource.PlayOneShot(bu);
            // Reaching exactly -55 also counts as the limit. A click at -50 gives -55, plays the
            // sound and shows -30 instead of the plain value.
            Startmen.shb = -55f;
            SpText.text = "これ以上狭められない。スペース :-30\r\n";
        }
        else 
        {
            // For example, shb 0 becomes -5 and shows 20.
            float gks = Startmen.shb + 25;
            SpText.text = "スペース :" + gks.ToString() + "\r\n";
        }
        // Spacing is applied to all three texts even after clamping, so they stay in step with
        // Startmen.shb.
        Name0.characterSpacing = Startmen.shb;
        Name1.characterSpacing = Startmen.shb;
        Name2.characterSpacing = Startmen.shb;



    }



}
