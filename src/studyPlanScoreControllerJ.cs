/*
 * Loads this section's saved overall and last-session scores into two Text fields, showing a dash
 * when no score exists, and copies three saved session flags into studySessionManagerJ.stars.
 * Awake lights the badge when any flag is "done". saveGalaxyStar repeats that check on the same
 * shared array. The save methods write under the keys Awake reads.
 */
using UnityEngine;
using UnityEngine.UI;

public class studyPlanScoreControllerJ : MonoBehaviour {

	public static studyPlanScoreControllerJ instance;
	public Text[] rezultTexts;
	private float overAllScore;
	public Sprite star;
	private float lastSessionScore;
	public static string starString;
	public GameObject galaxyStar;

	void Awake(){

		instance = this;

		// float.MaxValue is the default for a missing key and stands for no score, so it renders
		// as a dash.
		overAllScore = PlayerPrefs.GetFloat ("resultJ1", float.MaxValue);
		lastSessionScore = PlayerPrefs.GetFloat ("resultJ2", float.MaxValue);

		rezultTexts [0].text = overAllScore == float.MaxValue ? "-" : overAllScore.ToString() + "%";
		rezultTexts [1].text = lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString() + "%";

		studySessionManagerJ.stars[0] = PlayerPrefs.GetString("starsJ1",string.Empty);
		studySessionManagerJ.stars[1] = PlayerPrefs.GetString("starsJ2",string.Empty);
		studySessionManagerJ.stars[2] = PlayerPrefs.GetString("starsJ3",string.Empty);

		// One "done" flag out of three is enough to light the badge, and the white colour shows
		// the sprite untinted.
		if(studySessionManagerJ.stars[0] == "done" || studySessionManagerJ.stars[1] == "done" || studySessionManagerJ.stars[2] == "done"){
			galaxyStar.GetComponent<Image>().sprite = star;
			galaxyStar.GetComponent<Image>().color = Color.white;
		}
		else{
			galaxyStar.GetComponent<Image>().sprite = null;
		}
	}

	public void SaveoverAllScore(float rezult){
		PlayerPrefs.SetFloat ("resultJ1", rezult);
		if (rezultTexts[0] != null) {
			// The bare number is shown here, and Awake adds a percent sign on the next load.
			rezultTexts[0].text = rezult.ToString ();
		}
	}

	public void SavelastSessionScore(float rezult){
		PlayerPrefs.SetFloat ("resultJ2", rezult);
		if (rezultTexts[1] != null) {
			rezultTexts[1].text = rezult.ToString ();
		}
	}

	public void saveGalaxyStar(){
		if(studySessionManagerJ.stars[0] == "done" || studySessionManagerJ.stars[1] == "done" || studySessionManagerJ.stars[2] == "done"){
			if(galaxyStar != null){
				galaxyStar.GetComponent<Image>().sprite = star;
				galaxyStar.GetComponent<Image>().color = Color.white;
			} 
		}
		else{
			if(galaxyStar != null){
				// Only the sprite is cleared, so any colour set earlier stays.
				galaxyStar.GetComponent<Image>().sprite = null;}
		}
	}
}
