/*
 * Opens the device mail client with a prefilled feedback message. EmailUs restores the dimmed
 * canvas, hides the feedback panel and builds a mailto link whose body carries the device model,
 * the OS and the current question id from tpqc.
 */
using UnityEngine;
using UnityEngine.UI;
public class SendMail:MonoBehaviour
{
    public GameObject feedBackPanel;
    public TestPrepQuestionComponent tpqc;
    AudioSource source;
    public AudioClip buttonClickSound;
    private void Start()
    {
        source = GetComponent<AudioSource>();
    }
    public void EmailUs()
    {
        Canvas1.GetComponent<CanvasGroup>().alpha = 1;
        Canvas1.GetComponent<CanvasGroup>().interactable = true;
        source.PlayOneShot(buttonClickSound, 1.0f);
        feedBackPanel.SetActive(false);
        string email = "feedback@mail.example";
        string subject = MyEscapeURL("FEEDBACK/SUGGESTION");
        string body = MyEscapeURL("Please Enter your message here" + "\n\n\n\n________\n\n" + "Please Do Not Modify This\n\n" + "Model: " + SystemInfo.deviceModel + "\n\n" + "OS: " + SystemInfo.operatingSystem + "\n\n" + "Question Id" + tpqc.QuestionId + "\n\n________");
        Application.OpenURL("mailto:" + email + "?subject=" + subject + "&body=" + body);
    }
    string MyEscapeURL(string url)
    {
        return WWW.EscapeURL(url).Replace("+", "%20");
    }
	public GameObject Canvas1;
}
