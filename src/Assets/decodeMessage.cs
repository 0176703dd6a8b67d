/*
 * Decodes the dash-separated digit format that encodeMessage produces back into lowercase words
 * when its sprite is clicked. Update mirrors the shared text box input each frame, shows the
 * latest result, and records whether that input still matches what was last decoded, which export
 * reads. A click validates the input, then reverses each chunk, reads two-digit pairs and
 * subtracts each pair's position to recover a letter.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public class decodeMessage : MonoBehaviour {

	public Color clicked;
	public Color notClicked;
	public string input;
	public Text inputDisplay;
	public Text outputDisplay;
	public GameObject textBox;
	public Text errorReportText;
	public GameObject errorReport;
	public string clickedUpInput;
	public bool outputUpToDate;
	public string message;
	public string newMessage;
	public string[] words;
	// Use this for initialization
	void Start () {
		newMessage = string.Empty; 
		input = textBox.GetComponent<textBoxBehavior>().input;
		clicked.a = 1;
		notClicked.a = 1;
		GetComponent<SpriteRenderer>().color = notClicked;
	}
	
	// Update is called once per frame
	void Update () {
		input = textBox.GetComponent<textBoxBehavior>().input;
		outputDisplay.text = newMessage;
		// Comparing against the input captured at the last click tells export whether the shown
		// output is stale.
		if(clickedUpInput == input)
		{
			outputUpToDate = true;
		}
		else
		{
			outputUpToDate = false;
		}
	}

	void OnMouseDown()
	{
		GetComponent<SpriteRenderer>().color = clicked;
	}

	void OnMouseUpAsButton()
	{
		newMessage = string.Empty;
		GetComponent<SpriteRenderer>().color = notClicked;
		message = input;
		// This is captured before validation, so a rejected input also counts as up to date.
		clickedUpInput = input;
		if(message == string.Empty)
		{
			errorReportText.text = "You have nothin' to decode yet!";
			errorReport.GetComponent<panelBehavior>().on();
		}
		else if(message.Contains(" "))
		{
			errorReportText.text = "This input message contains spaces. please remove them.";
			errorReport.GetComponent<panelBehavior>().on();
		}
		else if(Regex.IsMatch(message,"[a-zA-Z]"))
		{
			Debug.Log("this input message contains LETTERS: " + message);
			errorReportText.text = "This input message contains letters. please remove them.";
			errorReport.GetComponent<panelBehavior>().on();
		}
		else
		{
			string[] delims = {"-"};
			// RemoveEmptyEntries means repeated, leading or trailing dashes yield no empty chunks.
			words = message.Split(delims,System.StringSplitOptions.RemoveEmptyEntries);
			string decodedWord = string.Empty;
			string currentWord = string.Empty;
			int subtractor = 0;
			int subtraction = 0;

			for(int i =0; i< words.Length; i++)
			{
				// Starting at -1 makes j - subtraction equal the letter's 1-based position: 1, 2,
				// 3 for j = 0, 2, 4.
				subtraction = -1;

				currentWord = words[i];

				// Encoding reversed each word's whole digit string, so reversing restores letter
				// order, e.g. 604020 becomes 020406.
				currentWord =reverseString(currentWord);
				
				Debug.Log("word # " + i + " is " + currentWord + ".");
				decodedWord = string.Empty;
				 
				if(currentWord.Length % 2 != 0)
				{
					errorReportText.text = "There is an odd number of characters before, between, or after " +
					"(a) dash(s).\nCannot decode the input message.";
					errorReport.GetComponent<panelBehavior>().on();
					// The break stops all remaining chunks, and words decoded before this one stay
					// in newMessage.
					break;
				}
				try
				{
					for(int j = 0; j < currentWord.Length; j = j+2)
					{
						Debug.Log("word # " + i + "and " + j  + "th iteration starts!");
						Debug.Log("word is " + currentWord + ".");
						Debug.Log("Its two letters starting from index " + j + " are: " + currentWord.Substring(j,2));
						subtractor = int.Parse(currentWord.Substring(j,2));

						Debug.Log(subtractor);
						Debug.Log("j =" + j + " k=" + subtraction + " j-k=" + (j - subtraction));
						
						// For 020406 this gives 02-1=1, 04-2=2 and 06-3=3, which the +96 below
						// turns into a, b and c.
						subtractor -= (j - subtraction);
						Debug.Log(subtractor);
						Debug.Log(subtractor + 96);
						decodedWord += ((char)(subtractor + 96)).ToString();
						Debug.Log(decodedWord);
						subtraction = subtraction + 1;
						Debug.Log(j + " iteration of the for loop complete!");
					}
				}
				catch(System.FormatException)
				{
					// int.Parse throws FormatException for any pair holding a non-digit character,
					// such as punctuation that passed the letter and space checks.
					errorReportText.text = "There is some character in the input message that is neither a number " +
					"nor a dash. " + "\n" +"-Check your input for punctuation." + 
					"\n" +"-ALSO, check for pesky spaces at the end of your message by pressing the backspace key!";
					errorReport.GetComponent<panelBehavior>().on();
					break;
				}
				// Each decoded word is followed by a space, so the output ends with one.
				newMessage = newMessage + decodedWord + " ";

			}

		}

	}

	private string reverseString (string textToReverse)
	{
		string reversedWord = string.Empty;

		for(int i = textToReverse.Length - 1; i >= 0; i--)
		{
			reversedWord += textToReverse[i];
		}
		return reversedWord;
	}
}
