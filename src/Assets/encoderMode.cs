/*
 * Holds encoderActive, the flag that decides the current mode, and starts in encoding. Clicking it
 * while decoding undoes decoderMode's switch: it marks itself selected, shows the encoder
 * instructions and the encode button, and puts the input last encoded back into the text box.
 */
using UnityEngine;

public class encoderMode : MonoBehaviour {

	public GameObject encodeButton;
	public GameObject decodeButton;
	public GameObject textBox;
	public GameObject decoderMode;
	public GameObject encoderInstructions;
	public GameObject decoderInstructions;
	public bool encoderActive;
	// Use this for initialization
	void Start () {
		encoderActive = true;
		transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void OnMouseUpAsButton()
	{
		if(!encoderActive)
		{
			transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = true;
			encoderInstructions.SetActive(true);
			decoderMode.transform.GetChild(0).GetComponent<SpriteRenderer>().enabled = false;
			decoderInstructions.SetActive(false);

			encodeButton.SetActive(true);
			decodeButton.SetActive(false);

			textBox.GetComponent<textBoxBehavior>().input = encodeButton.GetComponent<encodeMessage>().clickedUpInput;
			
			encoderActive = true;
		}
	}
}
