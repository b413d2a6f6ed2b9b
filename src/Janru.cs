/*
 * Shows a hover hint, and Changejr swaps which Dekigoto object is displayed when a Dropdown
 * changes. Every Dek-tagged object is moved far below the scene. The chosen one is then placed at
 * the height and yaw stored in Startmen, and Startmen.bkifname is copied, with its spacing and
 * size, into one of its three TextMeshPro children.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using UnityEngine.EventSystems;

public class Janru : MonoBehaviour, IPointerEnterHandler
{
    public Text SpText;
    TextMeshPro Name0;
    TextMeshPro Name1;
    TextMeshPro Name2;

    void Start()
    {
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "文字の色を変更する。\r\n";
    }
    public void Changejr(Dropdown dropdown)
    {
        // すべてのオブジェクトを非表示にします
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Dek"))
        {
            // Moving objects to y = -5000 hides them without deactivating them, so GameObject.Find
            // can still locate the chosen one below.
            obj.transform.position = new Vector3(0f, -5000f, 0f);
        }
        int value = dropdown.value;
        // The dropdown index becomes the name suffix: index 2 stores "2" and selects Dekigoto2. If
        // no object has that name, numbersObj1 is null and the next line throws.
        Startmen.jnr = value.ToString();
        Startmen.bkjnr = Startmen.jnr;
        // 選択した項目に対応するオブジェクトを表示します
        GameObject numbersObj1 = GameObject.Find("Dekigoto" + Startmen.jnr);
        numbersObj1.transform.position = new Vector3(0f, Startmen.mht, 0f);
        Vector3 rotation13 = numbersObj1.transform.localEulerAngles;
        rotation13.y = Startmen.kakudo;
        rotation13.x = 0f;
        rotation13.z = 0f;
        numbersObj1.transform.localEulerAngles = rotation13;
        Transform t1r = numbersObj1.transform.Find("MainText");
        Transform t1n = numbersObj1.transform.Find("SubText");
        Transform t1h = numbersObj1.transform.Find("TateText");
        Name0 = t1r.GetComponent<TextMeshPro>();
        Name1 = t1n.GetComponent<TextMeshPro>();
        Name2 = t1h.GetComponent<TextMeshPro>();
        // An hjdt value of 0 puts the text in MainText, and any other value puts it in SubText.
        // The unused child is cleared, so only one of the two shows.
        if (Startmen.hjdt == 0)
        {
            Name0.SetText(Startmen.bkifname);
            Name0.characterSpacing = Startmen.shb;
            Name0.fontSize = Startmen.fsz;
            Name1.SetText("");
        }
        else
        {
            Name1.SetText(Startmen.bkifname);
            Name1.characterSpacing = Startmen.shb;
            Name1.fontSize = Startmen.fsz;
            Name0.SetText("");
        }
        // A ttgk value of 1 overrides the choice above. The text is stacked one character per line
        // in TateText, so "ABC" becomes "A\nB\nC", and both other children are cleared.
        if (Startmen.ttgk == 1)
        {
            // 文字の間に\nを挿入する
            string modifiedText = string.Join("\n", Startmen.bkifname.ToCharArray());
            Name2.characterSpacing = Startmen.shb;
            Name2.fontSize = Startmen.fsz;
            Name2.SetText(modifiedText);
            Name0.SetText("");
            Name1.SetText("");
        }
        else
        {
            Name2.SetText("");
        }
    }
}
