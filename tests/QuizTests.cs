/*
 * Plays the quiz scene through typed commands against the question server, checking each
 * expectation against the server's own record of the question on screen, which App.Question
 * fetches and caches. The tests cover how questions are decoded and shown, how a tap is marked
 * right or wrong, how scores and stars are saved under the topic's PlayerPrefs keys, the
 * session-length modes, review of missed questions, the feedback mail and a failed request. Each
 * test builds a paid App so that topic taps get past the purchase lock.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("server")]
public class QuizTests
{
    [Fact]
    public void QuizLoadsTheTopicsQuestionsFromTheServer()
    {
        var app = new App(paid: true);

        var quiz = app.OpenQuiz("onSynonymsClick");

        var q = app.Question();
        Assert.Contains("scene 3", quiz);
        Assert.Contains("TestPrepQuestionComponent.titleText1 = Synonyms", quiz);
        // 10 questions per session, the length App resets toggleButtonValue to.
        Assert.Contains("TestPrepQuestionComponent.question_text = Question 1 of 10", quiz);
        Assert.Contains("hidden Spinning.circularSilder", quiz);
        var problem = q.GetProperty("problem").GetString();
        // The expected text turns <br> into a newline and drops the underline tags.
        Assert.Equal(problem.Replace("<br>", "\n").Replace("<u>", "").Replace("</u>", ""), app.Text("TestPrepQuestionComponent.ProblemText"));
        // The underline starts where the last <u> stood after the <br> swap, or at 0 when there is
        // none: "a<br><u>b" becomes "a\n<u>b", giving 2, the index of b in "a\nb".
        Assert.Equal(System.Math.Max(0, problem.Replace("<br>", "\n").LastIndexOf("<u>")), app.Player.Find("TestPrepQuestionComponent.ProblemText").GetComponent<Underline>().underlineStart);
        Assert.Equal(q.GetProperty("choice1").GetString().Replace("<u>", "").Replace("</u>", ""), app.Text("TestPrepQuestionComponent.choice1Text"));
        // The fifth choice panel shows only when the server's record has a choice5.
        Assert.Equal(q.TryGetProperty("choice5", out _), app.Script<TestPrepQuestionComponent>().panel5.activeSelf);
    }

    [Fact]
    public void ImageQuestionShowsTheServersPicture()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onInterpretingSimilesClick");

        // Answers right and taps Next until the question on screen has a problem image.
        for (var i = 1; !app.Question().TryGetProperty("problemimageFileName", out _); i++)
        {
            app.Answer(true);
            app.Do("click TestPrepQuestionComponent.OnNextQuestion");
        }

        var sprite = app.Script<TestPrepQuestionComponent>().problemImage.sprite;
        // The sprite is named after the image URL, and its texture has the picture's size of 64 by
        // 48.
        Assert.EndsWith("/images/field.png", sprite.name);
        Assert.Equal((64, 48), (sprite.texture.width, sprite.texture.height));
        Assert.True(app.Script<TestPrepQuestionComponent>().mainPanel.activeSelf);
    }

    [Fact]
    public void RightAnswerShowsNextWrongAnswerShowsTheExplanation()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onAntonymsClick");

        var right = app.Answer(true);
        app.Do("click TestPrepQuestionComponent.OnNextQuestion");
        var q = app.Question();
        var wrong = app.Answer(false);

        // The digit is the tapped button's index, which follows the server's answer letter.
        Assert.Matches(@"ObjArray\[\d\] sprite = right_img", right);
        Assert.Contains("shown TestPrepQuestionComponent.nextQuestionButton", right);
        Assert.Matches(@"ObjArray\[\d\] sprite = Wrong_img", wrong);
        Assert.Contains("shown TestPrepQuestionComponent.explanationPanel", wrong);
        // A wrong tap fills the correct answer and the explanation from the server's record.
        Assert.Equal(q.GetProperty("answer").GetString(), app.Text("TestPrepQuestionComponent.correctAnswerTxt"));
        Assert.Equal(q.GetProperty("explained").GetString(), app.Text("TestPrepQuestionComponent.explanationText"));
        // After a wrong tap every choice button is disabled.
        Assert.DoesNotContain(app.Script<TestPrepQuestionComponent>().ObjArray, b => b.interactable);
    }

    [Fact]
    public void NextQuestionClearsTheAnswerAndShowsTheFollowingQuestion()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onAntonymsClick");
        var first = app.Script<TestPrepQuestionComponent>().QuestionId;
        app.Answer(false);

        var next = app.Do("click TestPrepQuestionComponent.OnNextQuestion");

        Assert.Contains("TestPrepQuestionComponent.question_text = Question 2 of 10", next);
        Assert.Contains("hidden TestPrepQuestionComponent.explanationPanel", next);
        // Next resets the marked button's sprite to buttonSprite and enables every choice again.
        Assert.Matches(@"ObjArray\[\d\] sprite = buttonSprite", next);
        Assert.NotEqual(first, app.Script<TestPrepQuestionComponent>().QuestionId);
        Assert.All(app.Script<TestPrepQuestionComponent>().ObjArray, b => Assert.True(b.interactable));
    }

    [Fact]
    public void PerfectSessionIsSavedAndShownOnTheSessionScreenAndMenu()
    {
        var app = new App(paid: true);
        app.OpenQuiz("OnPunctuationforItemsinaSeriesClick");

        // Ten right answers with Next between them; the tenth answer itself opens the result
        // panel.
        var end = app.AnswerAll(Enumerable.Repeat(true, 10).ToArray());
        // Read right after the last answer, while still in the quiz: studySessionManager.instance
        // already shows 100% in both score labels.
        var labels = System.Array.ConvertAll(studySessionManager.instance.rezultTexts, t => t.text);
        var session = app.Do("click TestPrepQuestionComponent.OnBacktoStudyPlanClicked");
        var menu = app.Do("click studySessionManager.onArrowClicked");

        Assert.Contains("shown TestPrepQuestionComponent.result_panel", end);
        Assert.Contains("TestPrepQuestionComponent.score = 100%", end);
        Assert.Contains("TestPrepQuestionComponent.total_no_of_qustns = 10", end);
        Assert.Equal(new[] { "100%", "100%" }, labels);
        Assert.Contains("studySessionManager.rezultTexts[0] = 100%", session);
        Assert.Contains("studySessionManager.rezultTexts[1] = 100%", session);
        Assert.Contains("studySessionManager.no_of_qustns[0] = 10 of 10", session);
        Assert.Contains("studySessionManager.sesionScores[0] = 100%", session);
        Assert.Contains("studySessionManager.galaxyStars[0] sprite = star", session);
        Assert.Contains("studySessionManager.galaxyStar1 sprite = star", session);
        Assert.Contains("studyPlanScoreController.rezultTexts[0] = 100%", menu);
        Assert.Contains("studyPlanScoreController.galaxyStar sprite = star", menu);
    }

    [Fact]
    public void EndSessionScoresTheAnsweredQuestionsAndTheOverallScoreCountsStoredSessions()
    {
        var app = new App(paid: true);
        // An earlier session for this topic is stored as 10 of 10 under the A1 keys.
        PlayerPrefs.SetFloat("tot_qustnsA1", 10);
        PlayerPrefs.SetFloat("correct_qustnsA1", 10);
        app.OpenQuiz("onSynonymsClick");

        app.AnswerAll(true, true, false);
        // Ending early scores only the 3 answered: 2 of 3 is 66%, cut down, not rounded.
        var end = app.Do("click TestPrepQuestionComponent.showScorePanel true");

        Assert.Contains("TestPrepQuestionComponent.score = 66%", end);
        Assert.Contains("TestPrepQuestionComponent.wrong_qustns = 1", end);
        Assert.Equal(66, PlayerPrefs.GetFloat("resultA2", 0));
        // Overall, the stored 10 of 10 plus 2 of 3 gives 12 of 13, which is 92 after truncation,
        // and anything under 100 leaves the star at "notdone".
        Assert.Equal(92, PlayerPrefs.GetFloat("resultA1", 0));
        Assert.Equal("notdone", PlayerPrefs.GetString("starsA1", ""));
    }

    [Fact]
    public void SessionLengthRuleTwentyAndThirtyTakeTheQuestionCount()
    {
        // Lengths 20 and 30 still show 10 questions per session for this topic.
        foreach (var length in new[] { 20, 30 })
        {
            var app = new App(paid: true);
            StudyPlanManager.toggleButtonValue = length;
            Assert.Contains("Question 1 of 10", app.OpenQuiz("onVerbTenseClick"));
        }
    }

    [Fact]
    public void ThirtyQuestionModeMarksEachMissAndEndsAtFive()
    {
        var app = new App(paid: true);
        // In the 30 mode each miss shows one circle, and the fifth miss ends the session.
        StudyPlanManager.toggleButtonValue = 30;
        app.OpenQuiz("onIdiomsClick");

        var fifth = app.AnswerAll(false, false, false, false, false);
        // Next after the fifth miss opens the results instead of a sixth question.
        var end = app.Do("click TestPrepQuestionComponent.OnNextQuestion");

        Assert.Contains("shown TestPrepQuestionComponent.circlesArray[4]", fifth);
        Assert.All(app.Script<TestPrepQuestionComponent>().circlesArray, c => Assert.True(c.activeSelf));
        Assert.Contains("shown TestPrepQuestionComponent.result_panel", end);
        Assert.Contains("TestPrepQuestionComponent.wrong_qustns = 5", end);
    }

    [Fact]
    public void ReviewAsksEachMissedQuestionOnceAndSavesNothing()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onProverbsClick");
        var answers = Enumerable.Repeat(true, 10).ToArray();
        // Misses at the third and eighth questions: 8 of 10 saves 80.
        answers[2] = answers[7] = false;
        app.AnswerAll(answers);
        app.Do("click TestPrepQuestionComponent.OnNextQuestion");
        var saved = PlayerPrefs.GetFloat("resultF2", 0);

        // Review hides the result panel and restarts the counter over the 2 missed questions.
        var review = app.Do("click TestPrepQuestionComponent.onReviewMissedQustns");
        var end = app.AnswerAll(true, true);

        Assert.Equal(80, saved);
        Assert.Contains("hidden TestPrepQuestionComponent.result_panel", review);
        Assert.Contains("TestPrepQuestionComponent.question_text = Question 1 of 2", review);
        Assert.Contains("TestPrepQuestionComponent.score = 100%", end);
        // The review's 100% is not saved: resultF2 stays 80 and tot_qustnsF1 stays 10.
        Assert.Equal(80, PlayerPrefs.GetFloat("resultF2", 0));
        Assert.Equal(10, PlayerPrefs.GetFloat("tot_qustnsF1", 0));
    }

    [Fact]
    public void BackFromTheQuizGoesToTheSessionScreen()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onIdiomsClick");
        // The back arrow and Escape in the quiz both return to the session screen, build index 2.
        Assert.Contains("scene 2", app.Do("click TestPrepQuestionComponent.OnBacktoStudyPlanClicked"));

        app.Do("click studySessionManager.onStudySessionClicked");
        Assert.Contains("scene 2", app.Do("key Escape"));
    }

    [Fact]
    public void HelpOpensFeedbackWhichCancelsOrMailsTheQuestionId()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onIdiomsClick");

        var help = app.Do("click TestPrepQuestionComponent.OnHelp");
        var cancel = app.Do("click TestPrepQuestionComponent.OnFeedBackCancel");
        app.Do("click TestPrepQuestionComponent.OnHelp");
        // EmailUs hides the feedback panel and opens exactly one mailto URL.
        var mail = app.Do("click SendMail.EmailUs");

        Assert.Contains("shown TestPrepQuestionComponent.feedbackPanel", help);
        Assert.Contains("hidden TestPrepQuestionComponent.feedbackPanel", cancel);
        Assert.Contains("hidden TestPrepQuestionComponent.feedbackPanel", mail);
        var url = Assert.Single(UnityEngine.StandIn.Engine.OpenedUrls);
        Assert.StartsWith("mailto:feedback@mail.example?subject=FEEDBACK%2FSUGGESTION&body=Please%20Enter%20your%20message", url);
        // The body carries the question id right after "Question Id".
        Assert.Contains("Question%20Id" + app.Script<TestPrepQuestionComponent>().QuestionId, url);
        Assert.DoesNotContain("+", url);
        // Closing the feedback sets Canvas1's alpha back to 1.
        Assert.Equal(1, app.Script<TestPrepQuestionComponent>().Canvas1.GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void FailedRequestReachesOnErrorAndShowsNoQuestion()
    {
        var app = new App(paid: true);
        app.OpenTopic("onIdiomsClick");
        // Nothing is expected to answer on port 1, so the request fails; the static override is
        // cleared in finally so that later tests use the default server.
        Player.ServerUrl = "http://localhost:1";
        try
        {
            var quiz = app.Do("click studySessionManager.onStudySessionClicked");

            Assert.DoesNotContain("Question 1", quiz);
            Assert.DoesNotContain("exception", quiz);
            // The spinner stays up and the main panel stays hidden, with no question and no
            // exception text printed.
            Assert.True(app.Script<TestPrepQuestionComponent>().circularSilder.gameObject.activeSelf);
            Assert.False(app.Script<TestPrepQuestionComponent>().mainPanel.activeSelf);
        }
        finally
        {
            Player.ServerUrl = null;
        }
    }

    [Fact]
    public void DecodingTurnsEntitiesAndBreaksIntoTextAndMarksTheUnderline()
    {
        var app = new App(paid: true);
        app.OpenQuiz("onIdiomsClick");
        var quiz = app.Script<TestPrepQuestionComponent>();
        var field = quiz.choice1Text;

        // Decimal and hex numeric entities, &nbsp; and <br> are turned into text, as the expected
        // string shows.
        Assert.Equal("It’s 100% ÷ 2\nA B", TestPrepQuestionComponent.DecodeHtmlChars("It&#8217;s 100&#x25; &#247; 2<br>A&nbsp;B"));
        Assert.Equal("Pick the noun cat here’s", quiz.DecodeHtmlChars1("Pick the noun <u>cat</u> here&#8217;s", field));
        // The span 14 to 17 covers "cat" once the tags are removed, since "Pick the noun " is 14
        // characters.
        Assert.Equal((14, 17), (field.GetComponent<Underline>().underlineStart, field.GetComponent<Underline>().underlineEnd));
        Assert.Equal("no line", quiz.DecodeHtmlChars1("no line", field));
        // Text with no <u> resets the span to 0 and 0.
        Assert.Equal((0, 0), (field.GetComponent<Underline>().underlineStart, field.GetComponent<Underline>().underlineEnd));
    }
}
