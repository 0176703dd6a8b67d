using UnityEngine;

/// <summary>
/// Shows or hides the panel by toggling its whole GameObject.
/// </summary>
public class panelBehavior : MonoBehaviour
{
    private Vector2 posA;
    private Vector2 posB;

    // Start is called before the first frame update
    void Start()
    {
    }

    public void off()
    {
        this.gameObject.SetActive(false);
    }

    public void on()
    {
        this.gameObject.SetActive(true);
    }
}
