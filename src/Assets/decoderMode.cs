/*
 * Switches into decoding when clicked while encoding is active. It swaps the selection marker (the
 * child 0 sprite) and the instructions, shows only the decode button, and puts the input last
 * decoded back into the text box. encoderMode.encoderActive is the flag both mode buttons read and
 * write.
 */
using UnityEngine;

public class decoderMode : MonoBehaviour {

	public GameObject encodeButton;
	public GameObject decodeButton;
	public GameObject textBox;
	public GameObject encoderMode;
	public GameObject encoderInstructions;
	public GameObject decoderInstructions;
	// Use this for initialization
	void Start () {
		transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseUpAsButton()
	{
		if(encoderMode.GetComponent<encoderMode>().encoderActive)
		{
			encoderMode.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
			encoderInstructions.SetActive(false);
			transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
			decoderInstructions.SetActive(true);
			
			encodeButton.SetActive(false);
			decodeButton.SetActive(true);

			textBox.GetComponent<textBoxBehavior>().input = decodeButton.GetComponent<decodeMessage>().clickedUpInput;
			
			encoderMode.GetComponent<encoderMode>().encoderActive = false;
		}
	}
}
