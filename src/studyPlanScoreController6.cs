/*
 * Loads a study plan's two saved percentage scores and three session flags from PlayerPrefs on
 * Awake and shows them, then lets other scripts save new scores and refresh the galaxy star
 * through the static instance. saveGalaxyStar rereads the shared studySessionManager6.stars array
 * that Awake filled, so it shows whatever that array holds when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class studyPlanScoreController6 : MonoBehaviour
{
    /// <summary>
    /// Set in Awake; the last instance to wake replaces any earlier one.
    /// </summary>
    public static studyPlanScoreController6 instance = null;
    public Text[] rezultTexts;
    float overAllScore;
    public Sprite star;
    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;

    void Awake()
    {
        instance = this;
        // float.MaxValue is the default for a missing key, so it is treated as no score and a dash
        // is shown.
        overAllScore = PlayerPrefs.GetFloat("result61", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result62", float.MaxValue);

        rezultTexts[0].text = overAllScore == float.MaxValue ? "-" : overAllScore.ToString() + "%";
        rezultTexts[1].text = lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString() + "%";

        studySessionManager6.stars[0] = PlayerPrefs.GetString("stars61", string.Empty);
        studySessionManager6.stars[1] = PlayerPrefs.GetString("stars62", string.Empty);
        studySessionManager6.stars[2] = PlayerPrefs.GetString("stars63", string.Empty);

        // Any single session flagged "done" is enough to show the star; empty or other strings
        // leave it without a sprite.
        if (studySessionManager6.stars[0] == "done" || studySessionManager6.stars[1] == "done" || studySessionManager6.stars[2] == "done")
        {
            galaxyStar.GetComponent<Image>().sprite = star;
            galaxyStar.GetComponent<Image>().color = Color.white;
        }
        else
        {
            galaxyStar.GetComponent<Image>().sprite = null;
        }
    }

    public void SaveoverAllScore(float rezult)
    {
        // Uses the same key Awake reads, so the value appears on the next load.
        PlayerPrefs.SetFloat("result61", rezult);

        if (rezultTexts[0] != null)
        {
            rezultTexts[0].text = rezult.ToString();
        }
    }

    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result62", rezult);

        if (rezultTexts[1] != null)
        {
            rezultTexts[1].text = rezult.ToString();
        }
    }

    public void saveGalaxyStar()
    {
        if (studySessionManager6.stars[0] == "done" || studySessionManager6.stars[1] == "done" || studySessionManager6.stars[2] == "done")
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
