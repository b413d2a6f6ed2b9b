/*
 * Lets a set of toggles raise or lower groups of "Dkgt" objects by 5000 units on y, matching each
 * toggle's number against column 0 of Startmen.dbdata. Start wires every toggle to
 * OnToggleChanged, which checks the toggle's state and calls the on or off handler.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq; // 必要に応じて追加

public class Togglemanager : MonoBehaviour
{
    public UnityEngine.UI.Text StmText;
    public Toggle[] toggles; // 8個のToggleを登録
    public Transform sea;
    void Start()
    {
        foreach (Toggle togglein in toggles)
        {
            Toggle toggle = togglein; // ローカルコピーを作成

            // The isOn argument is not used; OnToggleChanged reads toggle.isOn itself.
            toggle.onValueChanged.AddListener((isOn) =>
            {
                OnToggleChanged(toggle); // 正しく参照
            });
        }
    }

    void OnToggleChanged(Toggle changedToggle)
    {
        if (changedToggle.isOn)
        {
            OnToggleOn(changedToggle);
        }
        else
        {
            OnToggleOff(changedToggle);
        }
        StmText.text = "↑ キャンセルはクリック。";
    }

    private void OnToggleOn(Toggle toggle)
    {
        for (int n = 1; n <= Startmen.bng; n = n + 1)
        {
            // Rows 1 through Startmen.bng are scanned, and each value must parse as an integer or
            // int.Parse throws.
            int dend = int.Parse(Startmen.dbdata[0, n]);
            int dkan = dend - 8;
            // The toggle must be named "Toggle" followed by a number. "Toggle3" gives 3, which
            // matches rows holding 3 or 11.
            int tg = int.Parse(toggle.name.Replace("Toggle", ""));
            if (dend == tg || dkan == tg)
            {
                // Items with "9999" in row 1 are not raised when switched on, nor lowered when off.
                if (Startmen.dbdata[1, n] != "9999")
                {
                    GameObject target = GameObject.Find("Dkgt" + n);
                    Vector3 Dpsn = target.transform.localPosition;
                    target.transform.localPosition = new Vector3(Dpsn.x, Dpsn.y + 5000, Dpsn.z);
                }
            }
        }
        StmText.text = "↑ キャンセルはクリック。";
    }

    private void OnToggleOff(Toggle toggle)
    {
        for (int n = 1; n <= Startmen.bng; n = n + 1)
        {
            int dend = int.Parse(Startmen.dbdata[0, n]);
            int dkan = dend - 8;
            int tg = int.Parse(toggle.name.Replace("Toggle", ""));
            if ((dend == tg || dkan == tg) && Startmen.dbdata[1, n] != "9999")
            {
                GameObject target = GameObject.Find("Dkgt" + n);
                Vector3 Dpsn = target.transform.localPosition;
                // Subtracts the same 5000 that OnToggleOn adds, so an on followed by an off puts
                // each matched object back at its starting height.
                target.transform.localPosition = new Vector3(Dpsn.x, Dpsn.y - 5000, Dpsn.z);
            }
        }
        StmText.text = "↑ キャンセルはクリック。";
    }
}
