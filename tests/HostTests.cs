using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("server")]
public class HostTests
{
    [Fact]
    public void TitleOpensTheMenu()
    {
        var app = new App();

        Assert.Contains("scene 1", app.Do("click Start_Button.OnMouseDown"));
        Assert.Equal(1, app.Player.Scene);
    }

    [Fact]
    public void UnpaidTopicTapAsksForThePurchaseAndStaysLocked()
    {
        var app = new App();

        var screen = app.OpenTopic("onSynonymsClick");

        Assert.Contains("purchase asked 5th_grade_language_arts", screen);
        Assert.Equal(1, app.Player.Scene);
        Assert.True(app.Player.Find("StudyPlanManager.LockSprites[9]").activeSelf);
    }

    [Fact]
    public void PaidTopicOpensItsSessionAndTheQuizShowsItsFirstQuestion()
    {
        var app = new App(paid: true);

        var session = app.OpenTopic("onSynonymsClick");
        var quiz = app.Do("click studySessionManager.onStudySessionClicked");

        Assert.Contains("scene 2", session);
        Assert.Contains("studySessionManager.titleText1 = Synonyms", session);
        Assert.Contains("scene 3", quiz);
        Assert.Contains("TestPrepQuestionComponent.titleText1 = Synonyms", quiz);
        Assert.Contains("TestPrepQuestionComponent.question_text = Question 1 of 10", quiz);
        var problem = app.Player.Find("TestPrepQuestionComponent.ProblemText").GetComponent<UnityEngine.UI.Text>().text;
        Assert.StartsWith("644", app.Script<TestPrepQuestionComponent>().QuestionId.ToString());
        Assert.NotEmpty(problem);
    }
}
