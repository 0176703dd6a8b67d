/*
 * Shows a fixed warning on this object's Text when display is called, then clears it about 1.5
 * seconds later by counting down Time.deltaTime in Update. Calling display again restarts the full
 * delay.
 */
using UnityEngine;
using UnityEngine.UI;

public class timedDisplay : MonoBehaviour
{
    private float timer;
    private bool timing;

    // Start is called before the first frame update
    void Start()
    {
        timer = 0;
        timing = false;
    }

    // Update is called once per frame
    void Update()
    {
        if(timing)
        {
            if(timer > 0)
            {
                timer -= Time.deltaTime;
            }
            else
            {
                timing = false;
                this.gameObject.GetComponent<Text>().text = string.Empty;
            }
        }
    }

    void startTimer()
    {
        timer = 1.5f;
        timing = true;
    }

    public void display()
    {
        this.gameObject.GetComponent<Text>().text = "That's the SAME BEAN!! -1!!";
        startTimer();
    }
}
