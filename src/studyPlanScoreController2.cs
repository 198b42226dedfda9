/*
 * Second study plan's score and star display, with the same flow as the first but keyed as
 * result21, result22 and stars21 to stars23, and with the flags stored in
 * studySessionManager2.stars. Awake shows each score or "-" when it was never saved, and it lights
 * the star when any flag is "done". saveGalaxyStar repeats that check later, and the save methods
 * persist the scores.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class studyPlanScoreController2 : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake; with several copies, the last one to wake up is kept.
    /// </summary>
    public static studyPlanScoreController2 instance;
    public Text[] rezultTexts;
    float overAllScore;
    public Sprite star;
    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;
    void Awake()
    {
        instance = this;
        // A missing key returns float.MaxValue, which is shown as "-"; a saved 60 appears as
        // "60%".
        overAllScore = PlayerPrefs.GetFloat("result21", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result22", float.MaxValue);
        rezultTexts[0].text =overAllScore == float.MaxValue ? "-" : overAllScore.ToString()+"%";
        rezultTexts[1].text =  lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString()+"%";
        studySessionManager2.stars[0] = PlayerPrefs.GetString("stars21", string.Empty);
        studySessionManager2.stars[1] = PlayerPrefs.GetString("stars22", string.Empty);
        studySessionManager2.stars[2] = PlayerPrefs.GetString("stars23", string.Empty);
        if (studySessionManager2.stars[0] == "done" || studySessionManager2.stars[1] == "done" || studySessionManager2.stars[2] == "done")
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
    /// Writes the key only; the displayed text updates on the next Awake, not here.
    /// </summary>
    public void SaveoverAllScore(float rezult)
    {
		
        PlayerPrefs.SetFloat("result21", rezult);
		
    }
    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result22", rezult);
    }
    /// <summary>
    /// The null check skips the update when the star image is unassigned or destroyed.
    /// </summary>
    public void saveGalaxyStar()
    {
        
        if (studySessionManager2.stars[0] == "done" || studySessionManager2.stars[1] == "done" || studySessionManager2.stars[2] == "done")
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
