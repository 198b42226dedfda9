/*
 * Shows and updates the saved results for the study topic with StudyPlanManager.question_id 632,
 * using PlayerPrefs keys ending in 31 to 33. Awake fills the result texts, the session history
 * rows and the star images from storage. The Save methods each insert a new value at the front of
 * a three-slot history, shift older values back, persist the three slots and redraw the matching
 * UI. Because the history arrays are static, they are shared across instances and survive scene
 * changes.
 */
using UnityEngine;
using UnityEngine.UI;

public class studySessionManager3 : MonoBehaviour {
/// <summary>
/// Holds the last component to run Awake, giving other scripts access to the save methods.
/// </summary>
public static studySessionManager3 instance;
public Text[] rezultTexts;
public float overAllScore;
/// <summary>
/// This holds float.MaxValue while no result has been stored, and that value is displayed as "-".
/// Nothing except Awake writes these fields.
/// </summary>
public float lastSessionScore;

/// <summary>
/// Each array element corresponds to one history slot, with index 0 the newest. Awake does not
/// null-check them, and its date and star loops always index 0 to 2, so dates and galaxyStars must
/// have three assigned entries. sesionScores and no_of_qustns may have at most three.
/// </summary>
public Text[] dates;
public Text[] no_of_qustns;
public Text[] sesionScores;
public GameObject[] galaxyStars;
public GameObject galaxyStar1;
public Sprite star;

/// <summary>
/// These are static histories of three slots each. An empty number slot is float.MaxValue and an
/// empty text slot is string.Empty, the same defaults Awake requests from PlayerPrefs. Before Awake
/// loads them they are 0 and null, which the Save methods do not recognise as empty.
/// </summary>
public static float[] Scores=new float[3];
public static float[] tot_qustns = new float[3];
public static float[] correct_qustns = new float[3];
public static string[] date=new string[3];
public static string[] stars=new string[3];
public Text titleText1;
public int titleId1;

