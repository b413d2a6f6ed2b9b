/*
 * Switches the scene to map style 3 in Startmen.maps, the counterpart of Map2, with the same
 * fields and hover behavior. If style 3 is already active, ClickTest only posts a status message.
 * Otherwise it records 3 and picks one of four texture sets from two shared flags. Kaitei.Ktei
 * chooses the sea set and a terrain naming family, and Sakai.Sak chooses between plain and
 * b-suffixed terrain names. The textures go into the three terrain template materials and the nine
 * sea renderers. The target transforms are then toggled, showing 1, 2 and 3 and hiding 4 and 5.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.EventSystems;//イベントシステム

public class Map3: MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;

    /// <summary>
    /// Set at the end of ClickTest, so whichever of Map2 or Map3 was clicked last fixes whether
    /// each target is shown.
    /// </summary>
    public Transform target1, target2, target3, target4,target5;
    public Terrain terrainh;
    public Terrain terraink;
    public Terrain terrainq;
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
        // The hint label sits 33 units to the right of where Map2 puts it.
        Startmen.targetstm.transform.localPosition = new Vector3(-135f, 240f, 0);
        StmText.text = "白地図にする。";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
    }

    public void ClickTest()
    {
        // A repeat click on the active style only posts a status line.
        if (Startmen.maps == 3) { StmText.text = "現在、白地図。"; return; }
        else
        {
            Startmen.maps = 3;

            // Shown here; Map2 hides it.
            target1.gameObject.SetActive(true);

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

            Renderer sea1 = Sea1.GetComponent<Renderer>();
            Renderer sea2 = Sea2.GetComponent<Renderer>();
            Renderer sea3 = Sea3.GetComponent<Renderer>();
            Renderer sea4 = Sea4.GetComponent<Renderer>();
            Renderer sea5 = Sea5.GetComponent<Renderer>();
            Renderer sea6 = Sea6.GetComponent<Renderer>();
            Renderer sea7 = Sea7.GetComponent<Renderer>();
            Renderer sea8 = Sea8.GetComponent<Renderer>();
            Renderer sea9 = Sea9.GetComponent<Renderer>();

            // Ktei 0, which Map2 forces, selects terrain names ending in ws or wsb and a sea set
            // that mostly reuses one texture. Any other value selects per-sea numbered textures;
            // for example, Ktei 1 with Sak 0 gives hokaidow, kantow, kyusyuw, and sea N gets sea
            // N.
            if (Kaitei.Ktei == 0)
            {
                // Sak 0 loads the plain names and any non-zero value the b-suffixed ones; the else
                // branch follows the same rule.
                if (Sakai.Sak == 0)
                {
                    terrainTexture0 = Resources.Load("hokaidows") as Texture2D;
                    terrainTexture1 = Resources.Load("kantows") as Texture2D;
                    terrainTextures = Resources.Load("kyusyuws") as Texture2D;
                }
                else
                {
                    terrainTexture0 = Resources.Load("hokaidowsb") as Texture2D;
                    terrainTexture1 = Resources.Load("kantowsb") as Texture2D;
                    terrainTextures = Resources.Load("kyusyuwsb") as Texture2D;
                }
                seaTexture1 = Resources.Load("seablue") as Texture2D;
                seaTexture2 = Resources.Load("sea2s") as Texture2D;
                seaTexture3 = Resources.Load("sea3s") as Texture2D;
                seaTexture4 = Resources.Load("sea4s") as Texture2D;
                seaTexture5 = Resources.Load("seablue") as Texture2D;
                seaTexture6 = Resources.Load("seablue") as Texture2D;
                seaTexture7 = Resources.Load("nanseiws") as Texture2D;
                seaTexture8 = Resources.Load("seablue") as Texture2D;
                seaTexture9 = Resources.Load("seablue") as Texture2D;
            }
            else
            {
                if (Sakai.Sak == 0)
                {
                terrainTexture0 = Resources.Load("hokaidow") as Texture2D;
                terrainTexture1 = Resources.Load("kantow") as Texture2D;
                terrainTextures = Resources.Load("kyusyuw") as Texture2D;
                }
                else
                {
                    terrainTexture0 = Resources.Load("hokaidowb") as Texture2D;
                    terrainTexture1 = Resources.Load("kantowb") as Texture2D;
                    terrainTextures = Resources.Load("kyusyuwb") as Texture2D;
                }
                // Each sea gets its own numbered texture, except sea 7, which uses a separately
                // named one.
                seaTexture1 = Resources.Load("sea1") as Texture2D;
                seaTexture2 = Resources.Load("sea2") as Texture2D;
                seaTexture3 = Resources.Load("sea3") as Texture2D;
                seaTexture4 = Resources.Load("sea4") as Texture2D;
                seaTexture5 = Resources.Load("sea5") as Texture2D;
                seaTexture6 = Resources.Load("sea6") as Texture2D;
                seaTexture7 = Resources.Load("nanseiw") as Texture2D;
                seaTexture8 = Resources.Load("sea8") as Texture2D;
                seaTexture9 = Resources.Load("sea9") as Texture2D;
            }
            // Textures are applied after both branches, so this assignment serves all four
            // combinations.
            terrainMaterialh.SetTexture("_MainTex", terrainTexture0);
            terrainMaterialk.SetTexture("_MainTex", terrainTexture1);
            terrainMaterialq.SetTexture("_MainTex", terrainTextures);
            // Through Renderer.material, each sea object ends up with its own material instance.
            sea1.material.mainTexture = seaTexture1;
            sea2.material.mainTexture = seaTexture2;
            sea3.material.mainTexture = seaTexture3;
            sea4.material.mainTexture = seaTexture4;
            sea5.material.mainTexture = seaTexture5;
            sea6.material.mainTexture = seaTexture6;
            sea7.material.mainTexture = seaTexture7;
            sea8.material.mainTexture = seaTexture8;
            sea9.material.mainTexture = seaTexture9;

            // Hides 4 and 5 and shows 2 and 3; for 3, 4 and 5 this is the reverse of Map2.
            target4.gameObject.SetActive(false);
            target5.gameObject.SetActive(false);
            target2.gameObject.SetActive(true);
            target3.gameObject.SetActive(true);
                StmText.text = "";
        }
    }
}
