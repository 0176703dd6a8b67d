using UnityEngine;
using UnityEngine.UI;

public class acessText : MonoBehaviour {
	public Text bubbleWords;
	// Use this for initialization
	void Start () {
		// Caches this object's Text and clears it so the bubble starts empty.
		bubbleWords = GetComponent<UnityEngine.UI.Text>();
		bubbleWords.text = string.Empty;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