	void Awake () {
        titleId1 = StudyPlanManager.question_id;
		instance = this;
	// Loading and display happen only for topic 632. With any other id the component does nothing
	// here, and the shared arrays retain their previous contents.
	if(titleId1 == 632){
		SetTitles(titleId1);
			overAllScore = PlayerPrefs.GetFloat ("result31", float.MaxValue);
			lastSessionScore = PlayerPrefs.GetFloat ("result32", float.MaxValue);

			rezultTexts [0].text = overAllScore == float.MaxValue ? "-" : overAllScore.ToString ()+"%";
		rezultTexts [1].text = lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString ()+"%";




		// A key that was never saved returns the float.MaxValue default, which leaves that slot
		// marked empty.
		Scores[0] = PlayerPrefs.GetFloat ("score31", float.MaxValue);
		Scores[1] = PlayerPrefs.GetFloat ("score32", float.MaxValue);
		Scores[2] = PlayerPrefs.GetFloat ("score33", float.MaxValue);

		tot_qustns[0] = PlayerPrefs.GetFloat ("tot_qustns31", float.MaxValue);
		tot_qustns[1] = PlayerPrefs.GetFloat ("tot_qustns32", float.MaxValue);
		tot_qustns[2] = PlayerPrefs.GetFloat ("tot_qustns33", float.MaxValue);

		correct_qustns[0] = PlayerPrefs.GetFloat ("correct_qustns31", float.MaxValue);
		correct_qustns[1] = PlayerPrefs.GetFloat ("correct_qustns32", float.MaxValue);
		correct_qustns[2] = PlayerPrefs.GetFloat ("correct_qustns33", float.MaxValue);

		for (int i = 0; i < sesionScores.Length; i++) {
				sesionScores[i].text = Scores[i] == float.MaxValue ? "-" : Scores[i].ToString()+"%";

		}
		for (int i = 0; i < no_of_qustns.Length; i++) {
				// A slot is displayed as "-" when its total is the empty marker. Otherwise it
				// reads like "9 of 12", with correct answers first.
				no_of_qustns[i].text =tot_qustns[i] == float.MaxValue ? "-" :correct_qustns[i].ToString()+" of "+tot_qustns[i].ToString();

		}
		date[0] = PlayerPrefs.GetString ("date31",string.Empty);
		date[1] = PlayerPrefs.GetString ("date32",string.Empty);
		date[2] = PlayerPrefs.GetString ("date33",string.Empty);
		
		for (int i = 0; i < date.Length; i++) {
				dates [i].text =date[i]==string.Empty?"-":date[i];
		}
		stars[0] = PlayerPrefs.GetString ("stars31",string.Empty);
		stars[1] = PlayerPrefs.GetString ("stars32",string.Empty);
		stars[2] = PlayerPrefs.GetString ("stars33",string.Empty);
		for (int i = 0; i < stars.Length; i++) {
			// A slot counts as starred only if its flag is exactly "done".
			if (stars [i] == "done") {
				galaxyStars [i].GetComponent<Image> ().sprite = star;
				galaxyStars [i].GetComponent<Image> ().color = Color.white;
			} else {
				galaxyStars [i].GetComponent<Image> ().sprite = null;
			}
		}
		// If any of the three recent sessions has a star, the summary star is lit and
		// studyPlanScoreController3.starString is set to "done". Otherwise the star is cleared and
		// starString becomes empty.
		if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {
				galaxyStar1.GetComponent<Image> ().sprite = star;
				galaxyStar1.GetComponent<Image> ().color = Color.white;
		studyPlanScoreController3.starString = "done";
			} else {
				galaxyStar1.GetComponent<Image> ().sprite = null;
		studyPlanScoreController3.starString = string.Empty;
			
		}
	



		}
		

	}
	/// <summary>
	/// Shows and stores a new overall score without touching overAllScore. float.MaxValue stores
	/// "no result" and displays "-".
	/// </summary>
	public void SaveoverAllScore(float rezult){
		rezultTexts [0].text =rezult==float.MaxValue?"-":rezult.ToString ()+"%";
		PlayerPrefs.SetFloat ("result31", rezult);
	}
	public void SavelastSessionScore(float rezult){

		PlayerPrefs.SetFloat ("result32", rezult);
		rezultTexts [1].text =rezult==float.MaxValue?"-":rezult.ToString ()+"%";
	
	}
	public void onStudySessionClicked(){
		Debug.Log(StudyPlanManager.question_id);
		// Switches to the scene at build index 3.
		Application.LoadLevel (3);
	
	}
	public void onArrowClicked(){
		// Switches to the scene at build index 1.
		Application.LoadLevel (1);
	}
	/// <summary>
	/// Places rezult at the front of the score history, pushing each older value back one slot and
	/// dropping the oldest. For example, {70, empty, empty} with 85 becomes {85, 70, empty}, and
	/// {85, 70, 55} with 90 becomes {90, 85, 70}. All three slots are then persisted.
	/// </summary>
	public void SaveSessionScores (float rezult)
	{
		if (Scores [0] == float.MaxValue && Scores [1] == float.MaxValue && Scores [2] == float.MaxValue) {
			Scores [0] = rezult;
		} else if (Scores [2] == float.MaxValue && Scores [1] == float.MaxValue) {
			Scores [1] = Scores [0];
			Scores [0] = rezult;
		} else if (Scores [2] == float.MaxValue) {
			Scores [2] = Scores [1];
			Scores [1] = Scores [0];
			Scores[0]=rezult;
		} else {
			Scores [2] = Scores [1];
			Scores [1] = Scores [0];
			Scores[0]=rezult;
		}
		PlayerPrefs.SetFloat ("score31", Scores[0]);
		PlayerPrefs.SetFloat ("score32", Scores[1]);
		PlayerPrefs.SetFloat ("score33", Scores[2]);
		// Unassigned texts are skipped here, unlike in Awake.
		for (int i = 0; i < sesionScores.Length; i++) {
			if (sesionScores[i]!=null){
				sesionScores[i].text = Scores[i] == float.MaxValue ? "-" : Scores[i].ToString()+"%";
			}
		}

	}
	/// <summary>
	/// rezult1 is the correct-answer count and rezult the question total. The two histories shift
	/// in step, so correct_qustns[i] always pairs with tot_qustns[i]. The branch is chosen from the
	/// totals only.
	/// </summary>
	public void saveNoOfQustns (float rezult1,float rezult)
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
		} else {
			tot_qustns [2] = tot_qustns [1];
			tot_qustns [1] = tot_qustns [0];
			tot_qustns [0] = rezult;
			correct_qustns [2] = correct_qustns [1];
			correct_qustns [1] = correct_qustns [0];
			correct_qustns [0] = rezult1;
		}
		PlayerPrefs.SetFloat ("tot_qustns31", tot_qustns [0]);
		PlayerPrefs.SetFloat ("tot_qustns32", tot_qustns [1]);
		PlayerPrefs.SetFloat ("tot_qustns33", tot_qustns [2]);
		PlayerPrefs.SetFloat ("correct_qustns31", correct_qustns [0]);
		PlayerPrefs.SetFloat ("correct_qustns32", correct_qustns [1]);
		PlayerPrefs.SetFloat ("correct_qustns33", correct_qustns [2]);
		for (int i = 0; i < no_of_qustns.Length; i++) {
			if (no_of_qustns[i]!=null){
				no_of_qustns [i].text =tot_qustns[i] == float.MaxValue ? "-" :correct_qustns[i].ToString()+" of "+tot_qustns[i].ToString();
			}
		}
	}
	/// <summary>
	/// Inserts the date string at the front of the date history, treating string.Empty as an empty
	/// slot.
	/// </summary>
	public void SaveDates(string rezult){


		if (date [0] == string.Empty && date [1] == string.Empty && date [2] == string.Empty) {
			date [0] = rezult;
		} else if (date [2] == string.Empty && date [1] == string.Empty) {
			date [1] = date [0];
			date [0] = rezult;
		} else if (date [2] == string.Empty) {
			date [2] = date [1];
			date [1] = date [0];
			date [0]=rezult;
		} else {
			date [2] = date [1];
			date [1] = date [0];
			date [0]=rezult;
		}
		PlayerPrefs.SetString ("date31", date[0]);
		PlayerPrefs.SetString ("date32", date[1]);
		PlayerPrefs.SetString ("date33", date[2]);
		
		for (int i = 0; i < date.Length; i++) {
			if (dates[i]!=null){
				dates [i].text =date[i]==string.Empty?"-":date[i];
			}
		}
	}
	/// <summary>
	/// Pushes the star flag rezult into the history. It then shows sprite rezult1 on each slot
	/// flagged "done" and clears the other slots.
	/// </summary>
	public void SaveGalaxyStars(Sprite rezult1,string rezult){
		
		if (stars [0] == string.Empty && stars [1] == string.Empty && stars [2] == string.Empty) {
			stars [0] = rezult;
		} else if (stars [2] == string.Empty && stars [1] == string.Empty) {
			stars [1] = stars [0];
			stars [0] = rezult;
		} else if (stars [2] == string.Empty) {
			stars [2] = stars [1];
			stars [1] = stars [0];
			stars [0]=rezult;
		} else {
			stars [2] = stars [1];
			stars [1] = stars [0];
			stars [0]=rezult;
		}
		PlayerPrefs.SetString ("stars31", stars[0]);
		PlayerPrefs.SetString ("stars32", stars[1]);
		PlayerPrefs.SetString ("stars33", stars[2]);
		
		for (int i = 0; i < stars.Length; i++) {
			if (stars [i] == "done") {
				if(galaxyStars [i]!=null){
					// No colour is applied here, so a slot keeps its existing colour.
					galaxyStars [i].GetComponent<Image> ().sprite = rezult1;
				}
			} else {
				if(galaxyStars [i]!=null){
					galaxyStars [i].GetComponent<Image> ().sprite = null;
				}
			}
		}
		
		// The summary star uses the star field, not rezult1. studyPlanScoreController3.starString
		// is not refreshed here.
		if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {
			if(galaxyStar1!=null){
				galaxyStar1.GetComponent<Image> ().sprite = star;
				galaxyStar1.GetComponent<Image> ().color = Color.white;
			}
		} else {

			if(galaxyStar1!=null){
				galaxyStar1.GetComponent<Image> ().sprite = null;
			}
		}
	}
	/// <summary>
	/// Sets titleText1 to the title matching id. Ids without a match, or a missing titleText1,
	/// leave the display unchanged. Unlike the 631 component, nothing is logged.
	/// </summary>
	public void SetTitles(int id)
	{
		if (id == 630 && titleText1!=null) {
			titleText1.text = "Punctuation for Items in a Series";
		}
		if (id == 631 && titleText1!=null) {
			titleText1.text = "Perfect Tense Verbs";
		}
		if (id == 632 && titleText1!=null) {
			titleText1.text = "Function of Conjunctions";
		}
		if (id == 633 && titleText1!=null) {
			titleText1.text = "Function of Prepositions Quiz";
		}
		if (id == 704 && titleText1!=null) {
			titleText1.text = "Conjunction, Preposition, Interjection";
		}
		if (id == 634 && titleText1!=null) {
			titleText1.text = "Punctuation for Titles of Works";
		}
		if (id == 643 && titleText1!=null) {
			titleText1.text = "Recognizing Shifts in Verb Tense";
		}
		if (id == 645 && titleText1!=null) {
			titleText1.text = "Verb Tense";
		}
		if (id == 635 && titleText1!=null) {
			titleText1.text = "Antonyms";
		}
		if (id == 644 && titleText1!=null) {
			titleText1.text = "Synonyms";
		}
		if (id == 702 && titleText1!=null) {
			titleText1.text = "Homographs";
		}
		if (id == 636 && titleText1!=null) {
			titleText1.text = "Using Context Clues";
		}
		if (id == 637 && titleText1!=null) {
			titleText1.text = "Vocabulary: Greek and Latin Affixes and Roots";
		}
		if (id == 638 && titleText1!=null) {
			titleText1.text = "Idioms";
		}
		if (id == 641 && titleText1!=null) {
			titleText1.text = "Proverbs";
		}
		if (id == 639 && titleText1!=null) {
			titleText1.text = "Interpreting Metaphors";
		}
		if (id == 640 && titleText1!=null) {
			titleText1.text = "Interpreting Similes";
		}
		if (id == 703 && titleText1!=null) {
			titleText1.text = "Review of Figurative Speech (Simile, Metaphor, Idiom)";
		}
		if (id == 1233 && titleText1!=null) {
			titleText1.text = "Using underlining quotations italics";
		}
		if (id == 1220 && titleText1!=null) {
			titleText1.text = "Spell Grade-Appropriate Words Correctly";
		}
		if (id == 1293 && titleText1!=null) {
			titleText1.text = "Use a Comma to Separate the Rest of the Sentence";
		}
	}

}
