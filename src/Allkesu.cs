/*
 * Hovering this element hides every active object tagged "Bton", such as the shown buttons.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Allkesu : MonoBehaviour, IPointerEnterHandler
{
	void Start() { }
	public void OnPointerEnter(PointerEventData eventData)
	{
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Bton"))
		{ obj.SetActive(false); }
	}
}
