/*
 * Mac checkbox for the OS selection. Clicking an empty box fills it, clears the Windows box and
 * windowsOS, and enables the username button, while clicking a filled box empties it and disables
 * that button. Update keeps summaryBoxBehavior.macOS in step, so macOS becomes true once the
 * username button is both clickable and checked.
 */
using UnityEngine;

public class macClick : MonoBehaviour {

	public GameObject summary;
	public GameObject usernameButton;
	public GameObject windowsButton;
	public Sprite emptyBox;
	public Sprite filledBox;
	// Use this for initialization
	void Start () {
	GetComponent<SpriteRenderer>().sprite = emptyBox;
	}
	
	// Update is called once per frame
	void Update () {
		// While the username button is not clickable, macOS is left as it is.
		if(usernameButton.GetComponent<usernameClick>().getClickable()&&
		usernameButton.GetComponent<usernameClick>().getCheck())
		{
			summary.GetComponent<summaryBoxBehavior>().macOS = true;
		}
		else if(usernameButton.GetComponent<usernameClick>().getClickable() && 
		!usernameButton.GetComponent<usernameClick>().getCheck())
		{
			summary.GetComponent<summaryBoxBehavior>().macOS = false;
		}
	}
	void OnMouseUpAsButton()
	{
		if(GetComponent<SpriteRenderer>().sprite == filledBox)
		{
			uncheckUntrueInaccessible();
			Debug.Log("try to uncheck the mac box!");
		}
		else if(!summary.GetComponent<summaryBoxBehavior>().macOS)
		{
			// Checking happens only while macOS is false, and Update sets macOS afterwards rather
			// than this click.
			windowsButton.GetComponent<SpriteRenderer>().sprite = emptyBox;
			
			summary.GetComponent<summaryBoxBehavior>().windowsOS = false;
			
			GetComponent<SpriteRenderer>().sprite = filledBox;
			usernameButton.GetComponent<usernameClick>().setAccessible();
			Debug.Log("try to check the mac box!");
		}
	}

	public void uncheckUntrueInaccessible()
	{
		GetComponent<SpriteRenderer>().sprite = emptyBox;
		summary.GetComponent<summaryBoxBehavior>().macOS = false;
		usernameButton.GetComponent<usernameClick>().setInaccessible();
	}
}
