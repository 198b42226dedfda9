/*
 * Keeps a three-session history for one study topic: scores, correct and total question counts,
 * dates and star flags live in static three-slot arrays, newest first, and each slot is saved in
 * PlayerPrefs under keys ending in 71, 72 and 73. Awake reads everything back and draws the labels
 * and stars only when StudyPlanManager.question_id equals 643. Each public Save method prepends
 * one new value, lets the oldest fall off, stores all three slots again and updates the matching
 * labels. An unused slot holds float.MaxValue or an empty string and is drawn as "-".
 */
using UnityEngine;
using UnityEngine.UI;

public class studySessionManager7 : MonoBehaviour {



	/// <summary>
	/// Reassigned on every Awake, so it refers to the most recently woken copy.
	/// </summary>
	public static studySessionManager7 instance;

	/// <summary>
	/// Entry 0 is the overall result and entry 1 the last session's result; both are written in
	/// Awake without null checks.
	/// </summary>
	public Text[] rezultTexts;

	public float overAllScore;
	public float lastSessionScore;

	/// <summary>
	/// Static arrays belong to the class rather than a component, so they survive scene reloads;
	/// slot 0 is the newest and float.MaxValue means empty.
	/// </summary>
	public static float[] Scores = new float[3];
	public static float[] tot_qustns = new float[3];
	public static float[] correct_qustns = new float[3];
	public static string[] date = new string[3];
	/// <summary>
	/// "done" in a slot means a filled star for that session; anything else, including empty, means
	/// none.
	/// </summary>
	public static string[] stars=new string[3];
	/// <summary>
	/// The dates loop in Awake runs over date.Length, so three labels are required here; the other
	/// two label arrays are looped over their own length and may not exceed three.
	/// </summary>
	public Text[] dates;
	public Text[] no_of_qustns;
	public Text[] sesionScores;
	public GameObject[] galaxyStars;
	/// <summary>
	/// Lit whenever at least one of the three slots holds "done".
	/// </summary>
	public GameObject galaxyStar1;
	public Sprite star;

	public Text titleText1;
	/// <summary>
	/// Set from StudyPlanManager.question_id; it chooses both whether anything loads and which
	/// title appears.
	/// </summary>
	public int titleId1;


	void Awake () {
		titleId1 = StudyPlanManager.question_id;


		instance = this;
		// Any other id skips all loading and drawing, including SetTitles, leaving the static
		// arrays as they were.
		if (titleId1 == 643) {
			SetTitles (titleId1);
			// A missing key comes back as float.MaxValue, which is shown as "-"; a stored 72.5
			// shows as "72.5%".
			overAllScore = PlayerPrefs.GetFloat ("result71", float.MaxValue);
			lastSessionScore = PlayerPrefs.GetFloat ("result72", float.MaxValue);
			rezultTexts [0].text = overAllScore == float.MaxValue ? "-" : overAllScore.ToString () + "%";
			rezultTexts [1].text = lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString () + "%";


			Scores [0] = PlayerPrefs.GetFloat ("score71", float.MaxValue);
			Scores [1] = PlayerPrefs.GetFloat ("score72", float.MaxValue);
			Scores [2] = PlayerPrefs.GetFloat ("score73", float.MaxValue);

			tot_qustns [0] = PlayerPrefs.GetFloat ("tot_qustns71", float.MaxValue);
			tot_qustns [1] = PlayerPrefs.GetFloat ("tot_qustns72", float.MaxValue);
			tot_qustns [2] = PlayerPrefs.GetFloat ("tot_qustns73", float.MaxValue);

			correct_qustns [0] = PlayerPrefs.GetFloat ("correct_qustns71", float.MaxValue);
			correct_qustns [1] = PlayerPrefs.GetFloat ("correct_qustns72", float.MaxValue);
			correct_qustns [2] = PlayerPrefs.GetFloat ("correct_qustns73", float.MaxValue);

			for (int i = 0; i < sesionScores.Length; i++) {

				sesionScores [i].text =  Scores[i] == float.MaxValue ?"-":Scores [i].ToString () + "%";
			}
			for (int i = 0; i < no_of_qustns.Length; i++) {
				// The dash depends only on the total; 8 correct out of 12 is written "8 of 12".
				no_of_qustns [i].text = tot_qustns [i] == float.MaxValue ? "-": correct_qustns [i].ToString () + " of " + tot_qustns [i].ToString ();

			}
			// An absent date key yields an empty string, which is drawn as "-".
			date [0] = PlayerPrefs.GetString ("date71", string.Empty);
			date [1] = PlayerPrefs.GetString ("date72", string.Empty);
			date [2] = PlayerPrefs.GetString ("date73", string.Empty);


			for (int i = 0; i < date.Length; i++) {

				dates [i].text = date [i] == string.Empty ? "-" : date[i];
			}

			stars [0] = PlayerPrefs.GetString ("stars71", string.Empty);
			stars [1] = PlayerPrefs.GetString ("stars72", string.Empty);
			stars [2] = PlayerPrefs.GetString ("stars73", string.Empty);

			for (int i = 0; i < stars.Length; i++) {

				if (stars[i] == "done") {
					galaxyStars [i].GetComponent<Image> ().sprite = star;

					// Color is set to white together with the sprite so it shows untinted;
					// clearing the sprite does not reset the color.
					galaxyStars [i].GetComponent<Image> ().color = Color.white;

				}

				else{
					galaxyStars [i].GetComponent<Image> ().sprite = null;


				}
			}


			// Fills the summary star and sets studyPlanScoreController7.starString to "done" when
			// any slot is done; otherwise both are cleared.
			if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {
				galaxyStar1.GetComponent<Image> ().sprite = star;

				galaxyStar1.GetComponent<Image> ().color = Color.white;
				studyPlanScoreController7.starString = "done";
			} else {
				galaxyStar1.GetComponent<Image> ().sprite = null;
				studyPlanScoreController7.starString = string.Empty;

			}






		}

	}

