/*
 * Flips all assigned toggles together. If every toggle is on, all are turned off; otherwise all
 * are turned on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class Cyeckall : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Text SpText;
    public Toggle[] toggles; // 複数のトグルを参照するために配列を使用

    void Start() { }

    // ポインタがオブジェクトに入ったときの処理
    public void OnPointerEnter(PointerEventData eventData)
    {
        StmText.text = "すべての名前の表示・非表示。";
    }
    public void OnPointerExit(PointerEventData eventData)
    { StmText.text = "↑ キャンセルはクリック。"; }

    public void ClickTest()
    {
        // すべてのトグルがオンかどうかを確認
        bool allOn = true;

        // The first toggle found off ends the scan. For example, with on, off, on, allOn is false,
        // so all three are turned on. With an empty array, allOn stays true and nothing is set.
        foreach (Toggle tog in toggles)
        {
            if (!tog.isOn)
            {
                allOn = false;
                break;
            }
        }

        // すべてオンなら全てオフ、そうでないときは全てオンにする
        bool newState = !allOn; // 現在のすべてのトグルがオンならオフにする

        // 全てのトグルに新しい状態を設定
        foreach (Toggle tog in toggles)
        {
            tog.isOn = newState;
        }
    }
}
