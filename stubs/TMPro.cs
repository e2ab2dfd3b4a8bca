// Stand-in for TextMesh Pro's UI text.
namespace TMPro;

public class TextMeshProUGUI
{
    public string text;
}
