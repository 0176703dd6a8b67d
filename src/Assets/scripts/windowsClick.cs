/*
 * Toggles the windowsOS flag on summaryBoxBehavior when clicked and swaps this object's sprite to
 * match.
 */
using UnityEngine;

public class windowsClick : MonoBehaviour
{
    public GameObject summary;
    public GameObject macButton;
    public Sprite emptyBox;
    public Sprite filledBox;

    // Start is called before the first frame update
    void Start()
    {

    }

    void OnMouseUpAsButton()
    {
        if (summary.GetComponent<summaryBoxBehavior>().windowsOS)
        {
            GetComponent<SpriteRenderer>().sprite = emptyBox;
            summary.GetComponent<summaryBoxBehavior>().windowsOS = false;
        }
        else
        {
            // The Mac button is updated before windowsOS is set, so its handler still sees
            // windowsOS as false.
            macButton.GetComponent<macClick>().uncheckUntrueInaccessible();

            GetComponent<SpriteRenderer>().sprite = filledBox;
            summary.GetComponent<summaryBoxBehavior>().windowsOS = true;

        }
    }
}
