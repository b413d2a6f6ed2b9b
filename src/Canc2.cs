/*
 * Deletes the record chosen in Startmen.nbr, removes its scene object, and rewrites the whole save
 * file from Startmen.dbdata. The table is indexed [column, row]. Row 0 holds the header, and rows
 * 1 to Startmen.bng hold records. The hover handlers move the shared Startmen.targetstm label and
 * explain what a click would do.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using TMPro;
using System.IO;

public class Canc2 : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{ 
    public Text StmText;
    public Text SpText;
    public AudioClip shu;
    private AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // An nbr of 0 means no name has been picked; Gamencl sets it when a "Dkgt" object is
        // clicked.
        if (Startmen.nbr <= 0)
        {
            Startmen.targetstm.transform.localPosition = new Vector3(335, 240, 0); // ターゲットオブジェクトを移動
            StmText.text = "まず削除する名前をクリック。";
        }
        else
        {
            Startmen.targetstm.transform.localPosition = new Vector3(375, 240, 0); // ターゲットオブジェクトを移動
            StmText.text = "「" + Startmen.dbdata[1, Startmen.nbr] + "」を削除。"; // が表示されたらメッセージ
        }
    }
    public void OnPointerExit(PointerEventData eventData)
    { StmText.text = ""; }

    public void ClickTest()
	{    
        if (Startmen.nbr == 0) { return; }
        // Deleting is refused while an add or edit (tkss above 0) is in progress.
        if(Startmen.tkss > 0) { return; }

        audioSource.PlayOneShot(shu);

        // The row is kept but marked "9999", so the writer below skips it.
        Startmen.dbdata[0, Startmen.nbr] = "9999";
        Destroy(GameObject.Find("Dkgt" + Startmen.nbr));
        Startmen.dbdata[1, Startmen.nbr] = "?";

        // The header labels are rewritten into row 0 so that the file's first line is always the
        // header.
        Startmen.dbdata[0, 0] = "番号";
        Startmen.dbdata[1, 0] = "色";
        Startmen.dbdata[2, 0] = "X座標";
        Startmen.dbdata[3, 0] = "Y座標";
        Startmen.dbdata[4, 0] = "Z座標";
        Startmen.dbdata[5, 0] = "角度";
        Startmen.dbdata[6, 0] = "サイズ";
        Startmen.dbdata[7, 0] = "幅";
        Startmen.dbdata[8, 0] = "縦横";

        try
        {
            // The false argument overwrites the file instead of appending to it.
            StreamWriter sw = new StreamWriter(Startmen.svName, false);
            for (int i = 0; i <= Startmen.bng; i++)
            {
                // Rows with an empty number or the "9999" delete mark are left out of the file.
                if (Startmen.dbdata[0, i] == "") { continue; }
                if (Startmen.dbdata[0, i] == "9999") { continue; }
                for (int j = 0; j <= 7; j++)
                {
                    sw.Write(Startmen.dbdata[j, i] + ","); 
                }
                // Columns 0 to 7 each end with a comma, and column 8 ends the line, giving nine
                // comma-separated fields per record.
                sw.WriteLine(Startmen.dbdata[8, i]);   
            }
            sw.Close();
        }
        catch { Startmen.nbr = 0; StmText.text = "名前データ書き込エラー!!\r\n"; SpText.text = "\r\n"; return; }

        // The selection is cleared only after a successful write. The catch path above clears it
        // as well.
        Startmen.nbr = 0;
        StmText.text = "削除完了。";
        SpText.text = "削除完了。\r\n";
    }
}