	/// <summary>
	/// Replaces the one stored overall result; there is no history for it, and float.MaxValue is
	/// shown as "-".
	/// </summary>
	public void SaveoverAllScore(float rezult){

		PlayerPrefs.SetFloat("result71", rezult);
		if (rezultTexts [0] != null) {

			rezultTexts [0].text = rezult == float.MaxValue ? "-" : rezult.ToString () + "%";
		}

			

	}
	public void SavelastSessionScore(float rezult){

		PlayerPrefs.SetFloat("result72", rezult);
		if (rezultTexts [1] != null) {

			rezultTexts [1].text = rezult == float.MaxValue ? "-" : rezult.ToString () + "%";

		}
	}

	public void onStudySessionClicked(){

		// Loads the scene with build index 3 through the legacy LoadLevel API.
		Application.LoadLevel (3);
	}

	public void onArrowClicked(){
		Application.LoadLevel (1);

	}


	/// <summary>
	/// Adds a score at the front of the history. Copying an empty slot copies float.MaxValue, so
	/// all four branches amount to one shift. Example: {55, empty, empty} plus 75 takes the second
	/// branch and gives {75, 55, empty}; with a full {90, 80, 70}, pushing 60 gives {60, 90, 80}.
	/// </summary>
	public void SaveSessionScores(float rezult)
	{



		if (Scores [0] == float.MaxValue && Scores [1] == float.MaxValue && Scores [2] == float.MaxValue) {

			Scores [0] = rezult;

		} else if (Scores [2] == float.MaxValue && Scores [1] == float.MaxValue) {

			Scores [1] = Scores [0];	

			Scores[0] = rezult;


		} else if (Scores [2] == float.MaxValue ) {
			Scores [2] = Scores [1];	
			Scores [1] = Scores [0];
			Scores [0] = rezult;


		} else {

			Scores [2]=Scores [1];	

			Scores [1]=Scores [0];	

			Scores[0] = rezult;
		}

		// Writing all three keys, empty slots included, keeps PlayerPrefs identical to the arrays
		// for the next Awake.
		PlayerPrefs.SetFloat ("score71", Scores [0]);
		PlayerPrefs.SetFloat ("score72", Scores [1]);
		PlayerPrefs.SetFloat ("score73", Scores [2]);


		for (int i = 0; i < sesionScores.Length; i++) {
			// Null checks here let the refresh run even if some label slots are unassigned.
			if (sesionScores [i] != null) {
				sesionScores [i].text = Scores[i] == float.MaxValue ?"-":Scores [i].ToString () + "%";

			}

		}


	}

	/// <summary>
	/// The first argument is the correct count and the second the total. The branch is picked from
	/// the totals only, and both arrays shift together: pushing (9, 10) onto {5 of 8, 6 of 8, 7 of
	/// 8} gives {9 of 10, 5 of 8, 6 of 8}.
	/// </summary>
	public void saveNoOfQustns(float rezult1,float rezult)
	{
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

		}
		else {

			tot_qustns[2]= tot_qustns [1];
			tot_qustns [1]= tot_qustns [0];
			tot_qustns [0]=rezult;

			correct_qustns [2]= correct_qustns [1];
			correct_qustns [1]= correct_qustns [0];
			correct_qustns [0]=rezult1;


		}

		PlayerPrefs.SetFloat ("tot_qustns71", tot_qustns [0]);
		PlayerPrefs.SetFloat ("tot_qustns72", tot_qustns [1]);
		PlayerPrefs.SetFloat ("tot_qustns73", tot_qustns [2]);


		PlayerPrefs.SetFloat ("correct_qustns71", correct_qustns [0]);
		PlayerPrefs.SetFloat ("correct_qustns72", correct_qustns [1]);
		PlayerPrefs.SetFloat ("correct_qustns73", correct_qustns [2]);

