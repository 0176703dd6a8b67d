/*
 * Drives a typed-text field behind a step-by-step setup prompt. Each frame Update copies the
 * current strings into their Text displays, then checks setup state held by other components in a
 * fixed priority. First comes choosing an operating system in summaryBoxBehavior, then entering a
 * username while the usernameClick button is clickable but unchecked, then entering a file name
 * while fileSet is false. Only when none of these apply is the warning cleared and typing routed
 * into input. Input takes digits and minus while the encoderMode component's encoderActive flag is
 * off, and lowercase letters while it is on. Keys are polled one by one with Input.GetKeyDown, so
 * each helper adds at most one character per key pressed that frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class textBoxBehavior : MonoBehaviour
{
    public string input;
    /// <summary>
    /// Chosen by Update but copied to warning at the start of the next frame, so a new prompt
    /// appears one frame late.
    /// </summary>
    private string warningWords;
    /// <summary>
    /// Prefixed to the operating-system and file name prompts but not to the username prompt.
    /// </summary>
    private string greet;
    public string username;
    public string fileName;


    public Text warning;
    public Text inputDisplay;
    public Text fileNameDisplay;
    public Text usernameDisplay;

    public GameObject encoderMode;
    public GameObject summary;
    public GameObject usernameButton;

    void Start()
    {
        input = string.Empty;
        warningWords = string.Empty;
        greet = "Ay there! ";
        // Logs the letter and then its numeric character code via the implicit char-to-int
        // conversion; no state is touched.
        char a = 'a';
        Debug.Log("Letter is " + a);
        int test = a;
        Debug.Log("Casted, it is " + test);
    }
    
    void Update()
    {
        // These copies run before the branches below edit the strings, so the displays show the
        // previous frame's values.
        warning.text = warningWords;
        inputDisplay.text = input;
        usernameDisplay.text = username;
        // Only the display gets the extension; fileName itself is stored without ".txt".
        fileNameDisplay.text = fileName + ".txt";
        // First step: neither operating system is chosen and the username button is not yet
        // clickable. If either OS flag is set, or the button becomes clickable, evaluation moves
        // on to the later branches. For example, with windowsOS true and clickable false, the
        // username branch is skipped and the fileSet test decides.
        if(!summary.GetComponent<summaryBoxBehavior>().macOS && !summary.GetComponent<summaryBoxBehavior>().windowsOS && !usernameButton.GetComponent<usernameClick>().getClickable())
        {
            warningWords = greet + "Please select an operating system.";
        }
        else if(usernameButton.GetComponent<usernameClick>().getClickable() && !usernameButton.GetComponent<usernameClick>().getCheck())
        {
            // The username step runs while the box is clickable and unchecked, and it takes
            // priority over the file name step. Checking the box ends it.
            username = usernameTyping(username);
            warningWords = "Now enter your computer's username. Click the question mark if you're confused.";
        }
        else if(!summary.GetComponent<summaryBoxBehavior>().fileSet)
        {
            // File names use the username character set: letters, digits, space, period, minus
            // and, with Shift, underscore.
            fileName = usernameTyping(fileName);
            warningWords = greet + "Please enter a filename. Make sure the file to import is on your desktop!";
        }
        else
        {
            // Every setup condition is satisfied, so the prompt is cleared and typing goes into
            // input.
            warningWords = string.Empty;

            if (!this.encoderMode.GetComponent<encoderMode>().encoderActive)
            {
                // With the encoder inactive only digits and minus are accepted; pressing 1, 2 and
                // minus in turn gives "12-".
                input = numberTyping(input);
            }
            else
            {
                // With the encoder active only spaces and lowercase letters are accepted.
                input = lowerCaseTyping(input);
            }
        }
    }

    /// <summary>
    /// Space is checked first, then Backspace, then each letter. On "ab", pressing Backspace and A
    /// in the same frame gives "a" and then "aa". Shift is ignored, and digits and punctuation add
    /// nothing.
    /// </summary>
    public string lowerCaseTyping(string input)
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            input += " ";
        }
        // The length test keeps Substring off an empty string, so Backspace on "" leaves it empty.
        if (Input.GetKeyDown(KeyCode.Backspace) && input.Length != 0)
        {
            input = input.Substring(0, input.Length - 1);
        }
        // Each letter has its own independent if, so several letters pressed in one frame are
        // appended in alphabetical order, not press order.
        if (Input.GetKeyDown(KeyCode.A))
        {
            input += "a";
        }
        if (Input.GetKeyDown(KeyCode.B))
        {
            input += "b";
        }
        if (Input.GetKeyDown(KeyCode.C))
        {
            input += "c";
        }
        if (Input.GetKeyDown(KeyCode.D))
        {
            input += "d";
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            input += "e";
        }
        if (Input.GetKeyDown(KeyCode.F))
        {
            input += "f";
        }
        if (Input.GetKeyDown(KeyCode.G))
        {
            input += "g";
        }
        if (Input.GetKeyDown(KeyCode.H))
        {
            input += "h";
        }
        if (Input.GetKeyDown(KeyCode.I))
        {
            input += "i";
        }
        if (Input.GetKeyDown(KeyCode.J))
        {
            input += "j";
        }
        if (Input.GetKeyDown(KeyCode.K))
        {
            input += "k";
        }
        if (Input.GetKeyDown(KeyCode.L))
        {
            input += "l";
        }
        if (Input.GetKeyDown(KeyCode.M))
        {
            input += "m";
        }
        if (Input.GetKeyDown(KeyCode.N))
        {
            input += "n";
        }
        if (Input.GetKeyDown(KeyCode.O))
        {
            input += "o";
        }
        if (Input.GetKeyDown(KeyCode.P))
        {
            input += "p";
        }
        if (Input.GetKeyDown(KeyCode.Q))
        {
            input += "q";
        }
        if (Input.GetKeyDown(KeyCode.R))
        {
            input += "r";
        }
        if (Input.GetKeyDown(KeyCode.S))
        {
            input += "s";
        }
        if (Input.GetKeyDown(KeyCode.T))
        {
            input += "t";
        }
        if (Input.GetKeyDown(KeyCode.U))
        {
            input += "u";
        }
        if (Input.GetKeyDown(KeyCode.V))
        {
            input += "v";
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            input += "w";
        }
        if (Input.GetKeyDown(KeyCode.X))
        {
            input += "x";
        }
        if (Input.GetKeyDown(KeyCode.Y))
        {
            input += "y";
        }
        if (Input.GetKeyDown(KeyCode.Z))
        {
            input += "z";
        }
        return input;
    }

    /// <summary>
    /// Backspace removes one character before any new digits are added in the same frame.
    /// </summary>
    public string numberTyping(string input)
    {
        if (Input.GetKeyDown(KeyCode.Backspace) && input.Length != 0)
        {
            input = input.Substring(0, input.Length - 1);
        }
        
        // Only the Alpha keys above the letters are read; keypad digits add nothing.
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            input += "0";
        }
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            input += "1";
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            input += "2";
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            input += "3";
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            input += "4";
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            input += "5";
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            input += "6";
        }
        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            input += "7";
        }
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            input += "8";
        }
        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            input += "9";
        }
        if(Input.GetKeyDown(KeyCode.Minus))
        {
            // Minus is appended wherever it is typed, so the string may hold several, as in
            // "1-2--".
            input += "-";
        }
        return input;
    }
    /// <summary>
    /// Shift held on either side switches letters to uppercase and turns the minus key into "_".
    /// Digits and period are read outside that test, so Shift with 1 still adds "1".
    /// </summary>
    public string usernameTyping(string input)
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
            input += " ";
        }
        if (Input.GetKeyDown(KeyCode.Backspace) && input.Length != 0)
        {
            input = input.Substring(0, input.Length - 1);
        }

        // GetKey reads a held key, unlike GetKeyDown, so Shift only has to be down during the
        // frame the letter goes down.
        if(Input.GetKey(KeyCode.LeftShift) || Input.GetKey(KeyCode.RightShift))
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                input += "A";
            }
            if (Input.GetKeyDown(KeyCode.B))
            {
                input += "B";
            }
            if (Input.GetKeyDown(KeyCode.C))
            {
                input += "C";
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                input += "D";
            }
            if (Input.GetKeyDown(KeyCode.E))
            {
                input += "E";
            }
            if (Input.GetKeyDown(KeyCode.F))
            {
                input += "F";
            }
            if (Input.GetKeyDown(KeyCode.G))
            {
                input += "G";
            }
            if (Input.GetKeyDown(KeyCode.H))
            {
                input += "H";
            }
            if (Input.GetKeyDown(KeyCode.I))
            {
                input += "I";
            }
            if (Input.GetKeyDown(KeyCode.J))
            {
                input += "J";
            }
            if (Input.GetKeyDown(KeyCode.K))
            {
                input += "K";
            }
            if (Input.GetKeyDown(KeyCode.L))
            {
                input += "L";
            }
            if (Input.GetKeyDown(KeyCode.M))
            {
                input += "M";
            }
            if (Input.GetKeyDown(KeyCode.N))
            {
                input += "N";
            }
            if (Input.GetKeyDown(KeyCode.O))
            {
                input += "O";
            }
            if (Input.GetKeyDown(KeyCode.P))
            {
                input += "P";
            }
            if (Input.GetKeyDown(KeyCode.Q))
            {
                input += "Q";
            }
            if (Input.GetKeyDown(KeyCode.R))
            {
                input += "R";
            }
            if (Input.GetKeyDown(KeyCode.S))
            {
                input += "S";
            }
            if (Input.GetKeyDown(KeyCode.T))
            {
                input += "T";
            }
            if (Input.GetKeyDown(KeyCode.U))
            {
                input += "U";
            }
            if (Input.GetKeyDown(KeyCode.V))
            {
                input += "V";
            }
            if (Input.GetKeyDown(KeyCode.W))
            {
                input += "W";
            }
            if (Input.GetKeyDown(KeyCode.X))
            {
                input += "X";
            }
            if (Input.GetKeyDown(KeyCode.Y))
            {
                input += "Y";
            }
            if (Input.GetKeyDown(KeyCode.Z))
            {
                input += "Z";
            }
            if(Input.GetKeyDown(KeyCode.Minus))
            {
                // With Shift held the minus key yields an underscore: Shift+Minus on "my" gives
                // "my_".
                input += "_";
            }
        }
        else
        {
            if (Input.GetKeyDown(KeyCode.A))
            {
                input += "a";
            }
            if (Input.GetKeyDown(KeyCode.B))
            {
                input += "b";
            }
            if (Input.GetKeyDown(KeyCode.C))
            {
                input += "c";
            }
            if (Input.GetKeyDown(KeyCode.D))
            {
                input += "d";
            }
            if (Input.GetKeyDown(KeyCode.E))
            {
                input += "e";
            }
            if (Input.GetKeyDown(KeyCode.F))
            {
                input += "f";
            }
            if (Input.GetKeyDown(KeyCode.G))
            {
                input += "g";
            }
            if (Input.GetKeyDown(KeyCode.H))
            {
                input += "h";
            }
            if (Input.GetKeyDown(KeyCode.I))
            {
                input += "i";
            }
            if (Input.GetKeyDown(KeyCode.J))
            {
                input += "j";
            }
            if (Input.GetKeyDown(KeyCode.K))
            {
                input += "k";
            }
            if (Input.GetKeyDown(KeyCode.L))
            {
                input += "l";
            }
            if (Input.GetKeyDown(KeyCode.M))
            {
                input += "m";
            }
            if (Input.GetKeyDown(KeyCode.N))
            {
                input += "n";
            }
            if (Input.GetKeyDown(KeyCode.O))
            {
                input += "o";
            }
            if (Input.GetKeyDown(KeyCode.P))
            {
                input += "p";
            }
            if (Input.GetKeyDown(KeyCode.Q))
            {
                input += "q";
            }
            if (Input.GetKeyDown(KeyCode.R))
            {
                input += "r";
            }
            if (Input.GetKeyDown(KeyCode.S))
            {
                input += "s";
            }
            if (Input.GetKeyDown(KeyCode.T))
            {
                input += "t";
            }
            if (Input.GetKeyDown(KeyCode.U))
            {
                input += "u";
            }
            if (Input.GetKeyDown(KeyCode.V))
            {
                input += "v";
            }
            if (Input.GetKeyDown(KeyCode.W))
            {
                input += "w";
            }
            if (Input.GetKeyDown(KeyCode.X))
            {
                input += "x";
            }
            if (Input.GetKeyDown(KeyCode.Y))
            {
                input += "y";
            }
            if (Input.GetKeyDown(KeyCode.Z))
            {
                input += "z";
            }
            if(Input.GetKeyDown(KeyCode.Minus))
            {
                // Without Shift the same key adds a hyphen.
                input += "-";
            }
        }
        // Digits and period are appended after any letters from this frame, whatever the Shift
        // state.
        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            input += "0";
        }
        if (Input.GetKeyDown(KeyCode.Alpha1))
        {
            input += "1";
        }
        if (Input.GetKeyDown(KeyCode.Alpha2))
        {
            input += "2";
        }
        if (Input.GetKeyDown(KeyCode.Alpha3))
        {
            input += "3";
        }
        if (Input.GetKeyDown(KeyCode.Alpha4))
        {
            input += "4";
        }
        if (Input.GetKeyDown(KeyCode.Alpha5))
        {
            input += "5";
        }
        if (Input.GetKeyDown(KeyCode.Alpha6))
        {
            input += "6";
        }
        if (Input.GetKeyDown(KeyCode.Alpha7))
        {
            input += "7";
        }
        if (Input.GetKeyDown(KeyCode.Alpha8))
        {
            input += "8";
        }
        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            input += "9";
        }
        if (Input.GetKeyDown(KeyCode.Period))
        {
            input += ".";
        }
        return input;
    }

    /// <summary>
    /// Shares the username character rules exactly; Update itself calls usernameTyping directly for
    /// fileName.
    /// </summary>
    public string fileNameTyping(string input)
    {
        return usernameTyping(input);
    }
}
