/*
 * Loads a text file from the desktop into the shared text box when clicked. The path depends on
 * the OS picked in the summary box: Mac uses the typed username, Windows uses the USERNAME
 * environment variable, and both use the typed file name. readFileTry reads the whole file and
 * reports a bad directory or a missing file on the errorReport panel.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class import : MonoBehaviour {

	public Color clicked;
	public Color notClicked;
	public Text warningDisplay;
	public Text usernameDisplay;
	public Text fileNameDisplay;
	public string importText;
	public GameObject textBox;
	public Text errorReportText;
	public GameObject errorReport;
	public GameObject summary;
	private string username;
	private string fileName;
	public string path;
	// Use this for initialization
	void Start () {
		importText = string.Empty;
		clicked.a = 1;
		notClicked.a = 1;
		GetComponent<SpriteRenderer>().color = notClicked;
		path = "C:\\Users\\sampleuser\\Desktop\\PcipherScript - encodingWorks - 3\\importMessage.txt";
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer>().color = clicked;
	}

	void OnMouseUpAsButton()
	{
		GetComponent<SpriteRenderer>().color = notClicked;
		// macOS is tested first, so it wins if both OS flags are set.
		if(summary.GetComponent<summaryBoxBehavior>().macOS)
		{
			username = usernameDisplay.text;
			fileName = fileNameDisplay.text;
			path = "/Users/" + username + "/Desktop/" + fileName;
			readFileTry();
		}
		else if(summary.GetComponent<summaryBoxBehavior>().windowsOS)
		{
			username = System.Environment.GetEnvironmentVariable("USERNAME");
			fileName = fileNameDisplay.text;
			// The file name is used exactly as typed, so it must include any extension.
			path = "C:\\Users\\" + username + "\\Desktop\\" + fileName;
			readFileTry();
		}	
		else
		{
			username = "noUsernameNeedToSelectOS";
			path = "no OS selected; if mac, remember enter username of computer.";
			errorReportText.text = "Neither OS is selected. If mac is checked, remember to enter " +
			"\nthe username of your computer. Click the question mark box if you're confused.";
			errorReport.GetComponent<panelBehavior>().on();
		}
	}

	void readFileTry()
	{
		try
		{
			importText = File.ReadAllText(path);
			// The text box input is replaced only after a successful read, so a failed import
			// leaves it unchanged.
			textBox.GetComponent<textBoxBehavior>().input = importText;
		}
		catch(System.IO.DirectoryNotFoundException)
		{
			errorReportText.text = "Cannot import! file path is incorrect." + 
			"\nCurrent path: " + path + "\nCurrent file name: " + 
			fileName + "\nCheck spelling and capital letters!";
			errorReport.GetComponent<panelBehavior>().on();
		}
		catch(System.IO.FileNotFoundException)
		{
			errorReportText.text = "Cannot import! fileName is incorrect." + 
			"\nCurrent path: " + path + "\nCurrent file name: " + 
			fileName + "\nCheck spelling and capital letters!";
			errorReport.GetComponent<panelBehavior>().on();
		}
	}
}
