/*
 * Fifth study plan's score and star display, keyed as result51, result52 and stars51 to stars53,
 * with the star flags placed in studySessionManager5.stars. Awake shows each stored score with a
 * percent sign, or "-" when none was saved, and lights the star when any flag is "done". Unlike
 * the other plans, its save methods also refresh the on-screen text at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class studyPlanScoreController5 : MonoBehaviour
{
    public static studyPlanScoreController5 instance;
    public Text[] rezultTexts;
    float overAllScore;
    public Sprite star;
    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;
    void Awake()
    {
        instance = this;
        // float.MaxValue comes back for a missing key and is shown as "-".
        overAllScore = PlayerPrefs.GetFloat("result51", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result52", float.MaxValue);
        rezultTexts[0].text =overAllScore == float.MaxValue ? "-" : overAllScore.ToString()+"%";
        rezultTexts[1].text =  lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString()+"%";
        studySessionManager5.stars[0] = PlayerPrefs.GetString("stars51", string.Empty);
        studySessionManager5.stars[1] = PlayerPrefs.GetString("stars52", string.Empty);
        studySessionManager5.stars[2] = PlayerPrefs.GetString("stars53", string.Empty);
        if (studySessionManager5.stars[0] == "done" || studySessionManager5.stars[1] == "done" || studySessionManager5.stars[2] == "done")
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
    /// Updates the text straight away but without a percent sign: saving 80 shows "80", while Awake
    /// would show "80%".
    /// </summary>
    public void SaveoverAllScore(float rezult)
    {
        PlayerPrefs.SetFloat("result51", rezult);

        if (rezultTexts[0] != null)
        {
            rezultTexts[0].text = rezult.ToString();
        }
    }
    /// <summary>
    /// Same immediate text update for the last-session score, also without the percent sign.
    /// </summary>
    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result52", rezult);
        if (rezultTexts[1] != null)
        {
            rezultTexts[1].text = rezult.ToString();
        }
    }
    public void saveGalaxyStar()
    {
        
        if (studySessionManager5.stars[0] == "done" || studySessionManager5.stars[1] == "done" || studySessionManager5.stars[2] == "done")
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
}
