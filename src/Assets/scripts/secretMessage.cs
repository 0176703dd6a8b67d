using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The hint stays blank until show is called, and hide blanks it again.
/// </summary>
public class secretMessage : MonoBehaviour
{

    public Text hint;

    // Start is called before the first frame update
    void Start()
    {
        hint.text = string.Empty;
    }
    public void show()
    {
        hint.text = "Hit the Down Arrow.";
    }
    public void hide()
    {
        hint.text = string.Empty;
    }
}