		for (int i = 0; i < no_of_qustns.Length; i++) {
			if (no_of_qustns [i] != null) {
				no_of_qustns [i].text = tot_qustns [i] == float.MaxValue ? "-" : correct_qustns [i].ToString () + " of " + tot_qustns [i].ToString ();

			}

		}


	}



	/// <summary>
	/// Shifts the date history like the scores; the text is stored exactly as passed, and an empty
	/// string is drawn as "-".
	/// </summary>
	public void SaveDates(string rezult)
	{

		if (date[0]==string.Empty && date[1]==string.Empty && date[2]==string.Empty )
		{
			date[0]= rezult;

		} 
		else if (date [2]==string.Empty && date[1]==string.Empty )
		{
			date [1] = date[0];
			date [0] = rezult;

		} else if (date [2] == string.Empty)
		{
			date [2] = date[1];
			date [1] = date[0];
			date [0] = rezult;		
		}


		else {

			date[2]=date [1];
			date [1] = date [0];
			date [0] = rezult;



		}

		PlayerPrefs.SetString ("date71", date [0]);
		PlayerPrefs.SetString ("date72", date [1]);
		PlayerPrefs.SetString ("date73", date [2]);



		for (int i = 0; i < date.Length; i++) {
			if (dates [i] != null) {
				
				dates [i].text = date [i] == string.Empty ? "-": date[i];
			}
		}

	}
	/// <summary>
	/// The first argument is the sprite for slots marked "done" and the second is the new session's
	/// flag; the summary star still uses the star field. Only sprites are changed here, so slot
	/// colors and studyPlanScoreController7.starString keep their values.
	/// </summary>
	public void SaveGalaxyStars(Sprite rezult1,string rezult)
	{

		if (stars[0]==string.Empty && stars[1]==string.Empty && stars[2]==string.Empty )
		{
			stars[0]=rezult;

		} 
		else if (stars [2]==string.Empty && stars [1]==string.Empty )
		{
			stars [1] = stars [0];
			stars [0] = rezult;

		} else if (stars [2] == string.Empty)
		{
			stars [2] = stars [1];
			stars [1] = stars [0];
			stars [0] = rezult;		
		}


		else {

			stars [2] = stars [1];
			stars [1] = stars [0];
			stars [0] = rezult;



		}


		PlayerPrefs.SetString ("stars71", stars [0]);
		PlayerPrefs.SetString ("stars72", stars [1]);
		PlayerPrefs.SetString ("stars73", stars [2]);


		// All three images are refreshed, because the shift moves each flag to the next slot.
		for (int i = 0; i < stars.Length; i++) {

			if (stars [i] == "done") {

				if (galaxyStars [i] != null) {
					galaxyStars [i].GetComponent<Image> ().sprite = rezult1;

				}

			} else {

				if (galaxyStars [i] != null) {
					galaxyStars [i].GetComponent<Image> ().sprite = null;

				}
			}
		}

		if (stars [0] == "done"||stars[1]=="done"||stars[2]=="done") {
			if (galaxyStar1 != null) {
				galaxyStar1.GetComponent<Image> ().sprite = star;

				galaxyStar1.GetComponent<Image> ().color = Color.white;
			}

		} else {
			if (galaxyStar1 != null) {
				galaxyStar1.GetComponent<Image> ().sprite = null;
			}
		}
	}

	/// <summary>
	/// Puts the topic name for id into the Text component on titleText1's GameObject; an unlisted
	/// id or a missing titleText1 leaves the title as it was. Awake passes only 643.
	/// </summary>
	public void SetTitles(int id){

		switch (id){
		case 630:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Punctuation for Items in a Series";
			}
			break;
		case 631:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Perfect Tense Verbs";
			}
			break;
		case 632:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Function of Conjunctions";
			}
			break;
		case 633:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Function of Prepositions Quiz";
			}
			break;
		case 704:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Conjunction, Preposition, Interjection";
			}
			break;
		case 634:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Punctuation for Titles of Works";
			}
			break;
		case 643:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Recognizing Shifts in Verb Tense";
			}
			break;
		case 645:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Verb Tense";
			}
			break;
		case 635:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Antonyms";
			}
			break;
		case 644:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Synonyms";
			}
			break;
		case 702:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Homographs";
			}
			break;
		case 636:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Using Context Clues";
			}
			break;
		case 637:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Vocabulary: Greek and Latin Affixes and Roots";
			}
			break;
		case 638:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Idioms";
			}
			break;
		case 641:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Proverbs";
			}
			break;
		case 639:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Interpreting Metaphors";
			}
			break;
		case 640:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Interpreting Similes";
			}
			break;
		case 703:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Review of Figurative Speech (Simile, Metaphor, Idiom)";
			}
			break;
		case 1233:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Using underlining quotations italics";
			}
			break;
		case 1220:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Spell Grade-Appropriate Words Correctly";
			}
			break;
		case 1293:
			if (titleText1 != null) {
				titleText1.GetComponent<Text> ().text = "Use a Comma to Separate the Rest of the Sentence";
			}
			break;
		}
	}
}
