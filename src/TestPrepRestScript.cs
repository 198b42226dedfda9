/*
 * The app's REST client for the question server. RetrievingQuestionPrep fetches a topic's
 * questions in a coroutine, builds a list of QuestionPrepBean from the records and hands it to
 * the quiz component, or calls its OnError when the request fails. RetrievingTestPrep waits for a
 * topic's test-prep records and leaves the response text in Results.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TestPrepRestScript : MonoBehaviour {

	//address of the question server on this machine
	public string serverUrl = "http://localhost:5080";
	public string Results;

	public void RetrievingQuestionPrep(int id, TestPrepQuestionComponent tpqc)
	{
		StartCoroutine(GetQuestionPrep(id, tpqc));
	}

	IEnumerator GetQuestionPrep(int id, TestPrepQuestionComponent tpqc)
	{
		WWW www = new WWW(serverUrl + "/questionprep/" + id);
		yield return www;
		if (www.error != null)
		{
			Debug.Log("RetrievingQuestionPrep " + id + ": " + www.error);
			tpqc.OnError();
			yield break;
		}
		ArrayList questionPrepList = new ArrayList();
		foreach (Dictionary<string, object> record in (List<object>)MiniJSON.Json.Deserialize(www.text))
		{
			QuestionPrepBean bean = new QuestionPrepBean();
			bean.setId(Convert.ToInt32(record["id"]));
			bean.setProblem(Field(record, "problem"));
			bean.setChoice1(Field(record, "choice1"));
			bean.setChoice2(Field(record, "choice2"));
			bean.setChoice3(Field(record, "choice3"));
			bean.setChoice4(Field(record, "choice4"));
			bean.setChoice5(Field(record, "choice5"));
			bean.setAnswer(Field(record, "answer"));
			bean.setExplained(Field(record, "explained"));
			bean.setProblemimageFileName(Field(record, "problemimageFileName"));
			bean.setChoice1imageFileName(Field(record, "choice1imageFileName"));
			bean.setChoice2imageFileName(Field(record, "choice2imageFileName"));
			bean.setChoice3imageFileName(Field(record, "choice3imageFileName"));
			bean.setChoice4imageFileName(Field(record, "choice4imageFileName"));
			bean.setChoice5imageFileName(Field(record, "choice5imageFileName"));
			bean.setExplainedimageFileName(Field(record, "explainedimageFileName"));
			questionPrepList.Add(bean);
		}
		tpqc.DisplayQuestion(questionPrepList);
	}

	//a field the record lacks, or holds as null, stays null
	static string Field(Dictionary<string, object> record, string name)
	{
		object value;
		return record.TryGetValue(name, out value) ? value as string : null;
	}

	//waits for the response, so that the caller can read Results straight after the call
	public void RetrievingTestPrep(int id)
	{
		WWW www = new WWW(serverUrl + "/testprep/" + id);
		while (!www.isDone) { }
		Results = www.text;
	}
}
