/*
 * Encodes the text box input into a digit string when its sprite is clicked, using the same
 * per-frame input mirroring and up-to-date flag as decodeMessage. Each space-separated word
 * becomes one two-digit number per letter, equal to its alphabet index plus its 1-based position.
 * The digit string of each word is then reversed, and the words are joined with dashes.
 */
using UnityEngine;
using UnityEngine.UI;

public class encodeMessage : MonoBehaviour {

	public Color clicked;
	public Color notClicked;
	public string input;
	public Text inputDisplay;
	public Text outputDisplay;
	public GameObject textBox;
	public Text errorReportText;
	public GameObject errorReport;
	public bool outputUpToDate;
	public string clickedUpInput;

	public string message;
	public string newMessage;
	public string[] words;
	// Use this for initialization
	void Start () {
		newMessage = string.Empty; 
		input = textBox.GetComponent<textBoxBehavior>().input;
		outputDisplay.text = string.Empty;
		clickedUpInput = string.Empty;
		outputUpToDate = true;
		clicked.a = 1;
		notClicked.a = 1;
		GetComponent<SpriteRenderer>().color = notClicked;
	}
	
	// Update is called once per frame
	void Update () {
		input = textBox.GetComponent<textBoxBehavior>().input;
		outputDisplay.text = newMessage;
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
		clickedUpInput = input;
		if(message == string.Empty)
		{
			errorReportText.text = "You have nothin' to encode yet!";
			errorReport.GetComponent<panelBehavior>().on();
		}
		else if(!onlyLetters(message))
		{
			errorReportText.text = "Only letters and spaces allowed.\nPlease remove all other characters.\nALSO, try removing any pesky spaces from the beginning and end of your message.";
			errorReport.GetComponent<panelBehavior>().on();
		}
		else
		{
			string[] delims = {" "};
			words = message.Split(delims,System.StringSplitOptions.RemoveEmptyEntries);
			string currentWord = string.Empty;
			string encodedWord = string.Empty;

			for(int i =0; i< words.Length; i++)
			{
				currentWord = words[i];
				encodedWord = string.Empty;
				int[] intArray;
				intArray = new int[currentWord.Length];
				for(int j = 0; j < currentWord.Length; j ++)
				{
					// For abc this gives a=1+1=2, b=2+2=4 and c=3+3=6, and ToLower makes case
					// irrelevant.
					intArray[j] = char.ToLower(currentWord[j]) - 96 + (j + 1);
				}
				for(int j = 0; j < currentWord.Length; j ++)
				{
					// Values under 10 get a leading zero so each letter takes two digits, which
					// decoding reads in pairs.
					if(intArray[j] >= 10)
					{
					encodedWord += intArray[j].ToString();
					}
					else
					{
						encodedWord = encodedWord + "0" + intArray[j].ToString();
					}
				}
				Debug.Log(currentWord);
				Debug.Log(encodedWord);
				// Here 020406 becomes 604020.
				encodedWord = reverseString(encodedWord);
				Debug.Log(encodedWord);
				newMessage = newMessage + encodedWord + "-";
			}
			Debug.Log("Before removing dash " + newMessage);
			if(newMessage.Length > 0)
			{
				// Input of only spaces passes onlyLetters but yields no words, leaving newMessage
				// empty, so the check skips trimming the final dash then.
				newMessage = newMessage.Substring(0, newMessage.Length - 1);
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

	public bool outputUpdated()
	{
		return outputUpToDate;
	}

	private bool onlyLetters (string s)
	{
		int key = 0;
		for(int i = 0; i < s.Length; i ++)
		{
			key = s[i];
			// Accepts only A-Z (65-90), a-z (97-122) and space (32), so any other character code
			// fails.
			if((key < 65 && key != 32 ) || (key > 122) || (key > 90 && key < 97))
			{
				return false;
			}
		}
		return true;
	}
}
