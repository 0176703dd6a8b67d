/*
 * Checkbox that flips summaryBoxBehavior.fileSet on each click and shows a filled or empty sprite
 * to match; it starts out showing filled.
 */
using UnityEngine;

public class filenameClick : MonoBehaviour {

	public GameObject summary;
	public Sprite emptyBox;
	public Sprite filledBox;
	// Use this for initialization
	void Start () {
	GetComponent<SpriteRenderer>().sprite = filledBox;
	}
	
	void OnMouseUpAsButton()
	{
		if(summary.GetComponent<summaryBoxBehavior>().fileSet)
		{
			summary.GetComponent<summaryBoxBehavior>().fileSet = false;
			GetComponent<SpriteRenderer>().sprite = emptyBox;
		}
		else
		{
			summary.GetComponent<summaryBoxBehavior>().fileSet = true;
			GetComponent<SpriteRenderer>().sprite = filledBox;
		}
	}
}
