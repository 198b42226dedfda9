/*
 * Fourth study plan's score and star display, using keys result41, result42 and stars41 to
 * stars43, with the star flags held in studySessionManager4.stars. Awake prints each score as a
 * percentage, or "-" if it was never saved, and shows the star when any flag equals "done". The
 * save methods write the scores back under the same keys, and saveGalaxyStar refreshes the star
 * from the flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class studyPlanScoreController4 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; the last copy to wake up is kept.
    /// </summary>
    public static studyPlanScoreController4 instance;
    public Text[] rezultTexts;
    float overAllScore;
    public Sprite star;
    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;
    void Awake()
    {
        instance = this;
        // Missing keys yield float.MaxValue, which prints as "-"; a saved 90 prints as "90%".
        overAllScore = PlayerPrefs.GetFloat("result41", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result42", float.MaxValue);
        rezultTexts[0].text =overAllScore == float.MaxValue ? "-" : overAllScore.ToString()+"%";
        rezultTexts[1].text =  lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString()+"%";
        studySessionManager4.stars[0] = PlayerPrefs.GetString("stars41", string.Empty);
        studySessionManager4.stars[1] = PlayerPrefs.GetString("stars42", string.Empty);
        studySessionManager4.stars[2] = PlayerPrefs.GetString("stars43", string.Empty);
        if (studySessionManager4.stars[0] == "done" || studySessionManager4.stars[1] == "done" || studySessionManager4.stars[2] == "done")
        {

            galaxyStar.GetComponent<Image>().sprite = star;
            galaxyStar.GetComponent<Image>().color = Color.white;
        }
        else
        {
            galaxyStar.GetComponent<Image>().sprite = null;
        }
    }
    /// <summary>
    /// Stores only; the text on screen changes after the next Awake.
    /// </summary>
    public void SaveoverAllScore(float rezult)
    {
		
        PlayerPrefs.SetFloat("result41", rezult);
		
    }
    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result42", rezult);
    }
    /// <summary>
    /// Repeats the Awake star check; an unassigned or destroyed galaxyStar is skipped.
    /// </summary>
    public void saveGalaxyStar()
    {
        
        if (studySessionManager4.stars[0] == "done" || studySessionManager4.stars[1] == "done" || studySessionManager4.stars[2] == "done")
        {
            if (galaxyStar != null)
            {
                galaxyStar.GetComponent<Image>().sprite = star;
                galaxyStar.GetComponent<Image>().color = Color.white;
            }
        }
        else
        {
            if (galaxyStar != null)
            {
                galaxyStar.GetComponent<Image>().sprite = null;
            }
        }
    }
    #region GalaxyStar Developement

    void appendStar()
    {
        galaxyStar.GetComponent<Image>().sprite = star;
        galaxyStar.GetComponent<Image>().color = Color.white;


    }


    #endregion



}
