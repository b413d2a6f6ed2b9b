/*
 * Hovering this element shows a set of linked objects, with the set depending on two shared
 * Startmen values. Targets 1, 3 and 4 appear only while Startmen.tkss is 0. Target 16 is hidden
 * and the rest are shown. Startmen.maps then hides one or two map-specific targets again.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Arawa : MonoBehaviour, IPointerEnterHandler
{
    public Transform target1;
    public Transform target2;
    public Transform target3;
    public Transform target4;
    public Transform target5;
    public Transform target6;
    public Transform target7;
    public Transform target8;
    public Transform target9;
    public Transform target10;
    public Transform target11;
    public Transform target12;
    public Transform target13;
    public Transform target14;
    public Transform target15;
    public Transform target16;
    public Transform target17;
    public Transform target18;
    public Transform target19;
    public Transform target20;
    public Text StmText;
    public Text SpText;

    void Start() { }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // A nonzero tkss leaves targets 1, 3 and 4 in whatever state they already had, since
        // nothing here hides them.
        if (Startmen.tkss == 0) { target1.gameObject.SetActive(true); target3.gameObject.SetActive(true); target4.gameObject.SetActive(true);  }
        target2.gameObject.SetActive(true);
        target5.gameObject.SetActive(true);
        target6.gameObject.SetActive(true);
        target7.gameObject.SetActive(true);
        target8.gameObject.SetActive(true);
        target9.gameObject.SetActive(true);
        target10.gameObject.SetActive(true);
        target11.gameObject.SetActive(true);
        target12.gameObject.SetActive(true);
        target13.gameObject.SetActive(true);
        target14.gameObject.SetActive(true);
        target15.gameObject.SetActive(true);
        target16.gameObject.SetActive(false);
        target17.gameObject.SetActive(true);
        target18.gameObject.SetActive(true);
        target19.gameObject.SetActive(true);
        target20.gameObject.SetActive(true);
        // These hide steps must come after the show block above, or the true calls would undo
        // them. For example, maps 2 leaves 15 and 18 hidden. A maps value other than 1, 2 or 3
        // keeps every target except 16 visible.
        if (Startmen.maps == 1)
        {
            target14.gameObject.SetActive(false);
        }
        if (Startmen.maps == 2)
        {
            target18.gameObject.SetActive(false);
            target15.gameObject.SetActive(false);
        }
        if(Startmen.maps == 3)
        {
            target19.gameObject.SetActive(false);
        }
    }
}
