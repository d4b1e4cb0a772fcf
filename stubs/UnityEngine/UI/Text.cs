// Stand-in for UnityEngine.UI.Text: a line of UI text.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
