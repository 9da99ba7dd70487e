// Stands in for Unity's UI: a Text holds its text.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
