/*
 * Shows or hides its own game object through on and off.
 */
using UnityEngine;
using UnityEngine.UI;

public class instructionsBehavior : MonoBehaviour {

	public void off()
	{
		gameObject.SetActive(false);
	}

	public void on()
	{
		gameObject.SetActive(true);
	}
}
