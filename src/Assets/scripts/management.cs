/*
 * Runs a timed bean-counting round and switches the view between a summary canvas and a game
 * canvas. Pressing the Down Arrow flips gameMode and calls adjustMode, which moves the camera,
 * swaps the canvases, and then starts a round with gameON or ends it with gameOff. gameON resets
 * the counters, starts a 30-second countdown and spawns a random number of bean prefabs. Update
 * ticks the countdown and calls gameOff when it reaches zero. gameOff stops timing, destroys the
 * beans and fills the end screen from count and total.
 */
using UnityEngine;
using UnityEngine.UI;

public class management : MonoBehaviour
{
    public Image greyScreen;

    //Encoder-Decoder Mode Holding Prefabs
    public GameObject encoderMode;
    public GameObject decoderMode;
    //Encoder-Decoder Mode Buttons
    public GameObject decoderButton;
    public GameObject encoderButton;

    public GameObject textBox;

    public GameObject endScreen;

    public bool gameMode;

    public Camera cam;

    //Summary Mode
    public Canvas canvas1;
    
    //Game Mode
    public Canvas canvas2;

    //Positions of camera to transition towards for respective modes.
    private Vector3 pos1;
    private Vector3 pos2;


    public float timer;
    public bool timing;
    public Text timeText;
    public string time;

    public GameObject beanPrefab;
    public int count;
    public int total;
    public Text countText;
    public Text assessment;
    public Text countResultText;
    public Text missedText;
    public Text lastWords;
    public Text okayText;

    public int[] beanNumbers;
    public GameObject[] beans;
    public int beanNumber;

    void Start()
    {
        gameMode = false;
        pos1 = new Vector3(0, 0, -10);
        pos2 = new Vector3(-20, 0, -10);
        timer = 0;
        timing = false;
        time = "00:00";
        timeText.text = time;
        count = 0;
    }

    // Update is called once per frame
    void Update()
    {
        countText.text = "Bean Count: " + count;

        if(Input.GetKeyUp(KeyCode.DownArrow))
        {
            // The new value picks the branch in adjustMode, so successive presses alternate
            // between starting and ending a round.
            gameMode = !gameMode;
            adjustMode();
        }

        if(timing)
        {
            if(timer > 0)
            {
                timer -= Time.deltaTime;
                // Whole seconds are truncated: timer 7.4 gives "7", padded below to "00:07", while
                // 12.9 gives "00:12".
                time = ((int)timer).ToString();
                if (time.Length < 2)
                {
                    timeText.text = "00:0" + time;
                }
                else
                {
                    timeText.text = "00:" + time;
                }
            }
            else
            {
                // Runs on the first frame after the countdown passes zero. It does the same
                // cleanup as leaving game mode, but gameMode stays true.
                gameOff();
            }
        }
    }

    public void adjustMode()
    {
        if(gameMode)
        {
            // pos2 sits at x = -20, the centre of the x range -26.5 to -13.5 that gameON spawns
            // beans in.
            cam.GetComponent<Transform>().position = pos2;
            canvas1.GetComponent<Canvas>().enabled = false;
            canvas2.GetComponent<Canvas>().enabled = true;
            gameON();
        }
        else
        {
            cam.GetComponent<Transform>().position = pos1;
            canvas1.GetComponent<Canvas>().enabled = true;
            canvas2.GetComponent<Canvas>().enabled = false;
            gameOff();
        }
    }

    public void displayEndScreen(int counted, int total)
    {
        countResultText.text = "" + counted;
        int missed;
        if (counted < 0)
        {
            missed = -1;
        }
        else
        {
            missed = total - counted;
        }
        //bad input
        if (missed < 0)
        {
            missedText.text = "please.";
            assessment.text = "Bean groanin' \nwith each click...";
            lastWords.text = "You suck.";
            okayText.text = "I do.";
        }
        else if(missed == 0)
        {
            missedText.text = "" + missed;
            assessment.text = "Wholy bean stalks!";
            lastWords.text = "Good Job!";
            okayText.text = "HAIL.";
        }
        else if(missed > 0 && (beanNumber - counted) <= (beanNumber*2/3))
        {
            // Reached when the player came up short but counted at least about a third of the
            // beans. With beanNumber 9, integer division makes the bound 18/3 = 6. Counted 4 gives
            // 9 - 4 = 5, which is within 6 and lands here. Counted 2 gives 7 and falls to the last
            // branch.
            missedText.text = "" + missed;
            assessment.text = "Underestimated them, eh?";
            lastWords.text = "The Beans are God.";
            okayText.text = "HAIL.";
        }
        else
        {
            missedText.text = "" + missed;
            assessment.text = "You can't count for beans.";
            lastWords.text = "Try better next time.";
            okayText.text = "Okay.";
        }
        endScreen.GetComponent<panelBehavior>().on();
    }

    public void timerStart()
    {
        // Update subtracts before it formats, so its first tick already shows "00:29".
        timer = 30f;
        timing = true;
        Debug.Log("TIMER STARTED.");
    }

    public void timerEnded()
    {
        timing = false;
        Debug.Log("TIMER ENDED.");
    }

    public void gameOff()
    {
        timerEnded();
        for(int i = 0; i < beanNumber; i++)
        {
            Destroy(beans[i]);
        }
        displayEndScreen(count, total);
    }
    
    public void gameON()
    {
        count = 0;
        total = 0;
        timerStart();
        // Truncates a random float between 0 and 5 to an index into beanNumbers.
        beanNumber = beanNumbers[(int) Random.Range(0f, 5f)];
        beans = new GameObject[beanNumber];
        for(int i = 0; i < beanNumber; i++)
        {
            // Beans land in x -26.5 to -13.5 and y -5 to 5, the area in front of the game-mode
            // camera at pos2.
            beans[i] = Instantiate(beanPrefab, new Vector3(Random.Range(-26.5f, -13.5f), Random.Range(-5f, 5f), 0), Quaternion.identity);
        }
        endScreen.GetComponent<panelBehavior>().off();
    }
    
}
