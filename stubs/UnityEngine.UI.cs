// The plain stand-in for Unity's UI.
namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text;
}

public class Image : MonoBehaviour
{
}
