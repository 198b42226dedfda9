/*
 * Reads this plan's stored overall and last-session scores and its three session flags in Awake,
 * shows the scores in two texts, and sets the galaxy star image. It then writes new scores to
 * PlayerPrefs when asked. The flags are loaded into the shared static stars array of
 * studySessionManagerF, and saveGalaxyStar reads that same array again later.
 */
using UnityEngine;
using UnityEngine.UI;

public class studyPlanScoreControllerF : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so the most recently awakened instance is the one other scripts reach.
    /// </summary>
    public static studyPlanScoreControllerF instance;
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
        // missing key shows "-", while a stored 85 shows "85%".
        overAllScore = PlayerPrefs.GetFloat("resultF1", float.MaxValue);
        lastSessionScore = PlayerPrefs.GetFloat("resultF2", float.MaxValue);

        rezultTexts[0].text = overAllScore == float.MaxValue ? "-" : overAllScore.ToString() + "%";
        rezultTexts[1].text = lastSessionScore == float.MaxValue ? "-" : lastSessionScore.ToString() + "%";

        //pentru stele
        studySessionManagerF.stars[0] = PlayerPrefs.GetString("starsF1", string.Empty);
        studySessionManagerF.stars[1] = PlayerPrefs.GetString("starsF2", string.Empty);
        studySessionManagerF.stars[2] = PlayerPrefs.GetString("starsF3", string.Empty);
        // The star lights if any one of the three sessions is marked "done". Awake does no null
        // check, so galaxyStar must be assigned.
        if (studySessionManagerF.stars[0] == "done" || studySessionManagerF.stars[1] == "done" || studySessionManagerF.stars[2] == "done")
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
        PlayerPrefs.SetFloat("resultF1", rezult);
        if (rezultTexts[0] != null)
        {
            rezultTexts[0].text = rezult.ToString();
        }
    }

    public void SavelastSessionScore(float rezult)
    {
        PlayerPrefs.SetFloat("resultF2", rezult);
        if (rezultTexts[1] != null)
        {
            rezultTexts[1].text = rezult.ToString();
        }
    }

    public void saveGalaxyStar()
    {
        // This reads the in-memory stars array, not PlayerPrefs, so an entry must be set there
        // before this call for it to count.
        if (studySessionManagerF.stars[0] == "done" || studySessionManagerF.stars[1] == "done" || studySessionManagerF.stars[2] == "done")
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
