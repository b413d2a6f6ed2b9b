/*
 * While Startmen.tkss is non-zero, copies the input field's text every frame into the labels of
 * the object named Dekigoto followed by Startmen.jnr. Empty input is shown as □□. With
 * Startmen.ttgk equal to 1, the text goes only into the vertical label, one character per line.
 * Otherwise it goes into the main label if that already holds text, and into the sub label if not.
 */
using UnityEngine;
using TMPro; // TextMeshProを使うためには必要

public class Mojket: MonoBehaviour
{
    public TMP_InputField tmpInputField;

    private TextMeshPro Name0;   //生成した自身の本文名
    private TextMeshPro Name1;   //生成した自身の副文名
    private TextMeshPro Name2;   //生成した自身の縦副文名

    void Start()
    {
    
    }
    void Update()
    {
        if (Startmen.tkss == 0) { return; }
        // Looked up by name every frame, so an object with that exact name has to exist whenever
        // tkss is non-zero.
        GameObject dk = GameObject.Find("Dekigoto" + Startmen.jnr);

        Startmen.bkifname = tmpInputField.text;
        if (Startmen.bkifname == "")
        {
            Startmen.bkifname = "□□";
        }

        Transform targetm = dk.transform.Find("MainText");  //本文名
        Transform targets = dk.transform.Find("SubText");   //副文名
        Transform targett = dk.transform.Find("TateText");  //縦副文名
        Name0 = targetm.GetComponent<TextMeshPro>();
        Name1 = targets.GetComponent<TextMeshPro>();
        Name2 = targett.GetComponent<TextMeshPro>();

        if (Startmen.ttgk == 1)
        { // 1文字ずつ改行して縦書きにする
            char[] moji = Startmen.bkifname.ToCharArray();
            // For the input AB, this gives A, a newline, then B.
            string resultString = string.Join("\n", moji);

            Name2.SetText(resultString);
            Name0.SetText("");
            Name1.SetText("");

            return;
        }

        // A non-empty main label stays the target, so the choice persists across frames; when it
        // is empty, the sub label receives the text.
        if (Name0.text != "")
        {
            Name0.SetText(Startmen.bkifname);
            Name1.SetText("");
        }
        else
        {
        Name1.SetText(Startmen.bkifname);
            Name0.SetText("");
        }
        Name2.SetText("");
    }
}
