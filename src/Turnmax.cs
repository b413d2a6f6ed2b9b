/*
 * Sets the selected name to 180 degrees around y and writes it into SubText with the shared
 * spacing and font size. It sets Startmen.hjdt to 1 and clears MainText. In vertical mode SubText
 * is cleared as well, so TateText remains the shown text.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class Turnmax : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public UnityEngine.UI.Text SpText;
    TextMeshPro Name0;
    TextMeshPro Name1;
    TextMeshPro Name2;

    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "名前を左水平位置にする。\r\n";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }
    public void ClickTurn()
    {
        SpText.text = "\r\n";
        //マウスクリック検知
        //左水平は180度
        Startmen.kakudo = 180;
        GameObject Text0 = GameObject.Find("Dekigoto" + Startmen.jnr);
        Vector3 kakudo = Text0.transform.localEulerAngles;
        //角度調整
        kakudo.y = Startmen.kakudo;
        kakudo.x = 0;
        kakudo.z = 0;
        // All three angles are rewritten, so any x or z tilt on the object is removed.
        Text0.transform.localEulerAngles = kakudo;

        Transform childTransform = Text0.transform.Find("MainText");
        Transform childT1 = Text0.transform.Find("SubText");
        Transform childT2 = Text0.transform.Find("TateText");
        Name0 = childTransform.GetComponent<TextMeshPro>();
        Name1 = childT1.GetComponent<TextMeshPro>();
        Name2 = childT2.GetComponent<TextMeshPro>();
        Name1.SetText(Startmen.bkifname, true);
        Name0.SetText("", true);
        // Uses Startmen.shb and fsz, the same values that Tateyoko and Tuika apply to the name
        // texts.
        Name1.characterSpacing = Startmen.shb;
        Name1.fontSize = Startmen.fsz;
        Startmen.hjdt = 1;
        // In vertical mode the name is kept in TateText, so the SubText just filled is blanked
        // again.
        if (Startmen.ttgk == 1)
        {
            Name1.SetText("", true);
        }
    }
}
