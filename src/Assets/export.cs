/*
 * Writes the encoded or decoded output currently shown to a text file on the user's desktop.
 * Mouse-down builds the path from the OS chosen in the summary box and from the mode. Mouse-up
 * checks that the output is present and up to date before attemptExport writes it, and the
 * neitherOS flag carries a failed OS check from press to release. Both results and failures are
 * reported on the errorReport panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class export : MonoBehaviour {

	public Color clicked;
	public Color notClicked;
	public Text exportText;
	public Text usernameDisplay;
	public Text errorReportText;
	public GameObject errorReport;
	public GameObject exportAndTextBox;
	public GameObject decodingButton;
	public GameObject summary;
	public string path;
	private string username;
	public GameObject encodingMode;
	private string intro;
	private bool neitherOS;
	// Use this for initialization
	void Start () {
		neitherOS = false;
		clicked.a = 1;
		notClicked.a = 1;
		GetComponent<SpriteRenderer>().color = notClicked;
		path = "C:\\Users\\demouser\\Desktop\\endcodedMessage.txt";
		Debug.Log("starting path: " + path);
		intro = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer>().color = clicked;
		// macOS is checked before windowsOS, so the Mac path wins if both flags are set.
		if(summary.GetComponent<summaryBoxBehavior>().macOS)
		{
			// On Mac the username comes from the typed text, while on Windows it comes from the
			// USERNAME environment variable.
			username = usernameDisplay.text;
			if(encodingMode.GetComponent<encoderMode>().encoderActive)
			{
				path = "/Users/" + username + "/Desktop/encodedMessage.txt";
			}
			else
			{
				path = "/Users/" + username + "/Desktop/decodedMessage.txt";
			}
		}
		else if(summary.GetComponent<summaryBoxBehavior>().windowsOS)
		{
			username = System.Environment.GetEnvironmentVariable("USERNAME");
			if(encodingMode.GetComponent<encoderMode>().encoderActive)
			{
				path = "C:\\Users\\" + username + "\\Desktop\\encodedMessage.txt";
			}
			else
			{
				path = "C:\\Users\\" + username + "\\Desktop\\decodedMessage.txt";
			}
		}
		else
		{
			username = "noUsernameNeedToSelectOS";
			path = "no OS selected; if mac, remember enter username of computer.";
			errorReportText.text = "Neither OS is selected. If mac is checked, remember to enter " +
			"\nthe username of your computer. Click the question mark box if you're confused.";
			errorReport.GetComponent<panelBehavior>().on();
			// Setting this makes the following release skip exporting, since the error is already
			// showing.
			neitherOS = true;
		}
	}

	void OnMouseUpAsButton()
	{
		GetComponent<SpriteRenderer>().color = notClicked;
		if(neitherOS)
		{
			// Clearing the flag lets the next press start fresh.
			neitherOS = false;
		}
		else if(exportText.text == string.Empty)
		{
			errorReportText.text = "You have nothin' to export!";
			errorReport.GetComponent<panelBehavior>().on();
		}
		else if(encodingMode.GetComponent<encoderMode>().encoderActive)
		{
			// Encoded output is checked against exportAndTextBox's encodeMessage, and decoded
			// output against decodingButton's decodeMessage.
			if(exportAndTextBox.GetComponent<encodeMessage>().outputUpToDate)
			{
					attemptExport(true);
			}
			else
			{
				errorReportText.text = "Some of what you have typed has not been encoded yet.";
				errorReport.GetComponent<panelBehavior>().on();
			}
		}
		else
		{
			if(decodingButton.GetComponent<decodeMessage>().outputUpToDate)
			{
				attemptExport(false);
			}
			else
			{
				errorReportText.text = "Some of what you have typed has not been decoded yet.";
				errorReport.GetComponent<panelBehavior>().on();
			}
		}
	}

	void attemptExport (bool encoding)
	{
		if(encoding)
		{
			intro = "Here is your encoded message:";
		}
		else
		{
			intro = "Here is your decoded message:";
		}
		try
		{
			string writeToTextFile = intro + System.Environment.NewLine;
			// WriteAllText replaces any existing file with the heading line, and AppendAllText
			// then adds the output, e.g. the heading followed by 604020.
			File.WriteAllText(path, writeToTextFile);
			writeToTextFile = exportText.text + System.Environment.NewLine;
			File.AppendAllText(path, writeToTextFile);
			errorReportText.text = "Export successful!";
			errorReport.GetComponent<panelBehavior>().on();
		}
		catch(System.IO.DirectoryNotFoundException)
		{
			// Only a missing directory, such as one from a misspelled Mac username, is caught
			// here; other IO exceptions propagate.
			errorReportText.text = "Cannot Export! Path is incorrect. \n Current Path: " + path + 
			"\n If mac selected, check your username is spelled correctly.";
			errorReport.GetComponent<panelBehavior>().on();
		}
	}
}
