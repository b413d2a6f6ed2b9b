/*
 * Builds the scene at startup and then recreates the placed name labels from a CSV file. Start
 * caches scene objects in static Transform fields, which Syukusyo and Syusei read through using
 * static. It hides UI that is not needed yet and puts textures from Resources on three terrains
 * and nine sea objects. It then reads positiondata.csv from the working directory into the shared
 * dbdata table. For rows 1 to bng it clones a Dekigoto template, places, turns and labels it, fits
 * its collider to the text and parents it under Sea, while the remaining statics carry the current
 * row's values and edit state between scripts.
 */
using System.IO;
using UnityEngine;
using TMPro;
using UnityEngine.UI;

using System.Linq;
using System;
using System.Globalization;
using Path = System.IO.Path;

public class Startmen : MonoBehaviour
{
    public Text StmText;

    public TextMeshPro Name0;
    public TextMeshPro Name1;
    public TextMeshPro Name2;

    public static int maps = 1;
    public static string jnr = "6";
    public static string bkjnr = "6";
    public static string savedir;
    public static string svName;
    /// <summary>
    /// Index of the last CSV line stored, so 5 lines give 4; the catch in Start resets it to 0.
    /// </summary>
    public static int bng = 0;
    public static float kakudo = 0f;

    public static int nbr = 0;

    /// <summary>
    /// Syusei ignores a new edit while this is above 0 and sets it to 2 when one starts.
    /// </summary>
    public static int tkss = 0;

    public static float fsz = 40f;

    public static float mht = 0f;
    public static int hjdt = 0;
    public static int tks=2;

    public static int btnin=0;

    public static int ctrp = 0;

    public static int ttgk = 0;

    public static float shb = -25;

    public static string mainpath;
    public static string bkifname;

    public static Transform targetpn;
    public static Transform targetc;
    public static Transform targetstp;
    public static Transform targetcnb;
    public static Transform targetstm;
    public static Transform targetsea;

    public static Transform targetmpt;

    /// <summary>
    /// Indexed [column, row]: columns 0 to 8 hold jnr, name, x, y, z, kakudo, fsz, shb and ttgk,
    /// and rows run 0 to 1000.
    /// </summary>
    public static string[,] dbdata = new string[9, 1001];

    public Transform sea;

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

    public Terrain[] terrains;

