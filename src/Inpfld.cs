/*
 * Copies the text of one legacy UI input field into 32 TextMeshPro objects in the scene. Start
 * finds the objects once by name (MainText0 to MainText15 and SubText0 to SubText15) and caches
 * them in fields. GetText is public and writes the current input text into each object's
 * TextMeshPro component whenever it is invoked. Start must run before GetText, because the fields
 * stay null until then.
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

public class Inpfld : MonoBehaviour
{
    /// <summary>
    /// Assigned in the Inspector. Start replaces it with the InputField component on the same
    /// GameObject, which is the same component when the reference already points at one.
    /// </summary>
    public UnityEngine.UI.InputField inputField;
    /// <summary>
    /// The four groups of fields map to name suffixes. The plain group maps to MainText0 to 7, the
    /// 2 group to SubText0 to 7, the 3 group to MainText8 to 15 and the 4 group to SubText8 to 15.
    /// </summary>
    GameObject dkr;
    GameObject dkbn;
    GameObject dkb;
    GameObject dkmz;
    GameObject dky;
    GameObject dkg;
    GameObject dkw;
    GameObject dkk;
    GameObject dkr2;
    GameObject dkbn2;
    GameObject dkb2;
    GameObject dkmz2;
    GameObject dky2;
    GameObject dkg2;
    GameObject dkw2;
    GameObject dkk2;
    GameObject dkr3;
    GameObject dkbn3;
    GameObject dkb3;
    GameObject dkmz3;
    GameObject dky3;
    GameObject dkg3;
    GameObject dkw3;
    GameObject dkk3;
    GameObject dkr4;
    GameObject dkbn4;
    GameObject dkb4;
    GameObject dkmz4;
    GameObject dky4;
    GameObject dkg4;
    GameObject dkw4;
    GameObject dkk4;

    void Start()
    {
        inputField = inputField.GetComponent<UnityEngine.UI.InputField>();
        // GameObject.Find only returns active objects and returns null when no object has the
        // name. Each of the 32 objects must therefore exist and be active when Start runs, or
        // GetText later fails on the null field.
        dkr = GameObject.Find("MainText0");
        dkbn = GameObject.Find("MainText1");
        dkb = GameObject.Find("MainText2");
        dkmz = GameObject.Find("MainText3");
        dky = GameObject.Find("MainText4");
        dkg = GameObject.Find("MainText5");
        dkw = GameObject.Find("MainText6");
        dkk = GameObject.Find("MainText7");
        dkr2 = GameObject.Find("SubText0");
        dkbn2 = GameObject.Find("SubText1");
        dkb2 = GameObject.Find("SubText2");
        dkmz2 = GameObject.Find("SubText3");
        dky2 = GameObject.Find("SubText4");
        dkg2 = GameObject.Find("SubText5");
        dkw2 = GameObject.Find("SubText6");
        dkk2 = GameObject.Find("SubText7");
        dkr3 = GameObject.Find("MainText8");
        dkbn3 = GameObject.Find("MainText9");
        dkb3 = GameObject.Find("MainText10");
        dkmz3 = GameObject.Find("MainText11");
        dky3 = GameObject.Find("MainText12");
        dkg3 = GameObject.Find("MainText13");
        dkw3 = GameObject.Find("MainText14");
        dkk3 = GameObject.Find("MainText15");
        dkr4 = GameObject.Find("SubText8");
        dkbn4 = GameObject.Find("SubText9");
        dkb4 = GameObject.Find("SubText10");
        dkmz4 = GameObject.Find("SubText11");
        dky4 = GameObject.Find("SubText12");
        dkg4 = GameObject.Find("SubText13");
        dkw4 = GameObject.Find("SubText14");
        dkk4 = GameObject.Find("SubText15");


    }
    /// <summary>
    /// Writes the same input string into all 32 texts; an empty field blanks every one of them.
    /// Each object must carry a TextMeshPro component, which is the 3D text type and not
    /// TextMeshProUGUI, or GetComponent returns null.
    /// </summary>
    public void GetText()
    {
        dkr.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn.GetComponent<TextMeshPro>().text = inputField.text;
        dkb.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz.GetComponent<TextMeshPro>().text = inputField.text;
        dky.GetComponent<TextMeshPro>().text = inputField.text;
        dkg.GetComponent<TextMeshPro>().text = inputField.text;
        dkw.GetComponent<TextMeshPro>().text = inputField.text;
        dkk.GetComponent<TextMeshPro>().text = inputField.text;
        dkr2.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn2.GetComponent<TextMeshPro>().text = inputField.text;
        dkb2.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz2.GetComponent<TextMeshPro>().text = inputField.text;
        dky2.GetComponent<TextMeshPro>().text = inputField.text;
        dkg2.GetComponent<TextMeshPro>().text = inputField.text;
        dkw2.GetComponent<TextMeshPro>().text = inputField.text;
        dkk2.GetComponent<TextMeshPro>().text = inputField.text;
        // The 3 and 4 groups continue the numbering from 8. So MainText8 to MainText15 are set
        // here, then SubText8 to SubText15.
        dkr3.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn3.GetComponent<TextMeshPro>().text = inputField.text;
        dkb3.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz3.GetComponent<TextMeshPro>().text = inputField.text;
        dky3.GetComponent<TextMeshPro>().text = inputField.text;
        dkg3.GetComponent<TextMeshPro>().text = inputField.text;
        dkw3.GetComponent<TextMeshPro>().text = inputField.text;
        dkk3.GetComponent<TextMeshPro>().text = inputField.text;
        dkr4.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn4.GetComponent<TextMeshPro>().text = inputField.text;
        dkb4.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz4.GetComponent<TextMeshPro>().text = inputField.text;
        dky4.GetComponent<TextMeshPro>().text = inputField.text;
        dkg4.GetComponent<TextMeshPro>().text = inputField.text;
        dkw4.GetComponent<TextMeshPro>().text = inputField.text;
        dkk4.GetComponent<TextMeshPro>().text = inputField.text;
    }
}
