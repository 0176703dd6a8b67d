/*
 * Serves fixed comment lists by subject name. It fills them in Awake so they exist before other
 * scripts call returnComments from their Start.
 */
using UnityEngine;

public class keepingRecords : MonoBehaviour {

	private string[] firstComments;
	private string[] weatherComments;
	private string[] homeworkComments;
	private string[] feelingComments;
	private string[] noComments;

	// Use this for initialization
	void Awake () {
		noComments = new string[5];
		noComments[0] = string.Empty;

		weatherComments = new string[4];
		weatherComments[0] = "sunny";
		weatherComments[1] = "gross";
		weatherComments[2] = "snowy";
		weatherComments[3] = "sooooo COLD!";
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Names are matched exactly and case-sensitively, and any other subject, including null, gets
	/// noComments.
	/// </summary>
	public string[] returnComments(string subjectName)
	{
		if(subjectName == "weather")
		{
			return weatherComments;
		}
		if(subjectName == "homework")
		{
			return homeworkComments;
		}
		if(subjectName == "feelings")
		{
			return feelingComments;
		}
		if(subjectName == "restart")
		{
			return firstComments;
		}
		return noComments;
	}
}
