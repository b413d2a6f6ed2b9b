/*
 * Turns a left click into a selection. Unless Startmen.tkss is positive, a ray from the main
 * camera through the cursor picks an object. A name starting with Dkgt plays a tap sound, stores
 * its number in Startmen.nbr and labels SpText from row 1 of Startmen.dbdata. Any other hit resets
 * Startmen.nbr to 0.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;
using System;
using UnityEngine.SceneManagement;


public class Dkin : MonoBehaviour
{
    //タップ音用
    private AudioSource audioSource;

    /// <summary>
    /// Colliders beyond this range count as a miss, and a miss leaves Startmen.nbr unchanged.
    /// </summary>
    public float distance = 4000f;
    public Text SpText;
    public AudioClip ta;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }



    void Update()
    {
        if (Startmen.tkss > 0)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {

            //レイ取得用
            Ray mouseRay;
            RaycastHit hit;
            hit = new RaycastHit();

            mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition);
            //クリックした時
            if (Physics.Raycast(mouseRay, out hit, distance))
            {
                //変更対象外棒だったら出る
                string clickName = hit.collider.gameObject.name;
                // For a hit named Dkgt12, Startmen.nbr becomes 12. The text left after removing
                // Dkgt must be an integer, or int.Parse throws.
                if (!clickName.StartsWith("Dkgt", StringComparison.Ordinal))
                {

                    //このまま次
                    Startmen.nbr = 0;
                    return;
                }

                //音を追加する
                audioSource.PlayOneShot(ta);

                // 名前から表示命令用数値を決める
                string ilist = clickName.Replace("Dkgt", "");
                //決めた値を入れる
                Startmen.nbr = int.Parse(ilist);


                //見出し
                SpText.text = "「" + Startmen.dbdata[1, Startmen.nbr] + "」を変更可。";

            }
        }
    }
}
