/*
 * The app's four scenes as the Unity editor would hold them, built in code: which scripts each
 * scene carries, how long the arrays of their fields are, which objects start hidden and which
 * share a tag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

static class Scenes
{
    /// <summary>The scripts of scenes 0 (title), 1 (study-plan menu), 2 (study session) and 3 (quiz).</summary>
    public static readonly Type[][] Scripts =
    {
        new[] { typeof(Start_Button) },
        new[]
        {
            typeof(StudyPlanManager),
            typeof(studyPlanScoreController), typeof(studyPlanScoreController2), typeof(studyPlanScoreController3),
            typeof(studyPlanScoreController4), typeof(studyPlanScoreController5), typeof(studyPlanScoreController6),
            typeof(studyPlanScoreController7), typeof(studyPlanScoreController8), typeof(studyPlanScoreController9),
            typeof(studyPlanScoreControllerA), typeof(studyPlanScoreControllerB), typeof(studyPlanScoreControllerC),
            typeof(studyPlanScoreControllerD), typeof(studyPlanScoreControllerE), typeof(studyPlanScoreControllerF),
            typeof(studyPlanScoreControllerG), typeof(studyPlanScoreControllerH), typeof(studyPlanScoreControllerI),
            typeof(studyPlanScoreControllerJ), typeof(studyPlanScoreControllerK), typeof(studyPlanScoreControllerL),
        },
        new[]
        {
            typeof(studySessionManager), typeof(studySessionManager2), typeof(studySessionManager3),
            typeof(studySessionManager4), typeof(studySessionManager5), typeof(studySessionManager6),
            typeof(studySessionManager7), typeof(studySessionManager8), typeof(studySessionManager9),
            typeof(studySessionManagerA), typeof(studySessionManagerB), typeof(studySessionManagerC),
            typeof(studySessionManagerD), typeof(studySessionManagerE), typeof(studySessionManagerF),
            typeof(studySessionManagerG), typeof(studySessionManagerH), typeof(studySessionManagerI),
            typeof(studySessionManagerJ), typeof(studySessionManagerK), typeof(studySessionManagerL),
        },
        new[] { typeof(Spinning), typeof(TestPrepQuestionComponent), typeof(TestPrepRestScript), typeof(SendMail), typeof(TestPrep) },
    };

    /// <summary>
    /// In the menu each topic shows its own scores; in the other scenes the scripts' fields of one
    /// name are the one object on screen (the 21 session managers fill the same screen).
    /// </summary>
    public static bool SharesFields(int scene) => scene != 1;

    /// <summary>The UI components every object carries, for the scripts to look up.</summary>
    public static readonly Type[] Kit =
    {
        typeof(Text), typeof(Image), typeof(Button), typeof(CanvasGroup), typeof(Scrollbar), typeof(ScrollRect),
        typeof(Underline), typeof(AudioSource), typeof(Renderer),
    };

    public static readonly Dictionary<string, int> ArrayLengths = new Dictionary<string, int>
    {
        ["ObjArray"] = 5, ["circlesArray"] = 5, ["rezultTexts"] = 2, ["dates"] = 3, ["no_of_qustns"] = 3,
        ["sesionScores"] = 3, ["galaxyStars"] = 3, ["LockSprites"] = 21, ["panelsArray"] = 2, ["topPanels"] = 2,
    };

    /// <summary>Panels the scripts open on demand, closed when the scene opens.</summary>
    public static readonly HashSet<string> StartHidden = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "questionSelectionPanel", "panelsArray", "pop_up_panel", "core_standarrds_panel", "feedbackPanel",
        "explanationPanel", "result_panel", "nextQuestionButton",
    };

    /// <summary>Sets up one object as the scene holds it: section tags, answer buttons.</summary>
    public static void Configure(GameObject go, string field, int index, Func<string, Sprite> sprite)
    {
        if (field == "panelsArray" || field == "topPanels") go.tag = "section" + index;
        if (StartHidden.Contains(field)) go.SetActive(false);
        if (field == "ObjArray")
        {
            var answer = go.AddComponent<buttonsScript>();
            answer.buttonValue = "ABCDE"[index].ToString();
            answer.buttonSprite = sprite("buttonSprite");
            go.GetComponent<Image>().sprite = answer.buttonSprite;
        }
    }
}
