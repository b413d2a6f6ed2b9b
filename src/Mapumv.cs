/*
 * Button that moves the shared map object Startmen.targetsea 200 world units toward positive z per
 * click, with a hover hint while the pointer is over it.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;//イベントシステム
public class Mapumv: MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.targetstm.transform.localPosition = new Vector3(110f, 234f, 0);
        StmText.text = "地図を上に移動。";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }
    void Update()
    {
    }
    public void ClickTest()
    {
            // Copies the position, changes z and writes the whole vector back, because Vector3 is
            // a value type.
            Vector3 v3 = Startmen.targetsea.position;
            v3.z += 200f;
            Startmen.targetsea.transform.position = v3;
    }
}
