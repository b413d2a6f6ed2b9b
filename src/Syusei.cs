/*
 * Starts editing the label picked as row nbr of the shared dbdata table, and while the pointer is
 * over the button, shows a hint naming that label and sets btnin. ClickTest moves the sea so the
 * label's stored spot sits at the world centre and fixes the camera overhead. It copies the row's
 * values into the shared statics, dresses the Dekigoto template as the label at that spot and
 * fills the input field with the name. It then deletes the placed Dkgt clone, leaving tkss at 2 so
 * a second click is ignored.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using UnityEngine.EventSystems;
using System.Globalization;
using static Startmen;
using Image = UnityEngine.UI.Image;
using static Cameraturn;

public class Syusei : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Transform sea;

    public Text StmText;
    public Text SpText;

    private TextMeshPro Name0;
    private TextMeshPro Name1;
    private TextMeshPro Name2;

    public AudioClip powa;
    private AudioSource audioSource;

    public Cameraturn cameraturn;
    public TMP_InputField tmpInputField;
    public Button targetButton;
    private TextMeshProUGUI buttonText;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
        buttonText = targetButton.GetComponentInChildren<TextMeshProUGUI>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {

        if (nbr <= 0)
        {

            targetstm.transform.localPosition = new Vector3(330, 240, 0);
            StmText.text = "まず変更する名前をクリック。";
            return;
        }

        targetstm.transform.localPosition = new Vector3(370, 240, 0);

        StmText.text = "「" + dbdata[1, nbr] + "」を変更。";

        btnin = 1;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
        SpText.text = "";

        btnin = 0;
    }

    public void ClickTest()
    {

        if (nbr <= 0)
        {
            return;
        }

        // A tkss above 0 means an edit is already under way; this method sets it to 2.
        if (tkss > 0)
        {
            return;
        }

        audioSource.PlayOneShot(powa);

        float x = float.Parse(dbdata[2, nbr], CultureInfo.InvariantCulture);
        float y = float.Parse(dbdata[3, nbr], CultureInfo.InvariantCulture);
        float z = float.Parse(dbdata[4, nbr], CultureInfo.InvariantCulture);

        string nsname = "Dkgt" + nbr.ToString();
        GameObject dkgt = GameObject.Find(nsname);
        Vector3 nsgnz = dkgt.transform.localPosition;

        // The sea is shifted so the stored point lands at x = z = 0: x 120 and z -40 give a sea
        // position of (-120, 0, 40), and the template placed at (0, y, 0) below covers the same
        // spot.
        sea.position = new Vector3(-x, 0, -z);

        targetc.position = new Vector3(0, 216.5f, -1.29f);
        targetc.rotation = Quaternion.Euler(89.98f, 0, 0);

        cameraturn.MoveCameraToFixedPosition();

        tkss = 2;
        mht = y;

        if (fsz < 20)
        {
            fsz = 20;
        }

        targetcnb.gameObject.SetActive(true);

        SpText.text = "<名前修正>\r\n";
        SpText.text += "・名前の位置は、地図を動かして決める。\r\n";
        SpText.text += "・キャンセルは、ＯＫボタンをクリック。\r\n";
        targetpn.gameObject.SetActive(true);

        jnr = dbdata[0, nbr];

        kakudo = float.Parse(dbdata[5, nbr], CultureInfo.InvariantCulture);
        // fsz and shb are parsed as whole numbers here, so a value such as 40.5 in the CSV throws,
        // while Startmen accepts it as a float.
        fsz = int.Parse(dbdata[6, nbr]);
        shb = int.Parse(dbdata[7, nbr]);
        ttgk = int.Parse(dbdata[8, nbr]);

        // The arrow on targetButton shows the current ttgk: → for 0, ↓ for 1.
        if (ttgk == 0)
        {
            buttonText.text = "→";
        }
        else
        {
            buttonText.text = "↓";
        }

        GameObject hgo = GameObject.Find("Dekigoto" + jnr);
        hgo.transform.position = new Vector3(0, y, 0);

        Vector3 eulerRotation = hgo.transform.localEulerAngles;
        eulerRotation.y = kakudo;
        eulerRotation.x = 0;
        eulerRotation.z = 0;
        hgo.transform.localEulerAngles = eulerRotation;

        Transform childTransform1 = hgo.transform.Find("MainText");
        Transform childTransform2 = hgo.transform.Find("SubText");
        Transform childTransform3 = hgo.transform.Find("TateText");

        Name0 = childTransform1.GetComponent<TextMeshPro>();
        Name1 = childTransform2.GetComponent<TextMeshPro>();
        Name2 = childTransform3.GetComponent<TextMeshPro>();

        bkifname = dbdata[1, nbr];

        // InputFieldにテキストボックスの中身をセットする
        tmpInputField.text = bkifname;

        // kakudo is tested without % 360 here, so 450 fails every range and uses SubText; hjdt
        // records the choice, 0 for MainText and 1 for SubText.
        if ((kakudo >= -90 && kakudo <= 90) || (kakudo >= -360 && kakudo <= -270) || (kakudo >= 270 && kakudo <= 360))
        {
            hjdt = 0;
            Name0.SetText(bkifname);

            Name0.characterSpacing = shb;
            Name0.fontSize = fsz;

            Name1.SetText("");
        }
        else
        {
            hjdt = 1;
            Name1.SetText(bkifname);

            Name1.characterSpacing = shb;
            Name1.fontSize = fsz;

            Name0.SetText("");
        }

        if (ttgk == 1)
        {
            Name2.characterSpacing = shb;
            Name2.fontSize = fsz;

            char[] chips = bkifname.ToCharArray();
            var joinedStr = string.Join<char>("\n", chips);
            Name2.SetText(joinedStr);
            Name0.SetText("");
            Name1.SetText("");
        }

        // The clone is found by its Dkgt name; Destroy takes effect at the end of the frame, and
        // the dbdata row itself is left unchanged.
        Destroy(GameObject.Find("Dkgt" + nbr.ToString()));

        targetcnb.gameObject.SetActive(false);

    }
}
