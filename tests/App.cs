// Test helper: the app as the host starts it, on a clean slate (statics persist across scenes, so
// each test resets the ones the app keeps), with what each command printed, and the server's
// answers to the questions the quiz shows.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using UnityEngine;
using UnityEngine.StandIn;
using UnityEngine.UI;

public class App
{
    static readonly Dictionary<int, JsonElement> questions = new Dictionary<int, JsonElement>();
    readonly StringWriter screen = new StringWriter();
    public readonly Player Player;

    /// <summary>paid: the purchase flag set by the test alone, through the app's own libraryAvail.</summary>
    public App(bool paid = false)
    {
        PlayerPrefs.DeleteAll();
        StudyPlanManager.libraryAvail = paid;
        StudyPlanManager.isAvaliable = false;
        StudyPlanManager.toggleButtonValue = 10;
        Engine.OpenedUrls.Clear();
        Player = new Player(screen);
        Player.Start();
    }

    /// <summary>Runs one typed command and returns what it printed.</summary>
    public string Do(string command)
    {
        screen.GetStringBuilder().Clear();
        Player.Run(command);
        return screen.ToString();
    }

    /// <summary>Title, then menu, then the topic's tap: the session screen, when paid.</summary>
    public string OpenTopic(string handler)
    {
        Do("click Start_Button.OnMouseDown");
        return Do("click StudyPlanManager." + handler);
    }

    /// <summary>From the title to the topic's quiz.</summary>
    public string OpenQuiz(string handler)
    {
        OpenTopic(handler);
        return Do("click studySessionManager.onStudySessionClicked");
    }

    public T Script<T>() where T : MonoBehaviour => Player.Script<T>();

    public string Text(string label) => Player.Find(label).GetComponent<Text>().text;

    /// <summary>The server's record of the question on screen.</summary>
    public JsonElement Question()
    {
        var id = Script<TestPrepQuestionComponent>().QuestionId;
        if (!questions.ContainsKey(id))
        {
            using var client = new HttpClient();
            foreach (var q in JsonDocument.Parse(client.GetStringAsync($"{QuestionServer.Url}/questionprep/{id / 100}").Result).RootElement.EnumerateArray())
                questions[q.GetProperty("id").GetInt32()] = q;
        }
        return questions[id];
    }

    /// <summary>Taps the right answer, or a wrong one, of the question on screen.</summary>
    public string Answer(bool right)
    {
        var q = Question();
        var answer = q.GetProperty("answer").GetString()[0] - 'A';
        var choices = q.EnumerateObject().Count(p => p.Name.StartsWith("choice") && !p.Name.EndsWith("FileName"));
        return Do($"click TestPrepQuestionComponent.OnSubmit ObjArray[{(right ? answer : (answer + 1) % choices)}]");
    }

    /// <summary>Answers each question in turn, tapping Next between them, and returns what the last tap printed.</summary>
    public string AnswerAll(params bool[] rights)
    {
        var screen = "";
        for (var i = 0; i < rights.Length; i++)
        {
            if (i > 0) Do("click TestPrepQuestionComponent.OnNextQuestion");
            screen = Answer(rights[i]);
        }
        return screen;
    }
}
