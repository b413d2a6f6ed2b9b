/*
 * Switches the selected name between a vertical and a horizontal layout, using Startmen.ttgk as
 * the mode flag that the rotate buttons also read. Hovering shows a hint chosen by that flag.
 * Clickty finds the "Dekigoto" object for Startmen.jnr and moves the name into the matching text
 * child. It then resizes that object's box collider to the new text width and flips the button
 * arrow.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Tateyoko : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public UnityEngine.UI.Text SpText;
    TextMeshPro Name0;
    TextMeshPro Name1;
    TextMeshPro Name2;
    public UnityEngine.UI.Button targetButton;
    private TextMeshProUGUI buttonText;
    void Start()
    {
        // The button's label is a TextMeshProUGUI child, and Clickty rewrites it to "↓" or "→" to
        // show the current mode.
        buttonText = targetButton.GetComponentInChildren<TextMeshProUGUI>();
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        // ttgk 0 means the name is horizontal now, so the hint offers the vertical layout; any
        // other value offers the horizontal one.
        if (Startmen.ttgk == 0)
        {
            SpText.text = "↓縦書きにする\r\n";
        }
        else
        {
            SpText.text = "→横書きにする\r\n";
        }
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text =  "";
    }
    void Update()
    {

    }
    public void Clickty()
    {
        GameObject Text0 = GameObject.Find("Dekigoto" + Startmen.jnr);
        Transform childTransform = Text0.transform.Find("MainText");
        Transform childT1 = Text0.transform.Find("SubText");
        Transform childT2 = Text0.transform.Find("TateText");
        Name0 = childTransform.GetComponent<TextMeshPro>();
        Name1 = childT1.GetComponent<TextMeshPro>();
        Name2 = childT2.GetComponent<TextMeshPro>();

        // Taken before the vertical branch overwrites Startmen.kakudo, and used only by the
        // horizontal branch. C# % keeps the sign of the angle, so -450 gives -90.
        float kako = Startmen.kakudo % 360;//余りを取得
        // The object must carry a BoxCollider; with any other collider type the cast gives null.
        BoxCollider bc = Text0.transform.GetComponent<Collider>() as BoxCollider;
        if (Startmen.ttgk == 0)
        {
            Name2.characterSpacing = Startmen.shb;
            Name2.fontSize = Startmen.fsz;
            Startmen.kakudo = 90;
            Vector3 kakudo = Text0.transform.localEulerAngles;
            kakudo.x = 0;
            // The vertical layout uses a fixed 90 degrees, replacing whatever angle the rotate
            // buttons had set.
            kakudo.y = Startmen.kakudo;
            kakudo.z = 0;
            Text0.transform.localEulerAngles = kakudo;
            // Puts one character on each line, so "ABC" becomes "A\nB\nC" in TateText.
            string fname = string.Join("\n", Startmen.bkifname.ToCharArray());
            Name2.SetText(fname, true);
            Vector2 size = Name2.GetPreferredValues();
            // コライダーのサイズに適用
            bc.size = new Vector3(1.5f * size.x, 2, 8);
            // The width is 1.5 times the preferred text width and the centre is 0.7 times it. A
            // preferred width of 10 gives size (15, 2, 8) and centre (7, 0, 0).
            bc.center = new Vector3(0.7f * size.x, 0, 0);
            Name0.SetText("", true);
            Name1.SetText("", true);
            Startmen.ttgk = 1;
            buttonText.text = "↓";
        }
        else
        {
            Startmen.ttgk = 0;
            // Angles within 90 degrees of zero, with either sign, go to MainText and the rest go
            // to SubText, the same test the rotate buttons use. For example, a kako of 120 picks
            // SubText.
            if ((kako >= -90 && kako <= 90) || (kako >= -360 && kako <= -270) || (kako >= 270 && kako <= 360))
            {
                Name0.SetText(Startmen.bkifname, true);
                Name1.SetText("", true);
                Name0.characterSpacing = Startmen.shb;
                Name0.fontSize = Startmen.fsz;
                Vector2 size = Name0.GetPreferredValues();
                // コライダーのサイズに適用
                bc.size = new Vector3(1.5f * size.x, 2, 8);
                bc.center = new Vector3(0.7f * size.x, 0, 0);
            }
            else
            {
                Name1.SetText(Startmen.bkifname, true);
                Name0.SetText("", true);
                Name1.characterSpacing = Startmen.shb;
                Name1.fontSize = Startmen.fsz;
                Vector2 size = Name1.GetPreferredValues();
                // コライダーのサイズに適用
                bc.size = new Vector3(1.5f * size.x, 2, 8);
                bc.center = new Vector3(0.7f * size.x, 0, 0);
            }
            Name2.SetText("", true);
            buttonText.text = "→";
        }
        SpText.text =  "";
    }
}
