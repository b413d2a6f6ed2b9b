/*
 * Resets the text of the current named object to the default spacing and size, and stores those
 * defaults in the shared Startmen fields.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;

public class Defort : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text SpText;
    private TextMeshPro Name0;
    private TextMeshPro Name1;
    private TextMeshPro Name2;

    void Start() { }

    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "文字の大きさ、幅を標準にする。\r\n";
    }
    public void OnPointerExit(PointerEventData eventData)
    { }

    public void Clicktest()
    {
        // This needs a scene object named "Dekigoto" plus Startmen.jnr with MainText, SubText and
        // TateText children, each carrying a TextMeshPro.
        GameObject obj = GameObject.Find("Dekigoto" + Startmen.jnr);
        Transform SMnam0 = obj.transform.Find("MainText"); Transform SMnam1 = obj.transform.Find("SubText"); Transform SMnam2 = obj.transform.Find("TateText");

        Name0 = SMnam0.GetComponent<TextMeshPro>(); Name1 = SMnam1.GetComponent<TextMeshPro>(); Name2 = SMnam2.GetComponent<TextMeshPro>();

        // All three texts receive the same values, which are also written back to Startmen.shb and
        // Startmen.fsz for later edits.
        Startmen.shb = -25; Name0.characterSpacing = Startmen.shb; Name1.characterSpacing = Startmen.shb; Name2.characterSpacing = Startmen.shb;
        Startmen.fsz = 80; Name0.fontSize = Startmen.fsz; Name1.fontSize = Startmen.fsz; Name2.fontSize = Startmen.fsz;
    }
}
