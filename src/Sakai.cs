/*
 * Toggles a border overlay on three terrains from a UI control. Hovering shows a hint for the next
 * action, and clicking swaps each terrain material's main texture between two sets of resources.
 * The static Sak flag holds the current state: it picks both the hint and the set that ClickTest
 * loads, and each click flips it. Texture names are chosen by reading Kaitei.Ktei and
 * Startmen.maps at click time. Start must have run before the first click so the AudioSource for
 * the click sounds is cached.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class Sakai : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{

    public Text StmText;

    public Terrain terrainh;
    public Terrain terraink;
    public Terrain terrainq;

    /// <summary>
    /// Static, so every Sakai instance shares this value. With 0 the next click shows the borders,
    /// and with 1 it hides them. Any nonzero value takes the same path as 1.
    /// </summary>
    public static int Sak = 0;

    private Texture2D newTexture1;
    private Texture2D newTexture2;
    private Texture2D newTexture3;

    public AudioClip pa;
    public AudioClip shu;

    /// <summary>
    /// Cached once in Start. ClickTest calls PlayOneShot on it, so a missing component shows up
    /// only on click.
    /// </summary>
    private AudioSource audioSource;

    // Start is called before the first frame update
    void Start()
    {
        //AudioSourceコンポーネントを取得し、変数に格納
        audioSource = GetComponent<AudioSource>();

    }

    public void OnPointerEnter(PointerEventData eventData)
    {

        // Moves the shared hint object to a fixed local position before its text is set, so the
        // hint always appears in the same spot for this button.
        Startmen.targetstm.transform.localPosition = new Vector3(-52f, 240f, 0f);
        // The hint describes what the next click will do, not the current state.
        if (Sak == 0)
        {
            StmText.text = "県境を表示する。";
        }
        else
        {
            StmText.text = "県境を消す。";
        }

    }

    public void OnPointerExit(PointerEventData eventData)
    {
        // Clears the hint only. The hint object's position is left as set on enter.
        StmText.text = "";
    }

    public void ClickTest()
    {

        //マテリアルを取得
        Material h = terrainh.materialTemplate;
        Material k = terraink.materialTemplate;
        Material q = terrainq.materialTemplate;

        //ボタンをクリックしたごとに県境の表示と非表示を切り替える

        if (Sak == 0)
        {
           // The clip marks the direction of the toggle: pa when turning on, shu when turning off.
           audioSource.PlayOneShot(pa);

           // With Ktei equal to 0, maps values 1, 2 and 3 each have their own name set. For any
           // other Ktei value, only maps 1 and 3 have one.
           if (Kaitei.Ktei == 0)
            {

                if (Startmen.maps == 1)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidosb");
                    newTexture2 = Resources.Load<Texture2D>("kantosb");
                    newTexture3 = Resources.Load<Texture2D>("kyusyusb");
                }

                if (Startmen.maps == 2)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidopb");
                    newTexture2 = Resources.Load<Texture2D>("kantopb");
                    newTexture3 = Resources.Load<Texture2D>("kyusyupb");
                }

                if (Startmen.maps == 3)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidowsb");
                    newTexture2 = Resources.Load<Texture2D>("kantowsb");
                    newTexture3 = Resources.Load<Texture2D>("kyusyuwsb");
                }
            }
            else
            {

                if (Startmen.maps == 1)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidob");
                    newTexture2 = Resources.Load<Texture2D>("kantob");
                    newTexture3 = Resources.Load<Texture2D>("kyusyub");
                }

                if (Startmen.maps == 3)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidowb");
                    newTexture2 = Resources.Load<Texture2D>("kantowb");
                    newTexture3 = Resources.Load<Texture2D>("kyusyuwb");
                }
            }
            // Set after the names are chosen, so the next hover and click take the other branch.
            Sak = 1;

            // Cleared because the shown hint now describes the action that was just taken. The
            // next pointer enter writes the new hint.
            StmText.text = "";
        }
        else
        {
            audioSource.PlayOneShot(shu);
            if (Kaitei.Ktei == 0)
            {

                if (Startmen.maps == 1)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidos");
                    newTexture2 = Resources.Load<Texture2D>("kantos");
                    newTexture3 = Resources.Load<Texture2D>("kyusyus");
                }

                if (Startmen.maps == 2)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidop");
                    newTexture2 = Resources.Load<Texture2D>("kantop");
                    newTexture3 = Resources.Load<Texture2D>("kyusyup");
                }

                if (Startmen.maps == 3)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidows");
                    newTexture2 = Resources.Load<Texture2D>("kantows");
                    newTexture3 = Resources.Load<Texture2D>("kyusyuws");
                }

            }
            else
            {

                if (Startmen.maps == 1)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaido");
                    newTexture2 = Resources.Load<Texture2D>("kanto");
                    newTexture3 = Resources.Load<Texture2D>("kyusyu");
                }


                if (Startmen.maps == 3)
                {
                    newTexture1 = Resources.Load<Texture2D>("hokaidow");
                    newTexture2 = Resources.Load<Texture2D>("kantow");
                    newTexture3 = Resources.Load<Texture2D>("kyusyuw");
                }

            }
            // Back to 0, so successive clicks alternate between the two texture sets.
            Sak = 0;
            StmText.text = "";
        }

        //取得したマテリアルにテクスチャを再設定する
        h.SetTexture("_MainTex", newTexture1);
        // The textures are applied in a fixed pairing, first to h, second to k and third to q, for
        // both directions of the toggle.
        k.SetTexture("_MainTex", newTexture2);
        q.SetTexture("_MainTex", newTexture3);

    }
}
