/*
 * Cancels the current add or edit. A tkss of 1 is treated as an add and any other value as a
 * change. The hover text reflects this.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Cansel : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Text SpText;

	public void OnPointerEnter(PointerEventData eventData)
    {
        if (Startmen.tkss == 1)
        {
            SpText.text = "追加をキャンセルする。\r\n";
        }
        else
        {
            SpText.text = "変更をキャンセルする。\r\n";
        }
        StmText.text = "\r\n";
    }
    public void OnPointerExit(PointerEventData eventData)
    {  StmText.text = ""; }

    public void ClickTest()
	{
        // State 2 is only reset to 0; the selection, the panel and the temporary objects are left
        // as they are.
        if (Startmen.tkss == 2) 
        {
            Startmen.tkss = 0;  // 完了
            return; 
        }
        SpText.text = "\r\n";
        Startmen.tkss = 0;
        Startmen.nbr = 0;
        // Temporary "Dek" objects are not destroyed. They are moved far below the map at y =
        // -5000.
        Startmen.targetpn.gameObject.SetActive(false);
        // 一時作成オブジェクトがあれば、削除
        foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Dek"))
        { obj.transform.position = new Vector3(0, -5000, 0); }
        StmText.text = "";
    }
}