    void Start()
    {

        Application.targetFrameRate = 30;

        // GameObject.Find sees only active objects, so each target must be active at start; the
        // panel and map button are hidden only after being found and cached.
        targetsea = GameObject.Find("Sea").transform;
        targetc = GameObject.Find("Main Camera").transform;
        targetpn = GameObject.Find("Paneln").transform;
        targetstp = GameObject.Find("SpText").transform;
        targetstm = GameObject.Find("StmText").transform;
        targetcnb = GameObject.Find("Csnselbtn").transform;
        targetmpt = GameObject.Find("Mptbtn").transform;
        targetmpt.gameObject.SetActive(false);
        targetpn.gameObject.SetActive(false);
        targetstm.gameObject.SetActive(true);
        mainpath = System.IO.Directory.GetCurrentDirectory();

        Screen.SetResolution(800, 600, false);

        GameObject[] objectsWithBtonTag = GameObject.FindGameObjectsWithTag("Bton");
        foreach (GameObject obj in objectsWithBtonTag)
        {
            // タグが"Bton"のオブジェクトを非表示にする
            obj.SetActive(false);
        }

        // Setting a texture on materialTemplate changes the material the terrain shares, while
        // Renderer.material below gives each sea object its own copy.
        Material material0 = terrainh.materialTemplate;
        Material material1 = terraink.materialTemplate;
        Material material2 = terrainq.materialTemplate;

        Texture2D texture0 = null;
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

        Renderer rend0;
        Renderer rend1;
        Renderer rend2;
        Renderer rend3;
        Renderer rend4;
        Renderer rend5;
        Renderer rend6;
        Renderer rend7;
        Renderer rend8;

        rend0 = Sea1.GetComponent<Renderer>();
        rend1 = Sea2.GetComponent<Renderer>();
        rend2 = Sea3.GetComponent<Renderer>();
        rend3 = Sea4.GetComponent<Renderer>();
        rend4 = Sea5.GetComponent<Renderer>();
        rend5 = Sea6.GetComponent<Renderer>();
        rend6 = Sea7.GetComponent<Renderer>();
        rend7 = Sea8.GetComponent<Renderer>();
        rend8 = Sea9.GetComponent<Renderer>();

        texture0 = Resources.Load<Texture2D>("hokaido");
        texture1 = Resources.Load<Texture2D>("kanto");
        texture2 = Resources.Load<Texture2D>("kyusyu");
        texture3 = Resources.Load<Texture2D>("sea1");
        texture4 = Resources.Load<Texture2D>("sea2");
        texture5 = Resources.Load<Texture2D>("sea3");
        texture6 = Resources.Load<Texture2D>("sea4");
        texture7 = Resources.Load<Texture2D>("sea5");
        texture8 = Resources.Load<Texture2D>("sea6");
        texture9 = Resources.Load<Texture2D>("nansei");
        texture10 = Resources.Load<Texture2D>("sea8");
        texture11 = Resources.Load<Texture2D>("sea9");

        material0.SetTexture("_MainTex", texture0);
        material1.SetTexture("_MainTex", texture1);
        material2.SetTexture("_MainTex", texture2);

        rend0.material.mainTexture = texture3;
        rend1.material.mainTexture = texture4;
        rend2.material.mainTexture = texture5;
        rend3.material.mainTexture = texture6;
        rend4.material.mainTexture = texture7;
        rend5.material.mainTexture = texture8;
        rend6.material.mainTexture = texture9;
        rend7.material.mainTexture = texture10;
        rend8.material.mainTexture = texture11;

        tks = 2;

        sea.position = new Vector3(0, 0, 0);

        foreach (Terrain terrain in terrains)
        {
            if (terrain != null)
            {
                
                TerrainData terrainData = terrain.terrainData;

                // Every terrain gets height 7. The clamp to 1..29 leaves that unchanged.
                float newHeight = 7;
                terrainData.size = new Vector3(terrainData.size.x, Mathf.Clamp(newHeight, 1, 29), terrainData.size.z);

            }
        }

        svName = mainpath + "/positiondata.csv";
        // A missing file, more than 1001 lines or a line with fewer than nine fields throws inside
        // this try, and the catch then places no labels.
        try
        {
            // csvファイルを読み込む
            StreamReader sr = new StreamReader(svName);
            string text = sr.ReadToEnd();
            sr.Close();

            char[] rt = { '\n', '\r' };
            StringSplitOptions sp = StringSplitOptions.RemoveEmptyEntries;
            string[] lines = text.Split(rt, sp);

            char[] comma = { ',' };

            int totalLines = lines.Length; // ファイルの総行数
            // Starting at -1 puts the first line in row 0; blank lines and CRLF endings add no
            // rows because empty entries are dropped.
            bng = -1;

            for (int i = 0; i < totalLines; i++)
            {
                bng = bng + 1;
                // Empty fields are dropped here too, so an empty field shifts later values one
                // column left; fields past the ninth are ignored.
                string[] fields = lines[i].Split(comma, sp);
                // データを配列に格納
                for (int j = 0; j <= 8; j++)
                {
                    dbdata[j, bng] = fields[j];
                }
            }
        }
        catch
        {
            StmText.text = "名前データ読み込エラー!!\r\n";
            targetstp.gameObject.SetActive(true);
            // The return also skips the reset of fsz and shb at the end of Start.
            bng = 0;
            return;
        }

        // A single-line file yields only row 0, and row 0 never becomes a label because the loop
        // below starts at 1.
        if (bng == 0)
        {
            return;
        }

        targetsea.transform.position = new Vector3(0, 0, 0);

        for (int bkiji = 1; bkiji <= bng; bkiji++)
        {

            // Each row overwrites the shared jnr, bkifname, kakudo, fsz, shb and ttgk, so after
            // the loop they hold the last row's values until fsz and shb are reset below.
            jnr = dbdata[0, bkiji];
            bkifname = dbdata[1, bkiji];
            // The numbers are read with the invariant culture's decimal point, whatever the
            // system's culture. A bad number throws here, outside the try.
            float gx = float.Parse(dbdata[2, bkiji], CultureInfo.InvariantCulture);
            float gy = float.Parse(dbdata[3, bkiji], CultureInfo.InvariantCulture);
            float gz = float.Parse(dbdata[4, bkiji], CultureInfo.InvariantCulture);
            kakudo = float.Parse(dbdata[5, bkiji], CultureInfo.InvariantCulture);
            fsz = float.Parse(dbdata[6, bkiji], CultureInfo.InvariantCulture);
            shb = float.Parse(dbdata[7, bkiji], CultureInfo.InvariantCulture);
            ttgk = int.Parse(dbdata[8, bkiji]);

            // The template is found by name, Dekigoto6 for jnr 6, and must be active; the clone's
            // name, Dkgt plus its row, is how Syusei finds and deletes it.
            GameObject hgo = GameObject.Find("Dekigoto" + jnr);
            GameObject go = Instantiate(hgo);
            go.transform.Translate(2, 0, 0);
            go.tag = "Dekcp";

            go.name = "Dkgt" + bkiji.ToString();

            go.transform.position = new Vector3(gx, gy, gz);

            // Only the y angle is kept, so the label turns about the vertical axis by kakudo
            // degrees.
            Vector3 eulerRotation = hgo.transform.localEulerAngles;
            eulerRotation.x = 0;
            eulerRotation.y = kakudo;
            eulerRotation.z = 0;
            go.transform.localEulerAngles = eulerRotation;

            Transform childTransform1 = go.transform.Find("MainText");
            Transform childTransform2 = go.transform.Find("SubText");
            Transform childTransform3 = go.transform.Find("TateText");

            Name0 = childTransform1.GetComponent<TextMeshPro>();
            Name1 = childTransform2.GetComponent<TextMeshPro>();
            Name2 = childTransform3.GetComponent<TextMeshPro>();


            // C# % keeps the sign of kakudo, so 450 gives 90 and -450 gives -90, both of which use
            // MainText.
            float kgstnm = kakudo % 360;


            BoxCollider boxCollider = go.transform.GetComponent<Collider>() as BoxCollider;

            // Angles from -90 to 90, -360 to -270 or 270 to 360 use MainText. For example -300 uses
            // MainText and 200 uses SubText.
            if ((kgstnm >= -90 && kgstnm <= 90) || (kgstnm >= -360 && kgstnm <= -270) || (kgstnm >= 270 && kgstnm <= 360))
            {
                Name0.SetText(bkifname);
                Name1.SetText("");

                Name0.characterSpacing = shb;
                Name0.fontSize = fsz;

                // The collider follows the rendered width after font size and spacing are set: a
                // width of 10 gives a box 15 by 2 by 8 centred at x 7.
                Vector2 textsize = Name0.GetPreferredValues();

                boxCollider.size = new Vector3(1.5f * textsize.x, 2.0f, 8f);

                float cX_center = 0.7f * textsize.x;
                boxCollider.center = new Vector3(cX_center, 0, 0);
            }
            else
            {
                Name1.SetText(bkifname);
                Name0.SetText("");

                Name1.characterSpacing = shb;
                Name1.fontSize = fsz;

                Vector2 textsize = Name1.GetPreferredValues();

                boxCollider.size = new Vector3(1.5f * textsize.x, 2.0f, 8f);

                float cX_center = 0.7f * textsize.x;
                boxCollider.center = new Vector3(cX_center, 0, 0);
            }

            // A ttgk of 1 shows the name in TateText with one character per line, so AB becomes A,
            // newline, B; the collider keeps the size taken from the horizontal text.
            if (ttgk == 1)
            {
                char[] chips = bkifname.ToCharArray();
                var joinedStr = string.Join<char>("\n", chips);

                Name2.SetText(joinedStr);
                Name0.SetText("");
                Name1.SetText("");
            }
            else
            {

                Name2.SetText("");
            }

            // Assigning parent keeps the world position, so the label stays at (gx, gy, gz) and
            // moves with Sea when Syusei shifts it.
            go.transform.parent = targetsea;

            bkjnr = "0";

        }

        // These replace the last row's font size and spacing as the values other scripts start
        // from.
        fsz = 60f;
        shb = -25f;
    }

}
