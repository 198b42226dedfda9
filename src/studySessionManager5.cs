/*
 * Shows and stores a three-entry history of quiz results for the topic whose
 * StudyPlanManager.question_id is 704, using PlayerPrefs keys ending in 51 to 53. Awake loads
 * overall and last-session scores, per-session scores, correct and total counts, dates and star
 * flags, and fills the labels and star images from them. Each Save method inserts a new value at
 * the front of one history, moves the older entries back, rewrites all three keys and refreshes
 * its labels. The static arrays are filled only by Awake for this topic, so that call must come
 * before any Save method uses stored values; float.MaxValue and empty strings mean "no entry" and
 * display as "-".
 */
using UnityEngine;
using UnityEngine.UI;

public class studySessionManager5 : MonoBehaviour {

	/// <summary>
	/// Assigned on every Awake, ahead of the topic check, so it always points at the most recently
	/// awakened instance.
	/// </summary>
	public static studySessionManager5 instance;
	public Text[] rezultTexts;
	public float overAllScore;
	public float lastSessionScore;
	/// <summary>
	/// Static, so values survive scene changes and are shared by every instance of this class; slot
	/// 0 is the newest and float.MaxValue means the slot is unused.
	/// </summary>
	public static float[] Scores = new float[3];
	public Text[] dates;
	public static float[] tot_qustns=new float[3];
	public static float[] correct_qustns=new float[3];
	/// <summary>
	/// string.Empty means an unused date or star slot; a star counts as earned only when its string
	/// is exactly "done".
	/// </summary>
	public static string[] date = new string[3];
	public static string[] stars = new string[3];
	public Text[] no_of_qustns;
	public Text[] sesionScores;
	public GameObject[] galaxyStars;
	public GameObject galaxyStar1;
	public Sprite star;
	public Text titleText1;
	public int titleId1;
	// Use this for initialization
	void Awake () {

		titleId1=StudyPlanManager.question_id;
		instance = this;
		// Only id 704 loads data and sets up the UI; any other id leaves the statics holding their
		// earlier contents and touches no Text or star reference.
		if(titleId1==704)
		{
		
		SetTitles(titleId1);

		// GetFloat returns float.MaxValue for a key that was never saved, which is the unset
		// marker checked below.
		overAllScore = PlayerPrefs.GetFloat ("result51", float.MaxValue);
		lastSessionScore = PlayerPrefs.GetFloat ("result52", float.MaxValue);


			// The float is concatenated with "%", so 64 becomes "64%".
			rezultTexts [0].text = (overAllScore == float.MaxValue) ? "-" : overAllScore + "%";
			rezultTexts [1].text = (lastSessionScore == float.MaxValue) ? "-" : lastSessionScore + "%";

		Scores[0] = PlayerPrefs.GetFloat ("score51", float.MaxValue);
		Scores[1] = PlayerPrefs.GetFloat ("score52", float.MaxValue);
		Scores[2] = PlayerPrefs.GetFloat ("score53", float.MaxValue);

		tot_qustns[0] = PlayerPrefs.GetFloat ("tot_qustns51", float.MaxValue);
		tot_qustns[1] = PlayerPrefs.GetFloat ("tot_qustns52", float.MaxValue);
		tot_qustns[2] = PlayerPrefs.GetFloat ("tot_qustns53", float.MaxValue);


		correct_qustns[0] = PlayerPrefs.GetFloat ("correct_qustns51", float.MaxValue);
		correct_qustns[1] = PlayerPrefs.GetFloat ("correct_qustns52", float.MaxValue);
		correct_qustns[2] = PlayerPrefs.GetFloat ("correct_qustns53", float.MaxValue);


		// Iterates the Text arrays while indexing three-slot arrays, so each may hold at most
		// three elements; no entry is null-checked in Awake.
		for (int i = 0; i < sesionScores.Length; i++) {


			sesionScores [i].text = (Scores [i] == float.MaxValue) ? "-" : Scores [i] + "%";
		}



		for (int i = 0; i < no_of_qustns.Length; i++) {
			
			// Only the total decides whether a slot is blank; 4 correct out of 5 shows as "4 of
			// 5".
			no_of_qustns [i].text = (tot_qustns [i] == float.MaxValue) ? "-" : correct_qustns [i] + " of " + tot_qustns [i];
		}


		date[0] = PlayerPrefs.GetString ("date51", string.Empty);
		date[1] = PlayerPrefs.GetString ("date52", string.Empty);
		date[2] = PlayerPrefs.GetString ("date53", string.Empty);


		// Driven by date's length, so dates needs at least three assigned entries.
		for (int i = 0; i < date.Length; i++) {


			dates [i].text = (date [i] == string.Empty) ? "-" : date [i];
		}

		stars[0] = PlayerPrefs.GetString ("stars51", string.Empty);
		stars[1] = PlayerPrefs.GetString ("stars52", string.Empty);
		stars[2] = PlayerPrefs.GetString ("stars53", string.Empty);



		for (int i = 0; i < stars.Length; i++) {


			// Earned slots get the star sprite and a white tint; other slots lose their sprite but
			// keep their current color.
			if (stars [i] == "done") {

				galaxyStars[i].GetComponent<Image>().sprite = star;
				galaxyStars[i].GetComponent<Image>().color =Color.white;
			} else {

				galaxyStars[i].GetComponent<Image>().sprite = null;
			}
		}

		// The summary star and studyPlanScoreController.starString become "done" if any of the
		// three slots is done, and are cleared only if none is.
		if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {

			galaxyStar1.GetComponent<Image>().sprite = star;
			galaxyStar1.GetComponent<Image>().color = Color.white;
			studyPlanScoreController.starString = "done";
		} else {
			galaxyStar1.GetComponent<Image>().sprite = null;
			studyPlanScoreController.starString = string.Empty;
		}
	}	
}

/// <summary>
/// Persists first, then updates the label only if the first result Text is assigned.
/// </summary>
public void SaveoverAllScore(float rezult)
{
		PlayerPrefs.SetFloat ("result51", rezult);
		if(rezultTexts[0]!=null)
		{
        rezultTexts[0].text = (rezult == float.MaxValue) ? "-" : rezult + "%";
		}
}


/// <summary>
/// Saving float.MaxValue stores the unset marker, so the label reads "-" and the next Awake treats
/// it as missing.
/// </summary>
public void SavelastSessionScore(float rezult)
{
		PlayerPrefs.SetFloat ("result52", rezult);
		if(rezultTexts[1]!=null)
		{
		rezultTexts[1].text = (rezult == float.MaxValue) ? "-" : rezult + "%";
		}
}


public void onStudySessionClicked()
{

	// Loads the scene at build index 3; state survives only in static fields and PlayerPrefs.
	Application.LoadLevel (3);
}

public void onArrowClicked()
{
	
	// Loads the scene at build index 1.
	Application.LoadLevel (1);
}

/// <summary>
/// Inserts a new score at slot 0 and moves the others back. Example: [75, MaxValue, MaxValue] plus
/// 50 takes the second branch and becomes [50, 75, MaxValue]; from a full [50, 75, 90], saving 60
/// gives [60, 50, 75] and drops 90.
/// </summary>
public void SaveSessionScores(float rezult)
{
	
	// Whichever branch runs, the result equals a shift back by one with the new value first; the
	// empty checks only decide how many moves are made.
	if (Scores [0] == float.MaxValue && Scores [1] == float.MaxValue && Scores [2] == float.MaxValue) {
		
		Scores [0] = rezult;
	} else if (Scores [2] == float.MaxValue && Scores [1] == float.MaxValue) {
		

		Scores [1] = Scores [0];

		Scores [0] = rezult;
	} else if (Scores [2] == float.MaxValue) {

		Scores [2] = Scores [1];
		Scores [1] = Scores [0];
		Scores [0] = rezult;
	} else {
		Scores [2] = Scores [1];
		Scores [1] = Scores [0];
		Scores [0] = rezult;
	}

		// All three keys are rewritten so the saved order mirrors the arrays after the shift.
		PlayerPrefs.SetFloat ("score51", Scores[0]);
		PlayerPrefs.SetFloat ("score52", Scores[1]);
		PlayerPrefs.SetFloat ("score53", Scores[2]);



		// Unassigned Text entries are skipped here, unlike in Awake.
		for (int i = 0; i < sesionScores.Length; i++) {

			if(sesionScores[i]!=null)
			sesionScores [i].text = (Scores [i] == float.MaxValue) ? "-" : Scores [i] + "%";
		}

}


/// <summary>
/// rezult1 is the correct count and rezult the total; the two histories move in step so slot i of
/// each refers to the same session.
/// </summary>
public void saveNoOfQustns(float rezult1, float rezult)
{

	// Emptiness is read from the totals only; the correct counts copy the same moves.
	if (tot_qustns [0] == float.MaxValue && tot_qustns [1] == float.MaxValue && tot_qustns [2] == float.MaxValue) {

		tot_qustns [0] = rezult;
		correct_qustns [0] = rezult1;
	} else if (tot_qustns [2] == float.MaxValue && tot_qustns [1] == float.MaxValue) {

		tot_qustns [1] = tot_qustns [0];
		tot_qustns [0] = rezult;

		correct_qustns [1] = correct_qustns [0];
		correct_qustns [0] = rezult1;

	} else if (tot_qustns [2] == float.MaxValue) {


		tot_qustns [2] = tot_qustns [1];
		tot_qustns [1] = tot_qustns [0];
		tot_qustns [0] = rezult;


		correct_qustns [2] = correct_qustns [1];
		correct_qustns [1] = correct_qustns [0];
		correct_qustns [0] = rezult1;
	} else {

		tot_qustns [2] = tot_qustns [1];
		tot_qustns [1] = tot_qustns [0];
		tot_qustns [0] = rezult;


		correct_qustns [2] = correct_qustns [1];
		correct_qustns [1] = correct_qustns [0];
		correct_qustns [0] = rezult1;

	}

	PlayerPrefs.SetFloat ("tot_qustns51", tot_qustns[0]);
	PlayerPrefs.SetFloat ("tot_qustns52", tot_qustns[1]);
	PlayerPrefs.SetFloat ("tot_qustns53", tot_qustns[2]);

	PlayerPrefs.SetFloat ("correct_qustns51", correct_qustns[0]);
	PlayerPrefs.SetFloat ("correct_qustns52", correct_qustns[1]);
	PlayerPrefs.SetFloat ("correct_qustns53", correct_qustns[2]);




	// Each assigned label shows "correct of total", or "-" when that slot's total is
	// float.MaxValue.
	for (int i = 0; i < no_of_qustns.Length; i++) {
		if(no_of_qustns[i]!=null)
		no_of_qustns [i].text = (tot_qustns [i] == float.MaxValue) ? "-" : correct_qustns [i] +" of "+ tot_qustns [i];
	}

}


/// <summary>
/// Inserts a date string at slot 0 with the same shift as SaveSessionScores; saving string.Empty
/// leaves a slot that later reads as unused.
/// </summary>
public void SaveDates(string rezult)
{
	
	if (date [0] ==string.Empty && date [1] ==string.Empty && date [2] ==string.Empty) {

		date [0] = rezult;

	} else if (date [2] ==string.Empty && date [1] ==string.Empty) {

		date [1] = date [0];

		date [0] = rezult;

	} else if (date [2] ==string.Empty) {

		date [2] = date [1];
		date [1] = date [0];
		date [0] = rezult;
	} else {

		date [2] = date [1];
		date [1] = date [0];
		date [0] = rezult;
	}

	PlayerPrefs.SetString ("date51", date[0]);
	PlayerPrefs.SetString ("date52", date[1]);
	PlayerPrefs.SetString ("date53", date[2]);


	// Loops over date, so dates must have at least three elements even though null ones are
	// skipped.
	for (int i = 0; i < date.Length; i++) {


		if(dates[i]!=null)
		dates [i].text = (date [i] == string.Empty) ? "-" : date [i];
	}


}


/// <summary>
/// Stores the flag rezult in the star history, then shows the passed sprite rezult1 on each done
/// slot, while the summary star uses the star field. studyPlanScoreController.starString and the
/// per-slot color are not changed here, unlike in Awake.
/// </summary>
public void SaveGalaxyStars(Sprite rezult1,string rezult)
{

	if (stars [0] ==string.Empty && stars [1] ==string.Empty && stars [2] ==string.Empty) {

		stars [0] = rezult;

	} else if (stars [2] ==string.Empty && stars [1] ==string.Empty) {

		stars [1] = stars [0];

		stars [0] = rezult;

	} else if (stars [2] ==string.Empty) {

		stars [2] = stars [1];
		stars [1] = stars [0];
		stars [0] = rezult;
	} else {

		stars [2] = stars [1];
		stars [1] = stars [0];
		stars [0] = rezult;
	}

	PlayerPrefs.SetString ("stars51", stars[0]);
	PlayerPrefs.SetString ("stars52", stars[1]);
	PlayerPrefs.SetString ("stars53", stars[2]);


	for (int i = 0; i < stars.Length; i++) {


		// Only the exact string "done" counts as earned.
		if (stars [i] == "done") {
			if(galaxyStars[i]!=null)
			{
				galaxyStars[i].GetComponent<Image>().sprite = rezult1;
			}
		} else {
			if(galaxyStars[i]!=null)
			{
			galaxyStars[i].GetComponent<Image>().sprite = null;
			}
		}
	}

	if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {

		if(galaxyStar1!=null)
		{
		galaxyStar1.GetComponent<Image>().sprite =star;
		galaxyStar1.GetComponent<Image>().color = Color.white;
		}
	} else {

		if(galaxyStar1!=null)
		{
			galaxyStar1.GetComponent<Image>().sprite = null;
		}
	}


}


/// <summary>
/// Picks the heading from a fixed id-to-title table; unlisted ids leave the text unchanged. Every
/// check runs, but the listed ids are distinct, so at most one assignment happens, and none when
/// titleText1 is unassigned.
/// </summary>
public void SetTitles(int id)
{
		if(id==630)
		{
			if(titleText1!=null)
			{
			titleText1.text="Punctuation for Items in a Series";
			}
		}
		if(id==631)
		{
			if(titleText1!=null)
			{
			titleText1.text="Perfect Tense Verbs";
			}
		}
		if(id==632)
		{
			if(titleText1!=null)
			{
			titleText1.text="Function of Conjunctions";
			}
		}
		if(id==633)
		{
			if(titleText1!=null)
			{
			titleText1.text="Function of Prepositions Quiz";
			}
		}
		if(id==704)
		{
			if(titleText1!=null)
			{
			titleText1.text="Conjunction, Preposition, Interjection";
			}
		}
		if(id==634)
		{
			if(titleText1!=null)
			{
			titleText1.text="Punctuation for Titles of Works";
			}
		}
		if(id==643)
		{
			if(titleText1!=null)
			{
			titleText1.text="Recognizing Shifts in Verb Tense";
			}
		}
		if(id==645)
		{
			if(titleText1!=null)
			{
			titleText1.text="Verb Tense";
			}
		}
		if(id==635)
		{
			if(titleText1!=null)
			{
			titleText1.text="Antonyms";
			}
		}
		if(id==644)
		{
			if(titleText1!=null)
			{
			titleText1.text="Synonyms";
			}
		}
		if(id==702)
		{
			if(titleText1!=null)
			{
			titleText1.text="Homographs";
			}
		}
		if(id==636)
		{
			if(titleText1!=null)
			{
			titleText1.text="Using Context Clues";
			}
		}
		if(id==637)
		{
			if(titleText1!=null)
			{
			titleText1.text="Vocabulary: Greek and Latin Affixes and Roots";
			}
		}
		if(id==638)
		{
			if(titleText1!=null)
			{
			titleText1.text="Idioms";
			}
		}
		if(id==641)
		{
			if(titleText1!=null)
			{
			titleText1.text="Proverbs";
			}
		}
		if(id==639)
		{
			if(titleText1!=null)
			{
			titleText1.text="Interpreting Metaphors";
			}
		}
		if(id==640)
		{
			if(titleText1!=null)
			{
			titleText1.text="Interpreting Similes";
			}
		}
		if(id==703)
		{
			if(titleText1!=null)
			{
			titleText1.text="Review of Figurative Speech (Simile, Metaphor, Idiom)";
			}
		}
			
		if(id==1233)
		{
			if(titleText1!=null)
			{
			titleText1.text="Using underlining quotations italics";
			}
		}
		if(id==1220)
		{
			if(titleText1!=null)
			{
			titleText1.text="Spell Grade-Appropriate Words Correctly";
			}
		}
		if(id==1293)
		{
			if(titleText1!=null)
			{
			titleText1.text="Use a Comma to Separate the Rest of the Sentence";
			}
	}





}
}
