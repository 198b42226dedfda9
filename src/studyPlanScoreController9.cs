/*
 * Reads this plan's stored overall and last-session scores and its three session flags in Awake,
 * shows the scores in two texts, and sets the galaxy star image. It then writes new scores to
 * PlayerPrefs when asked. The flags are loaded into the shared static stars array of
 * studySessionManager9, and saveGalaxyStar reads that same array again later.
 */
using UnityEngine;
using UnityEngine.UI;

public class studyPlanScoreController9 : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so the most recently awakened instance is the one other scripts reach.
    /// </summary>
    public static studyPlanScoreController9 instance;
    public Text[] rezultTexts;

    float overAllScore;

    public Sprite star;

    float lastSessionScore;
    public static string starString;
    public GameObject galaxyStar;
    void Awake()
    {
        instance = this;
        // float.MaxValue is the default when a key was never saved, and it marks "no score". A
        // missing key shows "-", while a stored 40 shows "40%".
        overAllScore = PlayerPrefs.GetFloat("result91", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("result92", float.MaxValue);

        rezultTexts[0].text = overAllScore == float.MaxValue ? "-" : overAllScore.ToString() + "%";
        rezultTexts[1].text = lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString() + "%";

        //pentru stele
        studySessionManager9.stars[0] = PlayerPrefs.GetString("stars91", string.Empty);
        studySessionManager9.stars[1] = PlayerPrefs.GetString("stars92", string.Empty);
        studySessionManager9.stars[2] = PlayerPrefs.GetString("stars93", string.Empty);
        // The star lights if any one of the three sessions is marked "done". Awake does no null
        // check, so galaxyStar must be assigned.
        if (studySessionManager9.stars[0] == "done" || studySessionManager9.stars[1] == "done" || studySessionManager9.stars[2] == "done")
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
        // The value goes straight to PlayerPrefs, and the label gets the bare number, so 72.5
        // shows as "72.5".
        PlayerPrefs.SetFloat("result91", rezult);
        if (rezultTexts[0] != null)
        {
            rezultTexts[0].text = rezult.ToString();
        }
    }

    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("result92", rezult);
        if (rezultTexts[1] != null)
        {
            rezultTexts[1].text = rezult.ToString();
        }
    }

    public void saveGalaxyStar()
    {
        // This reads the in-memory stars array, not PlayerPrefs, so an entry must be set there
        // before this call for it to count.
        if (studySessionManager9.stars[0] == "done" || studySessionManager9.stars[1] == "done" || studySessionManager9.stars[2] == "done")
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
                galaxyStar.GetComponent<Image>().sprite = null;
        }
    }
}
