// Test helper: the app as the host starts it, on a clean slate (statics persist across scenes, so
// each test resets the ones the app keeps), with what each command printed.
using System.IO;
using UnityEngine;
using UnityEngine.StandIn;

public class App
{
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

    public T Script<T>() where T : MonoBehaviour => Player.Script<T>();
}
