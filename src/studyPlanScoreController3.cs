/*
 * Third study plan's score and star display, keyed as result31, result32 and stars31 to stars33,
 * with the star flags written into studySessionManager3.stars. Awake formats each saved score with
 * a percent sign, or shows "-" when there is none, and lights the star if any of the three flags
 * is "done". The save methods only persist values, and saveGalaxyStar re-evaluates the star from
 * the shared flags.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
public class studyPlanScoreController3 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the last copy to wake up owns this reference.
    /// </summary>
    public static studyPlanScoreController3 instance;
    public Text[] rezultTexts;
    float overAllScore;
    public Sprite star;
    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;
    void Awake()
    {
        instance = this;
        // The float.MaxValue default is a sentinel: exact equality is reliable because a missing
        // key returns the default unchanged, so an unsaved score prints "-".
        overAllScore = PlayerPrefs.GetFloat("result31", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result32", float.MaxValue);
        rezultTexts[0].text =overAllScore == float.MaxValue ? "-" : overAllScore.ToString()+"%";
        rezultTexts[1].text =  lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString()+"%";
        studySessionManager3.stars[0] = PlayerPrefs.GetString("stars31", string.Empty);
        studySessionManager3.stars[1] = PlayerPrefs.GetString("stars32", string.Empty);
        studySessionManager3.stars[2] = PlayerPrefs.GetString("stars33", string.Empty);
        if (studySessionManager3.stars[0] == "done" || studySessionManager3.stars[1] == "done" || studySessionManager3.stars[2] == "done")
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
    /// Persists only; rezultTexts keeps its old text until the scene loads again.
    /// </summary>
    public void SaveoverAllScore(float rezult)
    {
		
        PlayerPrefs.SetFloat("result31", rezult);
		
    }
    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result32", rezult);
    }
    /// <summary>
    /// Reads the flags studySessionManager3 holds now; a null galaxyStar skips the sprite change.
    /// </summary>
    public void saveGalaxyStar()
    {
        
        if (studySessionManager3.stars[0] == "done" || studySessionManager3.stars[1] == "done" || studySessionManager3.stars[2] == "done")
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
