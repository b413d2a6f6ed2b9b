/*
 * Shows a hint in SpText while the pointer is over this UI element, and clears it when the pointer
 * leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Windows.Forms;
using static UnityEngine.GraphicsBuffer;
using UnityEngine.Experimental.Rendering;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.Security.Policy;
using UnityEngine.SocialPlatforms;
using System.Net.NetworkInformation;

public class Hjsneninp : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text SpText;

    // Start is called before the first frame update
    void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // The hint asks for the start year in half-width characters, with a leading mark for years
        // before the common era.
        SpText.text = "表示する始年を半角で入力。紀元前はーを付ける。\r\n";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }
}
