// Stand-in for Unity's UI Text (not the engine): the string a screen shows.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }
}
