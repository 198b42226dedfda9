/*
 * Drives the displayQuestion script directly instead of through typed commands: after loading
 * scene 3 with that script, each test hands it a question list built here and checks the title,
 * the counter, the answer sprites, the score and the saved result. TestPrepRestCall is called with
 * a topic id before DisplayQuestion, and for id 691 the tests expect the title "Collective Nouns"
 * and the result key result12.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[Collection("server")]
public class DisplayQuestionTests
{
    /// <summary>
    /// Builds a four-choice question whose answer letter names the right button, so that "A" is
    /// ObjArray[0] and "B" is ObjArray[1].
    /// </summary>
    static QuestionPrepBean Question(int id, string problem, string answer)
    {
        var q = new QuestionPrepBean();
        q.setId(id);
        q.setProblem(problem);
        q.setChoice1("flock");
        q.setChoice2("run");
        q.setChoice3("blue");
        q.setChoice4("quickly");
        q.setAnswer(answer);
        return q;
    }

    [Fact]
    public void ShowsAHandedListTakesAnswersScoresAndReviewsTheMissed()
    {
        var app = new App(paid: true);
        app.OpenTopic("onSynonymsClick");
        app.Player.Load(3, new[] { typeof(displayQuestion) });
        var quiz = app.Script<displayQuestion>();
        // Turns a choice index into the button's GameObject, the form OnSubmit takes.
        var button = (System.Func<int, GameObject>)(i => quiz.ObjArray[i].gameObject);

        quiz.TestPrepRestCall(691);
        quiz.DisplayQuestion(new ArrayList { Question(1, "A <u>flock</u> of geese flew by.", "A"), Question(2, "Which is a verb?", "B") });
        Assert.Equal("Collective Nouns", quiz.titleText1.text);
        Assert.Equal("Question 1 of 160", quiz.question_text.text);
        Assert.Equal("A flock of geese flew by.", quiz.ProblemText.text);
        // The underline starts at 2, the index of "flock" once the tags are stripped, since "A "
        // is two characters.
        Assert.Equal(2, quiz.ProblemText.GetComponent<Underline>().underlineStart);

        // The first tap on question 1 is wrong and the second is right, so the button shows
        // right_img and Next appears.
        quiz.OnSubmit(button(2));
        Assert.Equal("Wrong_img", quiz.ObjArray[2].GetComponent<Image>().sprite.name);
        quiz.OnSubmit(button(0));
        Assert.Equal("right_img", quiz.ObjArray[0].GetComponent<Image>().sprite.name);
        Assert.True(quiz.nextQuestionButton.activeSelf);

        quiz.OnNextQuestion();
        Assert.Equal("Question 2 of 160", quiz.question_text.text);
        quiz.OnSubmit(button(1));
        // Question 1 was tapped wrong first, question 2 was right first: 50% with one wrong shows
        // that the first tap decides, giving 1 of 2.
        quiz.showScorePanel(true);
        Assert.Equal("50%", quiz.score.text);
        Assert.Equal("1", quiz.wrong_qustns.text);
        Assert.Equal(50, PlayerPrefs.GetFloat("result12", 0));

        // Review walks only the missed question, so the counter restarts at 1 of 1 and shows that
        // question's text again.
        quiz.onReviewMissedQustns();
        Assert.Equal("Question 1 of 1", quiz.question_text.text);
        Assert.Equal("A flock of geese flew by.", quiz.ProblemText.text);
    }

    [Fact]
    public void FinishingTheFirstAttemptSavesItsScore()
    {
        var app = new App(paid: true);
        app.OpenTopic("onSynonymsClick");
        app.Player.Load(3, new[] { typeof(displayQuestion) });
        var quiz = app.Script<displayQuestion>();
        var questions = new ArrayList();
        // 160 questions, each with answer A, so every first tap on ObjArray[0] is right.
        for (var i = 0; i < 160; i++) questions.Add(Question(i, "Which is a noun?", "A"));

        quiz.TestPrepRestCall(691);
        quiz.DisplayQuestion(questions);
        for (var i = 0; i < 160; i++)
        {
            if (i > 0) quiz.OnNextQuestion();
            quiz.OnSubmit(quiz.ObjArray[0].gameObject);
        }

        // showScorePanel is never called here: answering the last of the 160 opens the result
        // panel and saves 100.
        Assert.True(quiz.result_panel.activeSelf);
        Assert.Equal(100, PlayerPrefs.GetFloat("result12", 0));
    }
}
