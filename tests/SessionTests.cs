/*
 * Drives the app through its topic screens and checks the study-session screen. Its results,
 * scores, question counts, dates and stars are read from PlayerPrefs keys that end in a topic
 * letter and a slot number. The tests also cover the core-standard pop-up, the scene changes for
 * start and back, and a three-slot history that shifts on each save. Every class in the shared
 * server collection runs one after another rather than in parallel.
 */
using UnityEngine;
using Xunit;

[Collection("server")]
public class SessionTests
{
    [Fact]
    public void SessionScreenSummarisesTheChosenTopicsSavedSessions()
    {
        var app = new App(paid: true);
        // Synonyms uses the letter A. Result and score keys fill slots 1 and 2, question counts
        // and the date fill only slot 1, and the star only slot 2, so the checks cover both filled
        // and missing entries.
        PlayerPrefs.SetFloat("resultA1", 75);
        PlayerPrefs.SetFloat("resultA2", 80);
        PlayerPrefs.SetFloat("scoreA1", 80);
        PlayerPrefs.SetFloat("scoreA2", 70);
        PlayerPrefs.SetFloat("tot_qustnsA1", 10);
        PlayerPrefs.SetFloat("correct_qustnsA1", 8);
        PlayerPrefs.SetString("dateA1", "12/17/2026 09:00:00");
        PlayerPrefs.SetString("starsA2", "done");

        // The returned text is searched for entries written as object.field = value.
        var session = app.OpenTopic("onSynonymsClick");

        Assert.Contains("studySessionManager.titleText1 = Synonyms", session);
        Assert.Contains("studySessionManager.rezultTexts[0] = 75%", session);
        Assert.Contains("studySessionManager.rezultTexts[1] = 80%", session);
        // Score slot 2 shows the stored 70%, while slot 3 has no key and shows a dash.
        Assert.Contains("studySessionManager.sesionScores[1] = 70%", session);
        Assert.Contains("studySessionManager.sesionScores[2] = -", session);
        // The correct and total counts for slot 1 combine as 8 of 10.
        Assert.Contains("studySessionManager.no_of_qustns[0] = 8 of 10", session);
        Assert.Contains("studySessionManager.dates[0] = 12/17/2026 09:00:00", session);
        // Only slot 2 holds done, so galaxyStars[1] gets the star sprite and index 0 gets no
        // sprite entry at all.
        Assert.Contains("studySessionManager.galaxyStars[1] sprite = star", session);
        Assert.DoesNotContain("studySessionManager.galaxyStars[0] sprite", session);
        Assert.Contains("studySessionManager.galaxyStar1 sprite = star", session);
    }

    [Fact]
    public void CoreStandardPopUpShowsTheTopicsStandardAndCloses()
    {
        var app = new App(paid: true);
        app.OpenTopic("onIdiomsClick");

        // Each Do call returns the output of that one action, so the pop-up's shown and hidden
        // states are checked separately.
        var shown = app.Do("click studySessionManager.OnCoreStandards");
        var closed = app.Do("click studySessionManager.OnCoreStandardsOk");

        Assert.Contains("shown studySessionManager.core_standarrds_panel", shown);
        Assert.Contains("studySessionManager.ccodeText1 = L.5.5b - Recognize and explain the meaning of common idioms, adages, and proverbs.", shown);
        Assert.Contains("hidden studySessionManager.core_standarrds_panel", closed);
    }

    [Fact]
    public void StartSessionOpensTheQuizWhenOnline()
    {
        var app = new App(paid: true);
        app.OpenTopic("onIdiomsClick");

        Assert.Contains("scene 3", app.Do("click studySessionManager.onStudySessionClicked"));
    }

    [Fact]
    public void BackFromTheSessionScreenGoesToTheMenu()
    {
        var app = new App(paid: true);
        app.OpenTopic("onIdiomsClick");
        // The arrow button and the Escape key both lead to scene 1. The second path first reopens
        // Idioms through the plan manager's click handler.
        Assert.Contains("scene 1", app.Do("click studySessionManager.onArrowClicked"));

        app.Do("click StudyPlanManager.onIdiomsClick");
        Assert.Contains("scene 1", app.Do("key Escape"));
    }

    [Fact]
    public void HistoryKeepsTheLastThreeSessionsNewestFirst()
    {
        var app = new App(paid: true);
        app.OpenTopic("onProverbsClick");
        // The save methods are called directly on the static instance once the topic is open.
        var manager = studySessionManagerF.instance;

        // Four rounds go into three slots, and each save pushes older entries down one slot. For
        // example, round 1 drops out and round 4 sits first.
        for (var i = 1; i <= 4; i++)
        {
            // Round i saves a score of i*10, i correct answers out of 10+i questions, and a date
            // label. Only round 2 marks its star done.
            manager.SaveSessionScores(i * 10);
            manager.saveNoOfQustns(i, 10 + i);
            manager.SaveDates("day " + i);
            manager.SaveGalaxyStars(null, i == 2 ? "done" : "notdone");
        }

        Assert.Equal(new[] { "40%", "30%", "20%" }, System.Array.ConvertAll(manager.sesionScores, t => t.text));
        Assert.Equal(new[] { "4 of 14", "3 of 13", "2 of 12" }, System.Array.ConvertAll(manager.no_of_qustns, t => t.text));
        Assert.Equal(new[] { "day 4", "day 3", "day 2" }, System.Array.ConvertAll(manager.dates, t => t.text));
        // Proverbs uses the letter F, and the stored prefs hold 40, 30 and 20 in slots 1 to 3,
        // matching the screen.
        Assert.Equal(new[] { 40f, 30f, 20f }, new[] { PlayerPrefs.GetFloat("scoreF1", 0), PlayerPrefs.GetFloat("scoreF2", 0), PlayerPrefs.GetFloat("scoreF3", 0) });
        // After two later saves, round 2's done star has moved to slot 3, and galaxyStar1 still
        // shows the star sprite.
        Assert.Equal("done", PlayerPrefs.GetString("starsF3", ""));
        Assert.Equal("star", manager.galaxyStar1.GetComponent<UnityEngine.UI.Image>().sprite.name);
    }
}
