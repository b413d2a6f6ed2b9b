/*
 * Toggles the shared control mode Startmen.ctrp between 0 and 2, writes the matching instructions
 * into SpText and shows or hides Startmen.targetmpt to match. The hover hint text also depends on
 * the current ctrp value.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;//イベントシステム
public class Mapturn: MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Text SpText;
    void Start()
    {

    }
    void Update()
    {

    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.targetstm.transform.localPosition = new Vector3(45f, 240f, 0);
        // Only 0 gets the first hint; any other value, including 2, gets the second.
        if (Startmen.ctrp == 0)
        {
            StmText.text = "地図を回転。マウス右で切替可。\r\n";
        }
        else
        {
            StmText.text = "地図を移動。マウス右で切替可。\r\n";
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }

    public void ClickTest()
    {
        // Any non-zero value resets to 0, so repeated clicks alternate between 0 and 2.
        if (Startmen.ctrp == 0)
        {
            Startmen.ctrp = 2;
            SpText.text = "（）地図を回転する。\r\n";
            Startmen.targetmpt.gameObject.SetActive(true);
        }
        else
        {
            Startmen.ctrp = 0;
            SpText.text = "←→地図を移動する。\r\n";
            // Appends a second line to the text set just above.
            SpText.text += "\u3000いつでもマウスホイールでドラッグすると回転する。\r\n";
            Startmen.targetmpt.gameObject.SetActive(false);

        }
        StmText.text = "";
    }
}
