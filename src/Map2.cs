/*
 * Switches the scene to map style 2, kept in the shared Startmen.maps, and shows a hover hint for
 * this choice. Pointer enter moves the shared hint label Startmen.targetstm and writes a prompt
 * into StmText, and pointer exit clears it. If style 2 is not already active, ClickTest records 2
 * and resets Kaitei.Ktei to 0. It then loads textures for three terrains, choosing between two
 * resource sets by Sakai.Sak, and for nine sea renderers, and toggles the five target transforms.
 * Map3 writes the same shared state with 3, so whichever of the two was clicked last decides the
 * textures.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;//イベントシステム

public class Map2: MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;

    /// <summary>
    /// ClickTest shows 2, 4 and 5 and hides 1 and 3. Map3 does the opposite for 1, 3, 4 and 5.
    /// </summary>
    public Transform target1, target2, target3, target4,target5;
    public Terrain terrainh;
    public Terrain terraink;
    public Terrain terrainq;
    /// <summary>
    /// Nine sea surfaces, each paired by number with a seaTextureN in ClickTest.
    /// </summary>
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
        // Moves the shared hint label next to this button; each button uses its own fixed local
        // position.
        Startmen.targetstm.transform.localPosition = new Vector3(-168, 240f, 0);
        StmText.text = "写真の地図にする。";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }

    public void ClickTest()
    {
        // Clicking the style that is already active only reports it and leaves every texture as it
        // is.
        if (Startmen.maps == 2) { StmText.text = "現在、写真地図。"; return; }
        else
        {
            Startmen.maps = 2;

            target1.gameObject.SetActive(false);

            Material terrainMaterialh = terrainh.materialTemplate;
            Material terrainMaterialk = terraink.materialTemplate;
            Material terrainMaterialq = terrainq.materialTemplate;
            Texture2D terrainTexture0 = null;
            Texture2D terrainTexture1 = null;
            Texture2D terrainTextures = null;
            Texture2D seaTexture1 = null;
            Texture2D seaTexture2 = null;
            Texture2D seaTexture3 = null;
            Texture2D seaTexture4 = null;
            Texture2D seaTexture5 = null;
            Texture2D seaTexture6 = null;
            Texture2D seaTexture7 = null;
            Texture2D seaTexture8 = null;
            Texture2D seaTexture9 = null;

            // Assigning through Renderer.material below gives each sea object its own material
            // instance.
            Renderer sea1 = Sea1.GetComponent<Renderer>();
            Renderer sea2 = Sea2.GetComponent<Renderer>();
            Renderer sea3 = Sea3.GetComponent<Renderer>();
            Renderer sea4 = Sea4.GetComponent<Renderer>();
            Renderer sea5 = Sea5.GetComponent<Renderer>();
            Renderer sea6 = Sea6.GetComponent<Renderer>();
            Renderer sea7 = Sea7.GetComponent<Renderer>();
            Renderer sea8 = Sea8.GetComponent<Renderer>();
            Renderer sea9 = Sea9.GetComponent<Renderer>();
            // After this reset to 0, a later Map3 click takes its first branch, whose sea set
            // largely matches the one loaded here.
            Kaitei.Ktei = 0;
            // Sakai.Sak picks the terrain set: 0 loads the plain names, and any other value loads
            // the names ending in b.
            if (Sakai.Sak == 0)
            {
                terrainTexture0 = Resources.Load("hokaidop") as Texture2D;
                terrainTexture1 = Resources.Load("kantop") as Texture2D;
                terrainTextures = Resources.Load("kyusyup") as Texture2D;
            }
            else
            {
                terrainTexture0 = Resources.Load("hokaidopb") as Texture2D;
                terrainTexture1 = Resources.Load("kantopb") as Texture2D;
                terrainTextures = Resources.Load("kyusyupb") as Texture2D;
            }
            // Seas 1, 5, 6, 8 and 9 share one texture; only 2, 3, 4 and 7 get their own.
            seaTexture1 = Resources.Load("seablue") as Texture2D;
            seaTexture2 = Resources.Load("sea2s") as Texture2D;
            seaTexture3 = Resources.Load("sea3s") as Texture2D;
            seaTexture4 = Resources.Load("sea4s") as Texture2D;
            seaTexture5 = Resources.Load("seablue") as Texture2D;
            seaTexture6 = Resources.Load("seablue") as Texture2D;
            seaTexture7 = Resources.Load("nanseip") as Texture2D;
            seaTexture8 = Resources.Load("seablue") as Texture2D;
            seaTexture9 = Resources.Load("seablue") as Texture2D;
            // All three terrains receive their texture in the _MainTex slot of their template
            // material.
            terrainMaterialh.SetTexture("_MainTex", terrainTexture0);
            terrainMaterialk.SetTexture("_MainTex", terrainTexture1);
            terrainMaterialq.SetTexture("_MainTex", terrainTextures);
            sea1.material.mainTexture = seaTexture1;
            sea2.material.mainTexture = seaTexture2;
            sea3.material.mainTexture = seaTexture3;
            sea4.material.mainTexture = seaTexture4;
            sea5.material.mainTexture = seaTexture5;
            sea6.material.mainTexture = seaTexture6;
            sea7.material.mainTexture = seaTexture7;
            sea8.material.mainTexture = seaTexture8;
            sea9.material.mainTexture = seaTexture9;

            target2.gameObject.SetActive(true);
            target3.gameObject.SetActive(false);
            target4.gameObject.SetActive(true);
            target5.gameObject.SetActive(true);
            // Clears the hint so the prompt does not linger after the click.
            StmText.text = "";
        }
    }
}
