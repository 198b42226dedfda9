/*
 * Loads, shows and updates a three-slot history of session results for one study topic, stored in
 * PlayerPrefs under keys ending in G and a slot number. Awake reads the saved values into static
 * arrays and fills the assigned Text and Image fields, but only when StudyPlanManager.question_id
 * is 639. SaveSessionScores, saveNoOfQustns, SaveDates and SaveGalaxyStars each put a new value in
 * slot 0, move older entries down and drop the third, then write all three keys back and refresh
 * the labels. A missing number is float.MaxValue and missing text is an empty string, and both
 * show as "-".
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class studySessionManagerG : MonoBehaviour {

	/// <summary>
	/// Assigned in Awake before the question id is checked, so a later Awake on another instance
	/// replaces it.
	/// </summary>
	public static studySessionManagerG instance;

	/// <summary>
	/// These arrays are static, so their contents outlive this component and are shared by every
	/// instance. Index 0 is the newest session, index 2 the oldest, and float.MaxValue marks an
	/// empty slot.
	/// </summary>
	public static float[] Scores = new float[3];
	public static float[] tot_qustns = new float[3];
	public static float[] correct_qustns = new float[3];
	/// <summary>
	/// An empty string marks an unused slot here and in stars; a stars entry of exactly "done"
	/// lights the matching star.
	/// </summary>
	public static string[] date=new string[3];
	public static string[] stars = new string[3];






	/// <summary>
	/// Index 0 shows the overall score and index 1 the last session score. Awake writes both
	/// without null checks, so two entries must be assigned.
	/// </summary>
	public Text[] rezultTexts;
	public float overAllScore;
	public float lastSessionScore;


	/// <summary>
	/// Awake writes three entries here without null checks, one per stored date.
	/// </summary>
	public Text[] dates;


	/// <summary>
	/// Loops over this array index the three-slot history, so it may hold at most three entries.
	/// </summary>
	public Text[] no_of_qustns;


	public Text[] sesionScores;
	/// <summary>
	/// Awake sets the Image on three entries, one per history slot.
	/// </summary>
	public GameObject[] galaxyStars;

	/// <summary>
	/// Summary star, lit when any of the three slots holds "done".
	/// </summary>
	public GameObject galaxyStar1;

	/// <summary>
	/// Sprite for lit stars in Awake and for galaxyStar1; SaveGalaxyStars gives slot stars its own
	/// sprite argument instead.
	/// </summary>
	public Sprite star;

	public Text titleText1;
	public int titleId1;


	void Awake()
	{




		// Read first because it decides whether the rest of Awake runs.
		titleId1=StudyPlanManager.question_id;


		instance=this;
		// All loading and display below sits inside this block, so for any other id the labels
		// keep their scene values and the static arrays keep what they held before.
		if (titleId1==639) {
			SetTitles (titleId1);

		





		// Using float.MaxValue as the default makes a missing key read as no score; the ternaries
		// below show it as "-", and a stored 85 shows as "85%".
		overAllScore=PlayerPrefs.GetFloat("resultG1",float.MaxValue);
		lastSessionScore=PlayerPrefs.GetFloat("resultG2",float.MaxValue);


		rezultTexts[0].text=overAllScore==float.MaxValue?"-":overAllScore.ToString()+"%";
		rezultTexts[1].text=lastSessionScore==float.MaxValue?"-":lastSessionScore.ToString()+"%";


		Scores[0]=PlayerPrefs.GetFloat("scoreG1",float.MaxValue);
		Scores[1]=PlayerPrefs.GetFloat("scoreG2",float.MaxValue);
		Scores[2]=PlayerPrefs.GetFloat("scoreG3",float.MaxValue);


		// Emptiness of a question slot is later judged by its total alone; correct counts use the
		// same default.
		tot_qustns[0]=PlayerPrefs.GetFloat("tot_qustnsG1",float.MaxValue);
		tot_qustns[1]=PlayerPrefs.GetFloat("tot_qustnsG2",float.MaxValue);
		tot_qustns[2]=PlayerPrefs.GetFloat("tot_qustnsG3",float.MaxValue);

		correct_qustns[0]=PlayerPrefs.GetFloat("correct_qustnsG1",float.MaxValue);
		correct_qustns[1]=PlayerPrefs.GetFloat("correct_qustnsG2",float.MaxValue);
		correct_qustns[2]=PlayerPrefs.GetFloat("correct_qustnsG3",float.MaxValue);




	






		for (int j = 0; j < sesionScores.Length; j++) {

			sesionScores [j].text = Scores [j] == float.MaxValue ? "-" : Scores [j].ToString()+"%";
		}


		for (int j = 0; j < no_of_qustns.Length; j++) {

			// Example: correct 7 and total 10 show as "7 of 10".
			no_of_qustns [j].text = tot_qustns [j] == float.MaxValue ? "-" : correct_qustns [j].ToString()+" of "+tot_qustns[j].ToString();
		}

		date[0]=PlayerPrefs.GetString("dateG1",string.Empty);
		date[1]=PlayerPrefs.GetString("dateG2",string.Empty);
		date[2]=PlayerPrefs.GetString("dateG3",string.Empty);


		// Loops over the three stored dates, not over dates.Length.
		for (int j = 0; j < date.Length; j++) {

			dates [j].text = date [j] ==string.Empty? "-" : date[j];
		}




		stars[0]=PlayerPrefs.GetString("starsG1",string.Empty);
		stars[1]=PlayerPrefs.GetString("starsG2",string.Empty);
		stars[2]=PlayerPrefs.GetString("starsG3",string.Empty);



		// A slot star gets the sprite and white colour only for "done"; any other value clears the
		// sprite but leaves the colour as it was.
		for (int j = 0; j < stars.Length; j++) {
			if (stars [j] == "done") {
				galaxyStars [j].GetComponent<Image> ().sprite = star;
				galaxyStars [j].GetComponent<Image> ().color = Color.white;
			} else {
				galaxyStars [j].GetComponent<Image>().sprite = null;

			}
		
		}




			// Also sets studyPlanScoreControllerG.starString to "done" when any slot is lit and to
			// an empty string otherwise.
			if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {
				galaxyStar1.GetComponent<Image> ().sprite = star;
				galaxyStar1.GetComponent<Image> ().color = Color.white;
			studyPlanScoreControllerG.starString="done";
			}else
			{
			galaxyStar1.GetComponent<Image>().sprite = null;
			studyPlanScoreControllerG.starString=string.Empty;


			}





			}
    }




	/// <summary>
	/// Overwrites the overall score key and label with no history shift; overAllScore keeps the
	/// value read in Awake. Passing float.MaxValue stores the empty marker and shows "-".
	/// </summary>
	public void  SaveoverAllScore(float rezult)
	{

		PlayerPrefs.SetFloat("resultG1",rezult);

		if (rezultTexts [0] != null) {
			rezultTexts[0].text=rezult==float.MaxValue?"-":rezult.ToString()+"%";
		}
	}

	/// <summary>
	/// Same direct overwrite for the last session score key and label at index 1.
	/// </summary>
	public void  SavelastSessionScore(float rezult)
	{

		PlayerPrefs.SetFloat("resultG2",rezult);
		if (rezultTexts [1] != null) {
			rezultTexts[1].text=rezult==float.MaxValue?"-":rezult.ToString()+"%";
		}

	}




	public void  onStudySessionClicked()
	{

		// Scenes are loaded by build index, so reordering the build settings changes where these
		// buttons lead.
		SceneManager.LoadScene(3);

	}

	public void onArrowClicked()
	{
		SceneManager.LoadScene (1);


	}




	/// <summary>
	/// Puts a new score at the front of the history. Example: [80, 60, empty] plus 90 gives [90,
	/// 80, 60]; adding 70 then gives [70, 90, 80] and 60 is dropped. The third and fourth branches
	/// perform the same shift.
	/// </summary>
	public void  SaveSessionScores(float rezult)
	{

		// Emptiness is judged from the static array as it stands; if Awake never loaded it, a
		// fresh array holds zeros rather than float.MaxValue and is treated as full.
		if (Scores [0] == float.MaxValue && Scores [1] == float.MaxValue && Scores [2] == float.MaxValue) {
			Scores [0] = rezult;

		} else if (Scores [2] == float.MaxValue && Scores [1] == float.MaxValue) {
		
			Scores [1]=Scores [0];
			Scores [0] = rezult;
		} else if (Scores [2] == float.MaxValue) {
		
			Scores [2]=Scores [1];
			Scores [1]=Scores [0];
			Scores [0] = rezult;


		} else {
		

			Scores [2]=Scores [1];
			Scores [1]=Scores [0];
			Scores [0] = rezult;
		
		
		}




		// All three keys are rewritten each time, so the stored order matches the array.
		PlayerPrefs.SetFloat("scoreG1",Scores[0]);
		PlayerPrefs.SetFloat("scoreG2",Scores[1]);
		PlayerPrefs.SetFloat("scoreG3",Scores[2]);




		for (int j = 0; j < sesionScores.Length; j++) {
			
			// The null check lets a save run when some labels are unassigned, which Awake does not
			// allow.
			if (sesionScores [j] != null) {
				sesionScores [j].text = Scores [j] == float.MaxValue ? "-" : Scores [j].ToString()+"%";
			}
		}

	}



	/// <summary>
	/// rezult1 is the correct count and rezult the total. The branch is chosen from tot_qustns
	/// alone, and correct_qustns is shifted in step so each slot keeps a matching pair: totals [10,
	/// empty, empty] with correct [7], saving (8, 12), gives totals [12, 10, empty] and correct [8,
	/// 7].
	/// </summary>
	public void  saveNoOfQustns(float rezult1,float rezult)
	{


		if (tot_qustns [0] == float.MaxValue && tot_qustns [1] == float.MaxValue && tot_qustns [2] == float.MaxValue) {
			tot_qustns [0] = rezult;
			correct_qustns [0] = rezult1;
		} else if (tot_qustns [2] == float.MaxValue && tot_qustns [1] == float.MaxValue) {

			tot_qustns [1] = tot_qustns [0];
			tot_qustns [0] = rezult;
			correct_qustns [1] = correct_qustns [0];
			correct_qustns [0] = rezult1;
		} else if (tot_qustns[2] == float.MaxValue) {
		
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




		PlayerPrefs.SetFloat("tot_qustnsG1",tot_qustns[0]);
		PlayerPrefs.SetFloat("tot_qustnsG2",tot_qustns[1]);
		PlayerPrefs.SetFloat("tot_qustnsG3",tot_qustns[2]);


		PlayerPrefs.SetFloat("correct_qustnsG1",correct_qustns[0]);
		PlayerPrefs.SetFloat("correct_qustnsG2",correct_qustns[1]);
		PlayerPrefs.SetFloat("correct_qustnsG3",correct_qustns[2]);



		for (int j = 0; j < no_of_qustns.Length; j++) {

			if (no_of_qustns [j] != null) {
				no_of_qustns [j].text = tot_qustns [j] == float.MaxValue ? "-" : correct_qustns[j].ToString()+" of "+tot_qustns[j].ToString();
			}
		}

	}




	/// <summary>
	/// Same front insertion for date text, with an empty string as the free-slot marker.
	/// </summary>
	public void  SaveDates(string rezult)
	{
		if (date[0]==string.Empty && date[1]==string.Empty && date[2]==string.Empty) {
			date [0] = rezult;

		} else if ( date[2] == string.Empty && date[1]==string.Empty) {

			date [1]=date [0];
			date [0] = rezult;
		} else if (date [2] == string.Empty) {

			date [2]=date [1];
			date [1]=date [0];
			date [0] = rezult;


		} else {


			date [2]=date [1];
			date [1]=date [0];
			date [0] = rezult;

		}




		PlayerPrefs.SetString("dateG1",date[0]);
		PlayerPrefs.SetString("dateG2",date[1]);
		PlayerPrefs.SetString("dateG3",date[2]);


		for (int j = 0; j <date.Length; j++) {

			if (dates [j] != null) {
				dates [j].text = date [j] ==string.Empty? "-" : date[j];
			}
		}

	}



	/// <summary>
	/// rezult is the status text added to the history and rezult1 the sprite for each slot whose
	/// entry is "done". Unlike Awake, this sets no slot star colour and leaves
	/// studyPlanScoreControllerG.starString unchanged.
	/// </summary>
	public void  SaveGalaxyStars(Sprite rezult1,string rezult)
	{
		if (stars[0]==string.Empty && stars[1]==string.Empty && stars[2]==string.Empty) {
			stars [0] = rezult;

		} else if ( stars[2] == string.Empty && stars[1]==string.Empty) {

			stars [1]=stars [0];
			stars [0] = rezult;
		} else if (stars [2] == string.Empty) {

			stars [2]=stars [1];
			stars [1]=stars [0];
			stars [0] = rezult;


		} else {


			stars [2]=stars [1];
			stars [1]=stars [0];
			stars [0] = rezult;

		}




		PlayerPrefs.SetString("starsG1",stars[0]);
		PlayerPrefs.SetString("starsG2",stars[1]);
		PlayerPrefs.SetString("starsG3",stars[2]);


		for (int j = 0; j <stars.Length; j++) {

			// All three slot stars are recomputed, so a "done" entry moved from slot 0 to slot 1
			// takes its lit star with it.
			if (stars [j] == "done") {
				
				if (galaxyStars [j] != null) {
					galaxyStars [j].GetComponent<Image> ().sprite = rezult1;

				}
			} else {
			

				if (galaxyStars [j] != null) {
					galaxyStars [j].GetComponent<Image> ().sprite = null;

				}
			
			}
		}
		// Once the last "done" has been shifted out of slot 2, the summary star clears.
		if (stars [0] == "done" || stars [1] == "done" || stars [2] == "done") {
			if (galaxyStar1 != null) {
				galaxyStar1.GetComponent<Image> ().sprite = star;
				galaxyStar1.GetComponent<Image> ().color = Color.white;

			}
		} else {
		
			if (galaxyStar1 != null) {
				galaxyStar1.GetComponent<Image>().sprite = null;

			}
		
		}
	}




	/// <summary>
	/// Maps topic ids to heading text; an id with no case leaves the heading unchanged, and each
	/// case skips the write when titleText1 is unassigned.
	/// </summary>
	public void SetTitles(int id)
	{

		switch (id) {
		
		case 630:
			if (titleText1 != null) {
				titleText1.text = "Punctuation for Items in a Series";
			}
			break;
		case 631:
			if (titleText1 != null) {
				titleText1.text = "Perfect Tense Verbs";
			}
			break;
		case 632:
			if (titleText1 != null) {
				titleText1.text = "Function of Conjunctions";
			}
			break;
		case 633:
			if (titleText1 != null) {
				titleText1.text = "Function of Prepositions Quiz";
			}
			break;
		case 704:
			if (titleText1 != null) {

				titleText1.text = "Conjunction, Preposition, Interjection";

			}
			break;
		case 634:
			if (titleText1 != null) {
				titleText1.text = "Punctuation for Titles of Works";
			}
			break;

		case 643:
			if (titleText1 != null) {
				titleText1.text = "Recognizing Shifts in Verb Tense";
			}
			break;
		case 645:
			if (titleText1 != null) {
				titleText1.text = "Verb Tense";
			}

			break;
		case 635:
			if (titleText1 != null) {
				titleText1.text = "Antonyms";
			}
			break;
		case 644:
			if (titleText1 != null) {
				titleText1.text = "Synonyms";
			}
			break;
		case 702:
			if (titleText1 != null) {
				titleText1.text = "Homographs";
			}
			break;
		case 636:

			if (titleText1 != null) {
				titleText1.text = "Using Context Clues";
			}

			break;
		case 637:
			if (titleText1 != null) {
				titleText1.text = "Vocabulary: Greek and Latin Affixes and Roots";

				}
			break;
		case 638:
			if (titleText1 != null) {
				titleText1.text = "Idioms";
			}
			break;
		case 641:
			if (titleText1 != null) {
				titleText1.text = "Proverbs";
			}
			break;
		// The id that Awake passes in this class.
		case 639:
			if (titleText1 != null) {
				titleText1.text = "Interpreting Metaphors";
			}
			break;
		case 640:
			if (titleText1 != null) {
				titleText1.text = "Interpreting Similes";
			}
			break;
		case 703:
			if (titleText1 != null) {
				titleText1.text = "Review of Figurative Speech (Simile, Metaphor, Idiom)";
			}
			break;
		case 1233:
			if (titleText1 != null) {
				titleText1.text = "Using underlining quotations italics";
			}

				break;
		case 1220:
			if (titleText1 != null) {
				titleText1.text = "Spell Grade-Appropriate Words Correctly";
			}
			break;
		case 1293:
			if (titleText1 != null) {
				titleText1.text = "Use a Comma to Separate the Rest of the Sentence";
			}
			break;


		}


	}




}
