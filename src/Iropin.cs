/*
 * When the pointer enters this element, sets the static Startmen.btnin to 2 for other code to
 * read; nothing here resets it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Net.NetworkInformation;
using UnityEngine.EventSystems;


public class Iropin : MonoBehaviour, IPointerEnterHandler
{
    void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.btnin = 2;
    }

    // Update is called once per frame
    void Update()
    {
    }
}
