/*
 * Acts as a checkbox that swaps between empty and filled sprites on each click, but only while
 * clickable is true. setAccessible and setInaccessible switch that flag, and the getters expose
 * both states to other scripts.
 */
using UnityEngine;

public class usernameClick : MonoBehaviour
{
    private bool clickable;
    private bool check;
    public Sprite emptyBox;
    public Sprite filledBox;

    // Start is called before the first frame update
    void Start()
    {
        clickable = false;
        check = false;
        GetComponent<SpriteRenderer>().sprite = emptyBox;
    }

    void OnMouseUpAsButton()
    {
        // Clicks while inaccessible leave both the sprite and check unchanged.
        if (clickable)
        {
            if (!check)
            {
                GetComponent<SpriteRenderer>().sprite = filledBox;
                check = true;
            }
            else
            {
                GetComponent<SpriteRenderer>().sprite = emptyBox;
                check = false;
            }
        }
    }

    public void setInaccessible()
    {
        clickable = false;
    }

    public void setAccessible()
    {
        clickable = true;
    }

    public bool getClickable()
    {
        return clickable;
    }

    public bool getCheck()
    {
        return check;
    }
}
