/*
 * Start registers listeners so that selecting the TMP input field calls OnFocus(true) and
 * deselecting it calls OnFocus(false).
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Windows.Forms;
using static UnityEngine.GraphicsBuffer;
using UnityEngine.Experimental.Rendering;
using UnityEngine.SceneManagement;


public class InpFocus : MonoBehaviour
{
    public TMP_InputField inputField;

    void Start()
    {
        inputField.onSelect.AddListener((string text) => { OnFocus(true); });
        inputField.onDeselect.AddListener((string text) => { OnFocus(false); });
    }

    void OnFocus(bool isFocused)
    {
    }
}
