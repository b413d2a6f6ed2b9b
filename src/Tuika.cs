/*
 * Starts adding a new name. A click is ignored while Startmen.tkss is above zero; otherwise it
 * plays a sound, sets the listed terrains to height 5, moves the camera and resets the shared
 * Startmen editing state. It then places the "Dekigoto" object for Startmen.bkjnr at the origin
 * with no rotation and puts a placeholder in MainText. Finally it clears the other texts and the
 * input field and sets the layout back to horizontal.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;

public class Tuika : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Transform sea;
    public Terrain[] terrains; // 調整する地形
    public UnityEngine.UI.Text StmText;
    public UnityEngine.UI.Text SpText;
    TextMeshPro Name0;
    TextMeshPro Name1;
    TextMeshPro Name2;
    public AudioClip pa;
    private AudioSource audioSource;
    public TMP_InputField tmpInputField;
    public Cameraturn cameraturn;
    /// <summary>
    /// Static, so every instance shares one array.
    /// </summary>
    public static int[] scbg = new int[1000];
    private static string[] snarabe = new string[1000];
    public Dropdown dropDown;
    public Button targetButton;
    private TextMeshProUGUI buttonText;
    void Start()
    {
        // AudioSourceコンポーネントを取得
        audioSource = GetComponent<AudioSource>();
        buttonText = targetButton.GetComponentInChildren<TextMeshProUGUI>();
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        // Moves the shared Startmen.targetstm panel to a fixed local position before the hint is
        // shown in StmText.
        Startmen.targetstm.transform.localPosition = new Vector3(332f, 240.0f, 0f);
        StmText.text = "名前(地名など)を追加する。\r\n";
        SpText.text = "";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }
    public void ClickTest()
    {
        // tkss is set to 1 further down, so a second click during the same addition returns here
        // before any state changes.
        if (Startmen.tkss > 0)
        {
            return;
        }
        // サウンドを再生
        audioSource.PlayOneShot(pa);
        foreach (Terrain terrain in terrains)
        {
            if (terrain == null) continue;
            TerrainData terrainData = terrain.terrainData;
            float height = 5;
            // Clamping to 1..29 leaves 5 unchanged. Only the height axis is set; x and z keep
            // their current sizes.
            terrainData.size = new Vector3(terrainData.size.x, Mathf.Clamp(height, 1, 29), terrainData.size.z); // 高さを調整
        }
        cameraturn.MoveCameraToFixedPosition();
        Startmen.bkifname = "";
        Startmen.tkss = 1;
        // A font size below 20 is raised to 20, and larger sizes are kept.
        if (Startmen.fsz < 20)
        {
            Startmen.fsz = 20;
        }
        Startmen.targetcnb.gameObject.SetActive(true);
        SpText.text = "<名前追加>\r\n";
        SpText.text += "　名前は、画面中央に表示。\r\n";
        SpText.text += "・名前の位置は、地図を動かして決める。\r\n";
        SpText.text += "・キャンセルは、×ボタンをクリック。\r\n";
        Startmen.targetpn.gameObject.SetActive(true);

        Startmen.kakudo = 0;
        Startmen.mht = 0;
        Startmen.hjdt = 0;
        Startmen.tks = 2;
        // Both the object name and the dropdown index come from jnr, so bkjnr must be a numeric
        // string for the int.Parse below.
        Startmen.jnr = Startmen.bkjnr;
        GameObject Text0 = GameObject.Find("Dekigoto" + Startmen.jnr);
        Text0.transform.position = new Vector3(0, 0, 0);
        Vector3 kakudo = Text0.transform.localEulerAngles;
        //角度調整
        kakudo.x = 0;
        kakudo.y = 0;
        kakudo.z = 0;
        Text0.transform.localEulerAngles = kakudo;
        Transform childTransform = Text0.transform.Find("MainText");
        Transform childT1 = Text0.transform.Find("SubText");
        Transform childT2 = Text0.transform.Find("TateText");
        Name0 = childTransform.GetComponent<TextMeshPro>();
        Name1 = childT1.GetComponent<TextMeshPro>();
        Name2 = childT2.GetComponent<TextMeshPro>();
        Name0.SetText("□□", true);
        Name0.characterSpacing = Startmen.shb;
        Name0.fontSize = Startmen.fsz;
        tmpInputField.text = "";
        Name1.SetText("", true);
        Name2.SetText("", true);
        dropDown.value = int.Parse(Startmen.jnr);
        Startmen.targetcnb.gameObject.SetActive(true);
        // Matches the mode value and arrow that Tateyoko sets when it switches back to horizontal.
        Startmen.ttgk = 0;
        buttonText.text = "→";
    }
}
