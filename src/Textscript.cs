/*
 * Finds the TMP_InputField on the scene object "Hjsnen" at start, and InputName reads its current
 * text into a local.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Textscript : MonoBehaviour
{
    private TMP_InputField _inputField;
    void Start()
    {
        _inputField = GameObject.Find("Hjsnen").GetComponent<TMP_InputField>();
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void InputName()
    {
        string input = _inputField.text;
    }
}
