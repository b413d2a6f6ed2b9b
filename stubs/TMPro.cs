// Stand-in for TextMesh Pro (TMPro): the members that src/ calls. Nothing is laid out: the
// preferred size is the longest line's length and the line count, scaled by the font size, with
// the character spacing (in hundredths of an em) added to each character.
using System.Linq;
using UnityEngine;
using UnityEngine.Events;

namespace TMPro
{
    public class TMP_Text : MonoBehaviour
    {
        public string text { get; set; } = "";
        public float fontSize { get; set; } = 36;
        public float characterSpacing { get; set; }

        public void SetText(string sourceText) => text = sourceText;
        public void SetText(string sourceText, bool syncTextInputBox) => text = sourceText;

        public float preferredWidth =>
            text.Split('\n').Max(line => line.Length) * fontSize * (1 + characterSpacing / 100f) / 10f;
        public float preferredHeight => text.Split('\n').Length * fontSize / 10f;
        public Vector2 GetPreferredValues() => new Vector2(preferredWidth, preferredHeight);
    }

    public class TextMeshPro : TMP_Text { }

    public class TextMeshProUGUI : TMP_Text { }

    public class TMP_InputField : MonoBehaviour
    {
        public string text { get; set; } = "";
        public UnityEvent<string> onSelect { get; } = new UnityEvent<string>();
        public UnityEvent<string> onDeselect { get; } = new UnityEvent<string>();
    }
}
