/*
 * Turns the selected name 5 degrees in the positive direction on each click. The angle is stored
 * in Startmen.kakudo and applied as the y rotation of the "Dekigoto" object for Startmen.jnr. The
 * name is then moved to MainText or SubText by angle, and Startmen.hjdt records which one.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class Turnm : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public UnityEngine.UI.Text SpText;
    TextMeshPro Name0;
    TextMeshPro Name1;

    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "名前を右に回転する。\r\n";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }

    public void ClickTurn()
    {
        SpText.text = "\r\n";
        //マウスクリック検知

        Startmen.kakudo = Startmen.kakudo + 5;
        GameObject Text0 = GameObject.Find("Dekigoto" + Startmen.jnr);
        Vector3 kakudo = Text0.transform.localEulerAngles;
        //角度調整
        kakudo.y = Startmen.kakudo;
        kakudo.x = 0;
        kakudo.z = 0;
        Text0.transform.localEulerAngles = kakudo;
        Transform childTransform = Text0.transform.Find("MainText");
        Transform childT1 = Text0.transform.Find("SubText");
        Name0 = childTransform.GetComponent<TextMeshPro>();
        Name1 = childT1.GetComponent<TextMeshPro>();
        // This is the signed remainder of Startmen.kakudo. Starting from 0, 19 clicks give 95,
        // which picks SubText, and 55 clicks give 275, which picks MainText.
        float kako = kakudo.y % 360;//余りを取得
        if ((kako >= -90 && kako <= 90) || (kako >= -360 && kako <= -270) || (kako >= 270 && kako <= 360))
        {
            Startmen.hjdt = 0;
            Name0.SetText(Startmen.bkifname, true);
            Name1.SetText("", true);
        }
        else
        {
            Startmen.hjdt = 1;
            Name1.SetText(Startmen.bkifname, true);
            Name0.SetText("", true);
        }
        // In vertical mode the name is kept in TateText, so both horizontal texts are cleared
        // after the choice above.
        if (Startmen.ttgk == 1)
        {
            Name0.SetText("", true);
            Name1.SetText("", true);
        }
    }
}
