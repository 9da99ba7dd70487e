// Stands in for Unity's UI text.
namespace UnityEngine.UI;

public class Text : Component
{
    public string text;
}
