/*
 * Button that toggles a name-color selection mode, kept in the static nhj flag (0 or 1) and
 * mirrored into Startmen.btnin as 2 or 0. Turning the mode on moves target1 into view and posts
 * instructions. Turning it off moves target1 far below and clears the hint. Clicks are ignored
 * while Startmen.tkss is above 0.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;//イベントシステム
public class Namehj: MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Transform target1;
    public Text StmText;
    public Text SpText;

    public static int nhj;
    void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.targetstm.transform.localPosition = new Vector3(-12f, 240f, 0);
        // While the mode is on, the cancel hint stays up on both pointer enter and exit.
        if (nhj == 1)
        {
            StmText.text = "↑ キャンセルはクリック。";

        }
        else { 
        StmText.text = "名前の表示・非表示。"; 
        }
        SpText.text = "";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (nhj == 1)
        {
            StmText.text = "↑ キャンセルはクリック。";

        }
        else
        { 
        StmText.text = "";
        }
    }

    public void ClickTest()
    {
        if (Startmen.tkss>0) { return; }
        if (nhj == 0)
        {
            nhj = 1;
            Startmen.btnin = 2;
            target1.transform.localPosition = new Vector3(-154f, 156f, 0);
            StmText.text = "↓ 名前の色をチェック。\r\n";
            SpText.text = "キャンセルは「名前」クリック。\r\n";
        }
        else {
            nhj=0;
            Startmen.btnin = 0;
            // Moving target1 to y -5000 puts it out of view without deactivating it.
            target1.transform.localPosition = new Vector3(-154f, -5000f, 0);
            StmText.text = "";
        }
    }
}
