/*
 * Starts a request through startTestRestCall, then fills a circular image from empty over time.
 */
using UnityEngine;
using UnityEngine.UI;
public class Spinning : MonoBehaviour {
	public TestPrepQuestionComponent startTestRestCall;
	public Image circularSilder;
	
	// Progressive Circle fill over x seconds
	public float time = 100;
	void Start()
	{
		Debug.Log ("Spinning");
		startTestRestCall.TestPrepRestCall (StudyPlanManager.question_id);
		
		circularSilder.fillAmount = 0;
	}
	void Update () { 
		// With time = 100, fill reaches 1 after about 100 seconds, and Image clamps it there.
		circularSilder.fillAmount += Time.deltaTime / time;
	}
}
