// Stand-in for TMPro.TMP_Text (TextMeshPro): a coloured line of text.
using UnityEngine;

namespace TMPro
{
    public class TMP_Text : Behaviour
    {
        public string text = "";
        public Color color = Color.white;
    }
}
