/*
 * Handles mouse clicks on the 3D map. The right button toggles Startmen.ctrp between move mode (0)
 * and rotate mode (1), which Cameraturn reads for left-drag rotation. The left button raycasts
 * into the scene and selects an object named "Dkgt" plus a number, storing that number in
 * Startmen.nbr for the edit and delete scripts.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Gamencl : MonoBehaviour
{
    public float distance = 4000f;
    private Vector3 screenPoint;
    private Vector3 offset;
    public Text SpText;
    public Text StmText;
    public Transform target1;//カメラ拡大―両海戻し
    public Transform target2;
    public AudioClip ta;
    public AudioClip powa;      //右のボタン押したとき、左のボタン押したとき
    public AudioClip bu;
    private TextMeshPro Name0;
    private TextMeshPro Name1;
    private AudioSource audioSource;


    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    void Awake()
    {
    }

    void Update()
    {
        //回転モード切替。
        if (Input.GetMouseButtonDown(1))
        {
            // Cameraturn ignores the frame in which the right button is pressed, so this toggle
            // never starts a drag in the same frame.
            if (Startmen.ctrp == 0)
            {
                Startmen.ctrp = 1; SpText.text = "（）地図を回転する。\r\n";
                Startmen.targetmpt.gameObject.SetActive(true);
            }
            else
            {
                Startmen.ctrp = 0; SpText.text = "←→地図を移動する。\r\n";
                SpText.text += "　いつでもマウスホイールでドラッグすると回転する。\r\n";
                Startmen.targetmpt.gameObject.SetActive(false);
            }
            StmText.text = "";       //メッセージテクストを消す。
            return;
        }

        //地名の選択
        if (Input.GetMouseButtonDown(0))
        {
            //追加中・回転中は、無視。ターゲット中も除く
            if (Startmen.tkss > 0) { return; }
            // No selection is made during add or edit, while a button is active, or while
            // Namehj.nhj is 1.
            if (Startmen.btnin > 0) { return; }
            if (Namehj.nhj == 1) { return; }

            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hit;
            if (Physics.Raycast(ray, out hit, distance))
            {
                string hitobj = hit.collider.gameObject.name;       //ヒットした地点を見つける　スムーズになる
                if (hitobj == null) { return; }
                if (hitobj.Length < 4) { return; }
                // Only hits on objects named "Dkgt" plus a number are selected.
                if (hitobj.Substring(0, 4) != "Dkgt") { return; }

                audioSource.PlayOneShot(ta);  //選択時の音

                // For example, "Dkgt12" gives nbr 12, the same row Canc2 uses to find and destroy
                // "Dkgt12". A suffix that is not a number makes int.Parse throw.
                Startmen.nbr = int.Parse(hitobj.Replace("Dkgt", ""));
                SpText.text = "「" + Startmen.dbdata[1, Startmen.nbr] + "」を変更可。";
            }
        }
    }
}
