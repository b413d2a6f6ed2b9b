/*
 * Toggles between two texture sets for the map's terrains and seas, with a hover hint whose
 * wording follows the toggle state. ClickTest reads the static Ktei, Startmen.maps and Sakai.Sak
 * and loads matching textures from Resources for three terrains and nine sea objects. It then
 * flips Ktei and applies the textures. Because Ktei is public and static, Map1 reads it to load
 * the set that matches the current state when it switches maps.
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

public class Kaitei : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// Starts at 1, and each click flips it between 0 and 1. When it is 0, the hint offers to show
    /// the seabed terrain; otherwise the hint offers to remove it.
    /// </summary>
    public static int Ktei = 1;

    public Text StmText;
    public UnityEngine.Terrain terrainh;
    public UnityEngine.Terrain terraink;
    public UnityEngine.Terrain terrainq;
    public GameObject Sea1;
    public GameObject Sea2;
    public GameObject Sea3;
    public GameObject Sea4;
    public GameObject Sea5;
    public GameObject Sea6;
    public GameObject Sea7;
    public GameObject Sea8;
    public GameObject Sea9;

    void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Places Startmen.targetstm at this button's x position before filling the hint. Kakudai
        // and Map1 use their own x values.
        Startmen.targetstm.transform.localPosition = new Vector3(-93f, 240f, 0f);
        if (Ktei == 0) StmText.text = "海底地形を表示する。";
        else StmText.text = "海底地形を消す。";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }
    public void ClickTest()
    {
        // The terrains get their textures through materialTemplate directly. The sea objects go
        // through Renderer.material, which Unity instantiates per renderer on first access.
        Material material1 = terrainh.materialTemplate;
        Material material2 = terraink.materialTemplate;
        Material material3 = terrainq.materialTemplate;

        // All twelve slots start as null. A slot that no branch fills is applied as null; for
        // example, with Ktei 0 and maps 2, the three terrains and Sea7 get a null main texture.
        Texture2D texture1 = null;
        Texture2D texture2 = null;
        Texture2D texture3 = null;
        Texture2D texture4 = null;
        Texture2D texture5 = null;
        Texture2D texture6 = null;
        Texture2D texture7 = null;
        Texture2D texture8 = null;
        Texture2D texture9 = null;
        Texture2D texture10 = null;
        Texture2D texture11 = null;
        Texture2D texture12 = null;

        Renderer renderer1 = Sea1.GetComponent<Renderer>();
        Renderer renderer2 = Sea2.GetComponent<Renderer>();
        Renderer renderer3 = Sea3.GetComponent<Renderer>();
        Renderer renderer4 = Sea4.GetComponent<Renderer>();
        Renderer renderer5 = Sea5.GetComponent<Renderer>();
        Renderer renderer6 = Sea6.GetComponent<Renderer>();
        Renderer renderer7 = Sea7.GetComponent<Renderer>();
        Renderer renderer8 = Sea8.GetComponent<Renderer>();
        Renderer renderer9 = Sea9.GetComponent<Renderer>();
        // With Ktei 0, maps 1 loads the plain names and maps 3 loads the names with a w. A
        // Sakai.Sak value other than 0 picks the b variants, so maps 3 with Sak 1 loads hokaidowb,
        // kantowb and kyusyuwb.
        if (Ktei == 0) {
            if (Startmen.maps == 1)
            {
                if (Sakai.Sak == 0)
                {
                    texture1 = Resources.Load<Texture2D>("hokaido");
                    texture2 = Resources.Load<Texture2D>("kanto");
                    texture3 = Resources.Load<Texture2D>("kyusyu");
                }
                else
                {
                    texture1 = Resources.Load<Texture2D>("hokaidob");
                    texture2 = Resources.Load<Texture2D>("kantob");
                    texture3 = Resources.Load<Texture2D>("kyusyub");
                }
                texture10 = Resources.Load<Texture2D>("nansei");
            }
            if (Startmen.maps == 3)
            {
                if (Sakai.Sak == 0)
                {
                    texture1 = Resources.Load<Texture2D>("hokaidow");
                    texture2 = Resources.Load<Texture2D>("kantow");
                    texture3 = Resources.Load<Texture2D>("kyusyuw");
                }
                else
                {
                    texture1 = Resources.Load<Texture2D>("hokaidowb");
                    texture2 = Resources.Load<Texture2D>("kantowb");
                    texture3 = Resources.Load<Texture2D>("kyusyuwb");
                }
                texture10 = Resources.Load<Texture2D>("nanseiw");
            }
            // These eight sea textures do not depend on maps or Sak. texture10 (nansei or nanseiw)
            // is applied to Sea7, not to a terrain.
            texture4 = Resources.Load<Texture2D>("sea1");
            texture5 = Resources.Load<Texture2D>("sea2");
            texture6 = Resources.Load<Texture2D>("sea3");
            texture7 = Resources.Load<Texture2D>("sea4");
            texture8 = Resources.Load<Texture2D>("sea5");
            texture9 = Resources.Load<Texture2D>("sea6");
            texture11 = Resources.Load<Texture2D>("sea8");
            texture12 = Resources.Load<Texture2D>("sea9");
            // Flipping Ktei here makes the next hover show the opposite hint, and clearing StmText
            // removes the hint that is now out of date.
            Ktei = 1;
            StmText.text = "";
        }
        else
        {
            // With Ktei 1, each name carries an s. Maps 2 has its own ps terrain textures with no
            // b variant, and it shares nanseis with maps 1.
            if (Startmen.maps == 3)
            {
                if (Sakai.Sak == 0)
                {
                    texture1 = Resources.Load<Texture2D>("hokaidows");
                    texture2 = Resources.Load<Texture2D>("kantows");
                    texture3 = Resources.Load<Texture2D>("kyusyuws");
                }
                else
                {
                    texture1 = Resources.Load<Texture2D>("hokaidowsb");
                    texture2 = Resources.Load<Texture2D>("kantowsb");
                    texture3 = Resources.Load<Texture2D>("kyusyuwsb");
                }
                texture10 = Resources.Load<Texture2D>("nanseiws");
            }
            if (Startmen.maps == 1)
            {
                if (Sakai.Sak == 0)
                {
                    texture1 = Resources.Load<Texture2D>("hokaidos");
                    texture2 = Resources.Load<Texture2D>("kantos");
                    texture3 = Resources.Load<Texture2D>("kyusyus");
                }
                else
                {
                    texture1 = Resources.Load<Texture2D>("hokaidosb");
                    texture2 = Resources.Load<Texture2D>("kantosb");
                    texture3 = Resources.Load<Texture2D>("kyusyusb");
                }
                texture10 = Resources.Load<Texture2D>("nanseis");
            }
            if (Startmen.maps == 2)
            {
                texture1 = Resources.Load<Texture2D>("hokaidops");
                texture2 = Resources.Load<Texture2D>("kantops");
                texture3 = Resources.Load<Texture2D>("kyusyups");
                texture10 = Resources.Load<Texture2D>("nanseis");
            }
            // Sea1 and Sea5, Sea6, Sea8 and Sea9 all get the single seablue texture. Only Sea2 to
            // Sea4 keep their own s textures.
            texture4 = Resources.Load<Texture2D>("seablue");
            texture5 = Resources.Load<Texture2D>("sea2s");
            texture6 = Resources.Load<Texture2D>("sea3s");
            texture7 = Resources.Load<Texture2D>("sea4s");
            texture8 = Resources.Load<Texture2D>("seablue");
            texture9 = Resources.Load<Texture2D>("seablue");
            texture11 = Resources.Load<Texture2D>("seablue");
            texture12 = Resources.Load<Texture2D>("seablue");
            Ktei = 0;
            StmText.text = "";
        }

        // Materialのテクスチャを更新します
        material1.SetTexture("_MainTex", texture1);
        material2.SetTexture("_MainTex", texture2);
        material3.SetTexture("_MainTex", texture3);
        renderer1.material.mainTexture = texture4;
        renderer2.material.mainTexture = texture5;
        renderer3.material.mainTexture = texture6;
        renderer4.material.mainTexture = texture7;
        renderer5.material.mainTexture = texture8;
        renderer6.material.mainTexture = texture9;
        renderer7.material.mainTexture = texture10;
        renderer8.material.mainTexture = texture11;
        renderer9.material.mainTexture = texture12;
    }
}
