/*
 * Button that switches the map back to the standard style and shows a hover hint. When
 * Startmen.maps is already 1, ClickTest only reports that in StmText. Otherwise it sets maps to 1
 * and loads textures for three terrains and nine sea objects according to Kaitei.Ktei and
 * Sakai.Sak. It then applies them and shows or hides the five target objects. The texture slots
 * and file names follow the same layout as in Kaitei.ClickTest.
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

public class Map1 : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    // Text コンポーネントを参照
    public Text StmText;
    /// <summary>
    /// Assigned in the Inspector. A switch activates target1, target3, target4 and target5 and
    /// deactivates target2.
    /// </summary>
    public Transform target1, target2, target3, target4, target5;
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
        Startmen.targetstm.transform.localPosition = new Vector3(-203f, 240f, 0f);
        StmText.text = "標準の地図にする。";
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }
    public void ClickTest()
    {
        //１番目に戻す

        if (Startmen.maps == 1)
        {
            StmText.text = "現在、標準地図。";
            return;
        }

        // Setting maps to 1 makes Kaitei's next toggle load its maps 1 textures.
        Startmen.maps = 1;
        target1.gameObject.SetActive(true);

        // The terrains are updated through their materialTemplate, and the seas through
        // Renderer.material, which Unity instantiates per renderer.
        Material material1 = terrainh.materialTemplate;
        Material material2 = terraink.materialTemplate;
        Material material3 = terrainq.materialTemplate;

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

        // Ktei 0 loads the s names and Ktei 1 loads the plain names. This matches what
        // Kaitei.ClickTest has applied after it sets Ktei to that value, so switching maps keeps
        // the current seabed state. A Sak value other than 0 picks the b variants, so Ktei 1 with
        // Sak 1 loads hokaidob, kantob and kyusyub.
        if (Kaitei.Ktei == 0)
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
            // Matches Kaitei's s set: seablue on every sea object except Sea2 to Sea4 with their
            // own s textures and Sea7 with nanseis.
            texture4 = Resources.Load<Texture2D>("seablue");
            texture5 = Resources.Load<Texture2D>("sea2s");
            texture6 = Resources.Load<Texture2D>("sea3s");
            texture7 = Resources.Load<Texture2D>("sea4s");
            texture8 = Resources.Load<Texture2D>("seablue");
            texture9 = Resources.Load<Texture2D>("seablue");
            texture10 = Resources.Load<Texture2D>("nanseis");
            texture11 = Resources.Load<Texture2D>("seablue");
            texture12 = Resources.Load<Texture2D>("seablue");
        }
        else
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
            // Both branches fill all twelve slots, so every terrain and sea material receives a
            // texture.
            texture4 = Resources.Load<Texture2D>("sea1");
            texture5 = Resources.Load<Texture2D>("sea2");
            texture6 = Resources.Load<Texture2D>("sea3");
            texture7 = Resources.Load<Texture2D>("sea4");
            texture8 = Resources.Load<Texture2D>("sea5");
            texture9 = Resources.Load<Texture2D>("sea6");
            texture10 = Resources.Load<Texture2D>("nansei");
            texture11 = Resources.Load<Texture2D>("sea8");
            texture12 = Resources.Load<Texture2D>("sea9");
        }

        // Materialのテクスチャを更新します
        material1.SetTexture("_MainTex", texture1);
        material2.SetTexture("_MainTex", texture2);
        material3.SetTexture("_MainTex", texture3);

        // texture4 to texture12 go to Sea1 to Sea9 in order, so Sea7 receives the nansei texture.
        renderer1.material.mainTexture = texture4;
        renderer2.material.mainTexture = texture5;
        renderer3.material.mainTexture = texture6;
        renderer4.material.mainTexture = texture7;
        renderer5.material.mainTexture = texture8;
        renderer6.material.mainTexture = texture9;
        renderer7.material.mainTexture = texture10;
        renderer8.material.mainTexture = texture11;
        renderer9.material.mainTexture = texture12;
        // Once the textures are applied, target2 is hidden and target3 to target5 are shown, along
        // with target1 earlier. Clearing StmText then removes the hover hint.
        target2.gameObject.SetActive(false);
        target3.gameObject.SetActive(true);
        target4.gameObject.SetActive(true);
        target5.gameObject.SetActive(true);
        StmText.text = ""; 
    }
}
