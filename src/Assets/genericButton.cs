/*
 * Button that tints its sprite on press and release. At start it fetches the comment list for its
 * subject from the manager's keepingRecords and the text of the commentBox bubble.
 */
using UnityEngine;
using UnityEngine.UI;

public class genericButton : MonoBehaviour {

	public string clipping;
	public static string systemCopyBuffer;
	public string subject;
	public string[] comments;
	public Color clicked;
	public Color notClicked;
	public int d;

	public GameObject bubble;
	public Text bubbleText;
	// Use this for initialization
	void Start () {
		bubble = GameObject.Find("commentBox");
		bubbleText = bubble.transform.GetChild(0).GetChild(0).gameObject.GetComponent<acessText>().bubbleWords;
		clicked.a = 1;
		notClicked.a = 1;
		GameObject manager = GameObject.Find("manager");
		// keepingRecords fills its arrays in Awake, which runs before Start, so the weather list
		// is already built here.
		comments = manager.GetComponent<keepingRecords>().returnComments(subject);
		GetComponent<SpriteRenderer>().color = notClicked;
	}
	
	// Update is called once per frame
	void Update () {
	}

	void OnMouseDown()
	{
		Debug.Log("Left button:the mouse pressed down.");
		GetComponent<SpriteRenderer>().color = clicked;
	}

	void OnMouseUpAsButton()
	{
		Debug.Log("Left button:the mouse released.");
		GetComponent<SpriteRenderer>().color = notClicked;
	}

	private Color convertRGB(Color colorToChange)
	{
		// Maps 0-255 channel values into Unity's 0-1 range, e.g. 255 becomes 1, and sets alpha to
		// 0.
		float r = colorToChange.r / 255f;
		float g = colorToChange.g / 255f;
		float b = colorToChange.b / 255f;
		colorToChange = new Color(r,g,b,0);
		return colorToChange;
	}
}
