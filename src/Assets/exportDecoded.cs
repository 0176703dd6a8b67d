/*
 * Export button that writes the text in exportText to a fixed path, under an encoded-message
 * heading, when the linked encodeMessage reports its output is up to date. Empty output, stale
 * output and a missing directory are only logged and never shown on screen.
 */
using UnityEngine;
using UnityEngine.UI;
using System.IO;

public class exportDecoded : MonoBehaviour {

	public Color clicked;
	public Color notClicked;
	public Text exportText;
	public GameObject exportAndTextBox;
	public string path = "C:\\Users\\sampleuser\\Desktop\\PcipherScript - encodingWorks - 2\\decodedMessage.txt";
	// Use this for initialization
	void Start () {
		clicked.a = 1;
		notClicked.a = 1;
		GetComponent<SpriteRenderer>().color = notClicked;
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
		if(exportText.text == string.Empty)
		{
			Debug.Log("Display a message saying: you have nothin to export!");
		}
		else if(exportAndTextBox.GetComponent<encodeMessage>().outputUpToDate)
		{
			Debug.Log("export the encoded message to a text file and show instructions");
			try
			{
				string writeToTextFile = "Here is your encoded message:" + System.Environment.NewLine;
				// The heading overwrites any existing file and the output is appended after it, so
				// each export leaves exactly two lines.
				File.WriteAllText(path, writeToTextFile);
				writeToTextFile = exportText.text + System.Environment.NewLine;
				File.AppendAllText(path, writeToTextFile);
			}
			catch(System.IO.DirectoryNotFoundException)
			{
				Debug.Log("Display a message saying: cannot export! path is incorrect: " + path);
			}
		}
		else
		{
			Debug.Log("Display a message saying: some of what you have typed has not been encoded yet. Do you still want to export? YES NO");
		}
	}
}
