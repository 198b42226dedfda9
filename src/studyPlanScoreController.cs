/*
 * Shows and stores the scores and the earned star for the first study plan. Awake loads the
 * overall and last-session percentages under result11 and result12, and three star flags under
 * stars11 to stars13, which it writes into the static stars array of studySessionManager. The save
 * methods write back to the same keys. The star image is lit when any of the three flags equals
 * "done".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class studyPlanScoreController : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; if several copies wake up, the last one wins.
    /// </summary>
    public static studyPlanScoreController instance;
    public Text[] rezultTexts;
    float overAllScore;
    public Sprite star;
    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;
    void Awake()
    {
        instance = this;
        // float.MaxValue marks a score that was never saved: a missing key returns it and the text
        // shows "-", while a stored 75 shows "75%".
        overAllScore = PlayerPrefs.GetFloat("result11", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result12", float.MaxValue);
        rezultTexts[0].text =overAllScore == float.MaxValue ? "-" : overAllScore.ToString()+"%";
        rezultTexts[1].text =  lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString()+"%";
        studySessionManager.stars[0] = PlayerPrefs.GetString("stars11", string.Empty);
        studySessionManager.stars[1] = PlayerPrefs.GetString("stars12", string.Empty);
        studySessionManager.stars[2] = PlayerPrefs.GetString("stars13", string.Empty);
        if (studySessionManager.stars[0] == "done" || studySessionManager.stars[1] == "done" || studySessionManager.stars[2] == "done")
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
    /// Only writes PlayerPrefs; the on-screen text keeps its old value until Awake runs again on a
    /// new scene load.
    /// </summary>
    public void SaveoverAllScore(float rezult)
    {
		
        PlayerPrefs.SetFloat("result11", rezult);
		
    }
    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result12", rezult);
    }
    public void saveGalaxyStar()
    {
        
        if (studySessionManager.stars[0] == "done" || studySessionManager.stars[1] == "done" || studySessionManager.stars[2] == "done")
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
