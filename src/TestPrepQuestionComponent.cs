/*
 * Runs a multiple-choice quiz screen: it asks a request object for the questions of one game id,
 * shows them one at a time in shuffled order, grades each click and ends with a results panel.
 * Control passes from TestPrepRestCall to the request object, then cycles through DisplayQuestion,
 * OnSubmit and OnNextQuestion until the round's count is reached. At that point showScorePanel
 * shows the score and, on the first pass only, savingData stores it through a pair of singletons
 * chosen by the game id. Wrongly answered questions collect in a list, and onReviewMissedQustns
 * replays that list as a new round with all counters reset. The question index, the shuffled
 * order, the counters and the flags firstAttempt, wrong_set and submitClick are fields shared by
 * every handler, and each handler resets the ones it needs before it calls DisplayQuestion. Images
 * arrive through coroutines, and each one reveals the panel and enables the answer buttons when
 * its download finishes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
using System;
using System.Collections;
using System.Text.RegularExpressions;
/// <summary>
/// Holds both the widgets wired in the inspector and the state of the running round, so a
/// question's state lasts across button clicks until OnNextQuestion or onReviewMissedQustns resets
/// it.
/// </summary>
[System.Serializable]
public class TestPrepQuestionComponent : MonoBehaviour {
	public Texture2D img;
	private Vector2 m_Position = Vector2.zero;
	/// <summary>
	/// Request object that TestPrepRestCall hands the game id and this component to.
	/// </summary>
	public TestPrepRestScript tprs;
	/// <summary>
	/// Loading indicator. It is shown while a question's content is pending and is hidden either at
	/// the end of DisplayQuestion, when no images are needed, or inside LoadImage once any download
	/// finishes.
	/// </summary>
	public Image circularSilder;
	public GameObject ProblemText,choice1Text,choice2Text,choice3Text,choice4Text,choice5Text,explanationText,Canvas1;
	public GameObject mainPanel;
	private GameObject clone;
	private float xpos,ypos;
	/// <summary>
	/// Answer buttons. Each carries a buttonsScript whose buttonValue is compared with
	/// correctAnswer in OnSubmit and whose buttonSprite AddAllButtonsToInteractable puts back after
	/// grading.
	/// </summary>
	public Button[] ObjArray;
	private string toggleButtonValue;
	/// <summary>
	/// True during the first pass through the fetched list. onReviewMissedQustns clears it, which
	/// makes DisplayQuestion size the round by the list it is given and stops showScorePanel from
	/// saving scores.
	/// </summary>
	private bool firstAttempt=true;
	/// <summary>
	/// Answer letter of the question on screen. OnSubmit compares it with the clicked button's
	/// value, and showExplanationPanel displays it.
	/// </summary>
	private string correctAnswer;
	private string explanation;
	/// <summary>
	/// Zero-based position in shuffledArray. OnSubmit advances it on the first click for a
	/// question, so after any submit it points one past the question still shown; that is why the
	/// missed-list code reads index currentProblem - 1.
	/// </summary>
	private int currentProblem;
	private int toggleValue;
	private string Url;
	private StudyPlanManager studyPlan;
	/// <summary>
	/// The list DisplayQuestion last received: the fetched list on the first pass, or a missed list
	/// during review. OnNextQuestion passes it back to DisplayQuestion for each following question.
	/// </summary>
	private ArrayList questionPrepList1;
	/// <summary>
	/// Questions answered wrongly in the current round. It becomes the input of the next review
	/// round.
	/// </summary>
	private ArrayList missedQuestionsList;
	public Image problemImage, choice1Image, choice2Image, choice3Image, choice4Image,choice5Image,explanationImage;
	private int[] _array ;
	private int[] _shuffledArray ;
	/// <summary>
	/// Order in which questions are drawn from questionPrepList1. It is rebuilt only when
	/// currentProblem is back at zero.
	/// </summary>
	private int[] shuffledArray ;
	public GameObject result_panel;
	public Text total_no_of_qustns,correct_qustns,wrong_qustns,score;
	private int no_of_correct_questions,no_of_wrong_questions;
	/// <summary>
	/// Integer percentage of the latest finished round. It is static, so it outlives this component
	/// and other classes can read it.
	/// </summary>
	public static int score_saved;
	/// <summary>
	/// Set by a wrong click on the current question and cleared when the next question is prepared.
	/// It decides whether a later correct click still counts as correct.
	/// </summary>
	private bool wrong_set;
	private buttonsScript buttonInstance;
	public Sprite Wrong_img,right_img;
	public GameObject nextQuestionButton;
	private bool correcSet;
	/// <summary>
	/// Number of questions in the current round, worked out in DisplayQuestion. The round ends when
	/// currentProblem reaches it.
	/// </summary>
	private int currentProblemCount;
	public GameObject reviewQuestions;
	/// <summary>
	/// When true, the next miss starts a new missedQuestionsList instead of appending to it. The
	/// list being reviewed therefore stays reachable through questionPrepList1 while the review
	/// round records its own misses.
	/// </summary>
	private bool missedfirstAttempt;
	private  static float over_all_score;
	/// <summary>
	/// Rounded overall percentage that overAllScore writes and savingData passes on. It is static,
	/// so an id that overAllScore does not handle leaves the previous value in place.
	/// </summary>
	private  static int over_all_score1;
	private studySessionManager studyManager;
	/// <summary>
	/// Guards the currentProblem increment, so repeated clicks on one question advance the index
	/// only once.
	/// </summary>
	private bool submitClick;
	/// <summary>
	/// Selects the title in SetTitles and the singleton pair used in savingData and overAllScore.
	/// </summary>
	public int gameId;
	public Sprite galaxyStar;
	public Text titleText1;
	public Text question_text;
	public GameObject panel1,panel2,panel3,panel4,panel5;
	/// <summary>
	/// Switch that persists between calls to stringUnderline. Once a call finds no usable tag pair
	/// it turns false, and every later call returns its input unchanged.
	/// </summary>
	public bool foundtag=true;
	public GameObject EndSessionObj;
	public GameObject pop_up_panel;
	public bool netAvailable;
	/// <summary>
	/// Records that the offline popup was opened, so that showScorePanel closes it.
	/// </summary>
	private  bool onPopUp;
	public GameObject scrollComponent;
	public GameObject scrollComponent1;
	public GameObject feedbackPanel;
	public GameObject explanationPanel;
	private Image explainedImage;
	public Text correctAnswerTxt;
	public int QuestionId;
	public  static int question_id;
	private AudioSource source;
	public AudioClip buttonClickSound;
	public AudioClip buttonClickSound1;
	public AudioClip backSound;
	public AudioClip helpSound;
	public AudioClip correctSound;
	public AudioClip wrongSound;
	public AudioClip nextSound;
	public GameObject scrollView;
	public int Count;
	public ArrayList underlineElements;
	/// <summary>
	/// The question on screen, kept so that showExplanationPanel can read its explanation after a
	/// wrong answer.
	/// </summary>
	private QuestionPrepBean tpbo1;
	/// <summary>
	/// Markers shown one per miss in the mode where StudyPlanManager.toggleButtonValue is 30.
	/// OnSubmit indexes them by the wrong count before that count is raised.
	/// </summary>
	public GameObject[] circlesArray;
	// Use this for initialization
	void Start () {
		
		// The canvas starts fully visible and clickable, while the question panel stays hidden and
		// vertical scrolling stays off until content arrives. All miss markers begin hidden.
		Canvas1.GetComponent<CanvasGroup> ().alpha = 1;
		Canvas1.GetComponent<CanvasGroup> ().interactable = true;
		mainPanel.SetActive (false);
		source=GetComponent<AudioSource>();
		scrollView.GetComponent<ScrollRect>().vertical=false;
		Debug.Log("StudyPlanManager"+StudyPlanManager.toggleButtonValue);
		for(int i=0;i<circlesArray.Length;i++)
		{
			circlesArray[i].gameObject.SetActive(false);
		}
	}
	//rest url call to get questions from database in the form of recordsets
	public void TestPrepRestCall(int id) 
	{	
		// The id is stored before the request so that savingData and overAllScore later use the
		// same id. The title is set at once, before any question arrives.
		gameId = id;
		SetTitles(gameId);
			tprs.RetrievingQuestionPrep(id,this);
	}
	//displaying the questions with done toggle and undone toggle 
	//the first dispalyed question is shuffled with it any modifications done to the question shuffling can be removed
	//according to the number of records returned to the unity application the respective number of buttons are displayed
	public void DisplayQuestion(ArrayList questionPrepList){

		// Answer buttons start disabled. They are enabled below only when no choice images are
		// needed; otherwise LoadImage enables them after a download, so nobody can answer before
		// the choices appear.
		for (int i = 0; i < ObjArray.Length; i++) {
			ObjArray[i].GetComponent<Button> ().interactable = false;
		}

		nextQuestionButton.SetActive(false);
		// On the first pass the round size comes from StudyPlanManager.toggleButtonValue, where 30
		// stands for the whole fetched list; in a review round it is the size of the list passed
		// in. Example: a setting of 30 with 42 fetched questions gives a round of 42.
		if (firstAttempt) {
			currentProblemCount = StudyPlanManager.toggleButtonValue;
			if(currentProblemCount==30)
			{
				currentProblemCount=questionPrepList.Count;
			}
		}
		else {
			currentProblemCount = questionPrepList.Count;
		}
		// A setting of 20 is capped by what was fetched. With 14 questions the round has 14, and
		// the label below reads "Question 1 of 14".
		if(StudyPlanManager.toggleButtonValue==20 && questionPrepList.Count<20)
		{
			currentProblemCount = questionPrepList.Count;
		}
		// The label is one-based, so index 0 is shown as question 1.
		question_text.text="Question "+(currentProblem+1)+" of "+(currentProblemCount);
		string problem=string.Empty;
		string choice1=string.Empty;
		string choice2=string.Empty;
		string choice3=string.Empty;
		string choice4=string.Empty;
		string choice5=string.Empty;
		questionPrepList1=questionPrepList;
		QuestionPrepBean questionPrepBean;
		// The order is drawn once per round, when the index is back at zero. The first pass
		// shuffles every fetched index even when fewer questions are asked, so a 20-question round
		// over 25 questions uses the first 20 entries of a random ordering of 0..24. A review
		// round shuffles currentProblemCount indexes, which there equals the list size.
		if(currentProblem==0 && firstAttempt){
			shuffledArray=shufflingArray(questionPrepList.Count);
		}else if(currentProblem==0 && !firstAttempt){
			shuffledArray=	shufflingArray(currentProblemCount);
		}
		// The shuffled position maps the sequential index to a list entry. Example: with
		// shuffledArray [3,0,2,1], question 1 on screen is list entry 3.
		questionPrepBean=(QuestionPrepBean)questionPrepList[shuffledArray[currentProblem]];
		tpbo1=questionPrepBean;
		// Decoding with ProblemText also writes the underline span onto that object's Underline
		// component, so the object needs one.
		problem = DecodeHtmlChars1(questionPrepBean.getProblem(),ProblemText);
		Debug.Log("tpbo1.getExplained ()....."+tpbo1.getExplained ());
		// The text is round-tripped through UTF-8 and then passed through Regex.Unescape, which
		// turns escape sequences left in the text, such as a backslash followed by n, into the
		// characters they stand for.
		byte[] bytes = Encoding.UTF8.GetBytes(problem);
		problem = Encoding.UTF8.GetString(bytes);
		problem = Regex.Unescape(problem);
		ProblemText.GetComponent<Text>().text=problem;
		// A choice slot with neither text nor an image has its panel hidden. The branches below
		// reactivate a panel whenever that choice has text or an image.
		if (questionPrepBean.getChoice1()==null&&questionPrepBean.getChoice1imageFileName() == null)
			panel1.SetActive (false);
		
		if (questionPrepBean.getChoice2()==null&&questionPrepBean.getChoice2imageFileName() == null)
			panel2.SetActive (false);
		
		if (questionPrepBean.getChoice3()==null&&questionPrepBean.getChoice3imageFileName() == null)
			panel3.SetActive (false);
		if (questionPrepBean.getChoice4()==null&&questionPrepBean.getChoice4imageFileName() == null)
			panel4.SetActive (false);
		if (questionPrepBean.getChoice5()==null&&questionPrepBean.getChoice5imageFileName() == null)
			panel5.SetActive (false);


		// With no choice images there is nothing to wait for, so the buttons are enabled here;
		// otherwise LoadImage enables them.
		if (questionPrepBean.getChoice1imageFileName () == null &&
		    questionPrepBean.getChoice2imageFileName () == null &&
		    questionPrepBean.getChoice3imageFileName () == null &&
		    questionPrepBean.getChoice4imageFileName () == null &&
		    questionPrepBean.getChoice5imageFileName () == null) {

			for (int i = 0; i < ObjArray.Length; i++)
				ObjArray [i].GetComponent<Button> ().interactable = true;
		}
		

		// Each present choice is trimmed, decoded with its own text object so that object's
		// underline span is set, and has its panel shown. A null choice only hides the text object
		// and leaves the panel as the checks above set it.
		if(questionPrepBean.getChoice1()!=null){
			choice1 =DecodeHtmlChars1(questionPrepBean.getChoice1().Trim(),choice1Text);
			choice1Text.gameObject.SetActive(true);
				panel1.SetActive (true);
			choice1Text.GetComponent<Text>().text=choice1;

		}else{
			choice1Text.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice2()!=null){
			
			choice2 =DecodeHtmlChars1(questionPrepBean.getChoice2().Trim(),choice2Text);
			choice2Text.gameObject.SetActive(true);
				panel2.SetActive (true);
			choice2Text.GetComponent<Text>().text=choice2;
			
		}else{
			choice2Text.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice3()!=null){
			choice3 =DecodeHtmlChars1(questionPrepBean.getChoice3().Trim(),choice3Text);
			choice3Text.gameObject.SetActive(true);
				panel3.SetActive (true);
			choice3Text.GetComponent<Text>().text=choice3;
			
		}else{
			choice3Text.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice4()!=null){
			choice4 =DecodeHtmlChars1(questionPrepBean.getChoice4().Trim(),choice4Text);
			choice4Text.gameObject.SetActive(true);
				panel4.SetActive (true);
			choice4Text.GetComponent<Text>().text=choice4;
			
		}else{
			choice4Text.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice5()!=null){
			choice5 =DecodeHtmlChars1(questionPrepBean.getChoice5().Trim(),choice5Text);
			choice5Text.gameObject.SetActive(true);
				panel5.SetActive (true);
			choice5Text.GetComponent<Text>().text=choice5;
			
		}else{
			choice5Text.gameObject.SetActive(false);
		}
		// The trimmed problem image file name is used directly as the download URL. Url is a
		// shared field, but each coroutine gets its own copy of the string at the call.
		if (questionPrepBean.getProblemimageFileName() != null) {
			problemImage.gameObject.SetActive(true);
			Url = questionPrepBean.getProblemimageFileName().Trim();
			StartCoroutine(LoadImage(problemImage, Url));
		} else {
			problemImage.gameObject.SetActive(false);
		}
		// Each choice image starts its own download. The downloads finish independently and in any
		// order, and whichever finishes first reveals the panel.
		if(questionPrepBean.getChoice1imageFileName() != null || questionPrepBean.getChoice1imageFileName()==" "){
			panel1.SetActive (true);
			choice1Image.gameObject.SetActive(true);
			Url = questionPrepBean.getChoice1imageFileName().Trim();
			StartCoroutine(LoadImage(choice1Image, Url));
		}else{
			choice1Image.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice2imageFileName() != null || questionPrepBean.getChoice2imageFileName()==" " ){
			panel2.SetActive (true);
			choice2Image.gameObject.SetActive(true);
			Url = questionPrepBean.getChoice2imageFileName().Trim();
			StartCoroutine(LoadImage(choice2Image, Url));
		} else {
			choice2Image.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice3imageFileName() != null|| questionPrepBean.getChoice3imageFileName()==" "){
			panel3.SetActive (true);
			choice3Image.gameObject.SetActive(true);
			Url = questionPrepBean.getChoice3imageFileName().Trim();
			StartCoroutine(LoadImage(choice3Image, Url));
		} else {
			choice3Image.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice4imageFileName() != null || questionPrepBean.getChoice4imageFileName() == " " ){
			panel4.SetActive (true);
			choice4Image.gameObject.SetActive(true);
			Url = questionPrepBean.getChoice4imageFileName().Trim();
			StartCoroutine(LoadImage(choice4Image, Url));
		} else {
			choice4Image.gameObject.SetActive(false);
		}
		if(questionPrepBean.getChoice5imageFileName() != null || questionPrepBean.getChoice5imageFileName() == " " ){
			panel5.SetActive (true);
			choice5Image.gameObject.SetActive(true);
			Url = questionPrepBean.getChoice5imageFileName().Trim();
			StartCoroutine(LoadImage(choice5Image, Url));
		} else {
			choice5Image.gameObject.SetActive(false);
		}	
		correctAnswer=questionPrepBean.getAnswer();
		// The explanation image is fetched together with the question so it is ready if the answer
		// is wrong. Like the others, its download also reveals the panel when it completes.
		if(questionPrepBean.getExplainedimageFileName()!=null){
			explanationImage.gameObject.SetActive(true);
			Url=questionPrepBean.getExplainedimageFileName().Trim();
			StartCoroutine(LoadImage(explanationImage, Url));
		}
		// When the problem image and the first four choice images are all absent, the loading
		// indicator is hidden and the panel shown at once instead of waiting on LoadImage.
		if (questionPrepBean.getProblemimageFileName () == null &&
		   questionPrepBean.getChoice1imageFileName () == null &&
		   questionPrepBean.getChoice2imageFileName () == null &&
		   questionPrepBean.getChoice3imageFileName () == null &&
		   questionPrepBean.getChoice4imageFileName () == null) {
			circularSilder.gameObject.SetActive(false);
			mainPanel.SetActive(true);
			scrollView.GetComponent<ScrollRect>().vertical=true;
		}
		// Keeps the id of the question on screen.
		QuestionId = questionPrepBean.getId();
	}
	//	 function to convert html characters to string  from rest url response 
	public static string DecodeHtmlChars(string source)
	{
		// Replaces four fixed entities and the line-break tag, then decodes each remaining decimal
		// character reference. Splitting on "&#" puts each reference at the start of a part; the
		// digits before the first ';' become one char, followed by the rest of the part. Example:
		// "A&#66;C" splits into "A" and "66;C", and the second part becomes "BC".
		source = source.Replace("&nbsp;", " ");
		source = source.Replace("<br>", "\n");
		source = source.Replace("&#x25;", "%");
		source = source.Replace("&#247;", "÷");
		string[] sourceParts = source.Split(new[] { "&#" }, StringSplitOptions.None);
		for (var i = 1; i < sourceParts.Length; i++)
		{
			var numericPartPosition = sourceParts[i].IndexOf(';');
			var numericPart = sourceParts[i].Substring(0, numericPartPosition);
			// A part whose digits do not parse, such as "x41;" from a hexadecimal reference, makes
			// Convert.ToInt32 throw. The catch puts "&#" back, so that text is left as it was.
			try
			{
				var decodedPart = Convert.ToInt32(numericPart, 10);
				sourceParts[i] = ((char)decodedPart) + sourceParts[i].Substring(numericPartPosition + 1);
			}
			catch { sourceParts[i] = "&#" + sourceParts[i]; }
		}
		// Parts are joined without a separator because the split already consumed the "&#"
		// markers.
		return string.Join(string.Empty, sourceParts);

	} 
	//	 function to convert html characters to string  from rest url response 
	public string DecodeHtmlChars1(string source,GameObject textfield)
	{
		// Decodes the same way as DecodeHtmlChars, and also finds one underlined span and stores
		// it on the given object's Underline component, which must exist.
		source = source.Replace("&nbsp;", " ");
		source = source.Replace("<br>", "\n");
		source = source.Replace("&#x25;", "%");
		source = source.Replace("&#247;", "÷");
		// Only the last "<u>" and the last "</u>" are used. Subtracting 3 moves the end to where
		// it lands once the three-character opening tag is removed. Example: "a <u>big</u> dog"
		// gives 2 and 8 - 3 = 5; in "a big dog" the word covers 2..4, so 5 is one past its end.
		int foundS1=source.LastIndexOf("<u>");
		int foundS2=source.LastIndexOf("</u>");
		foundS2=foundS2-3;
		if(foundS1>=0 && foundS2>0)
		{
			Debug.Log("foundS1"+foundS1+"lol"+foundS2);

			textfield.GetComponent<Underline> ().underlineStart = foundS1;
			textfield.GetComponent<Underline> ().underlineEnd = foundS2;
			foundS1=0;
			foundS2=0;
		}
		else
		{
			// If either tag is missing, the span is reset to 0..0 so that a span from the previous
			// question does not carry over to this text object.
			Debug.Log("foundS1....."+foundS1+"lol123..........."+foundS2);
			textfield.GetComponent<Underline> ().underlineStart =0;
			textfield.GetComponent<Underline> ().underlineEnd =0;
		}
			// The tags are stripped only after their positions are taken, because those positions
			// describe the stripped text.
			source=source.Replace("<u>",string.Empty);
			source=source.Replace("</u>",string.Empty);
		string[] sourceParts = source.Split(new[] { "&#" }, StringSplitOptions.None);
		for (var i = 1; i < sourceParts.Length; i++)
		{
			var numericPartPosition = sourceParts[i].IndexOf(';');
			var numericPart = sourceParts[i].Substring(0, numericPartPosition);
			try
			{
				var decodedPart = Convert.ToInt32(numericPart, 10);
				sourceParts[i] = ((char)decodedPart) + sourceParts[i].Substring(numericPartPosition + 1);
			}
			catch { sourceParts[i] = "&#" + sourceParts[i]; }
		}
		return string.Join(string.Empty, sourceParts);
	} 
	public string stringUnderline(string source,GameObject textfield1)
	{
		// While foundtag is true, removes the first underline tag pair and attaches a new
		// Underline component with the span. Example with "a <u>big</u> dog": removing the opening
		// tag at 2 leaves "a big</u> dog", where the closing tag now sits at 8 - 3 = 5; removing
		// four characters there gives "a big dog" with the span 2 to 5.
		string theString=source;
		if (foundtag)
		{
			int foundS1=source.IndexOf("<u>");
			int foundS2=source.IndexOf("</u>");
			foundS2=foundS2-3;
			System.Text.StringBuilder yourStringBuilder = new System.Text.StringBuilder(theString);  
			yourStringBuilder.Remove(foundS1, 3); 
			yourStringBuilder.Insert(3, string.Empty); 
			yourStringBuilder.Remove(foundS2, 4); 
			yourStringBuilder.Insert(4, string.Empty); 
			theString = yourStringBuilder.ToString();
			Debug.Log("theString"+theString);
			Debug.Log("foundS1............."+foundS1+"foundS2..............."+foundS2);
			// A span is attached only when the opening tag is past index 0 and the adjusted end is
			// positive. Otherwise foundtag turns false and stays false for later calls. Each
			// successful call adds one more Underline component to the object.
			if(foundS1>0 && foundS2>0)
			{
				Underline u=textfield1.AddComponent<Underline>();
				u.underlineStart=foundS1;
				u.underlineEnd=foundS2;
				foundS1=0;
				foundS2=0;
				foundtag=true;
				return theString;
			}
			else
			{
				foundtag=false;
				return theString;
			}
		}
		else
		{
			foundtag=false;
			return theString;
		}
	} 
	//functions to handle time out errors from rest url
	public void OnError() {
	}
	public void OnTimeOut() {
	}
	//on clicking submit button check for correctness of the answer selected; the count of correct answers is incremented only for first attempt
	//if the answer selected is wrong, the respective question is added to a new list to review the wrong answers.
	public void OnSubmit(GameObject button) {
		// The first click on a question advances currentProblem, and later clicks on the same
		// question leave it alone. Every list index read below is therefore currentProblem - 1.
		if (!submitClick) {
			submitClick = true;
			currentProblem++;
		}
		// Flags the clicked button through its buttonsScript. Its buttonValue is the letter
		// compared with correctAnswer.
		buttonInstance = button.gameObject.GetComponent<buttonsScript> ();
		buttonInstance.buttonClick = true;

		// Maps the letters A to D onto 0 to 3 in toggleValue. Any other letter leaves the previous
		// value.
		if (correctAnswer == "A")
			toggleValue = 0;
		if (correctAnswer == "B")
			toggleValue = 1;
		if (correctAnswer == "C")
			toggleValue = 2;
		if (correctAnswer == "D")
			toggleValue = 3;
		if (buttonInstance.buttonValue == correctAnswer) {
			
			// A question counts as correct only when no wrong answer was given for it first. When
			// wrong_set is on, this branch instead appends the question to the missed list, raises
			// the wrong count and clears wrong_set.
			if (!wrong_set)
				no_of_correct_questions++;
			else {
				// missedfirstAttempt, set by onReviewMissedQustns, makes the first miss of a
				// review round start a fresh list.
				if (missedQuestionsList == null || missedfirstAttempt) {
					missedQuestionsList = new ArrayList ();
					missedfirstAttempt = false;
				}
				missedQuestionsList.Add (questionPrepList1 [shuffledArray [currentProblem - 1]]);
				no_of_wrong_questions++;
				wrong_set=false;
			}
			
			
			// A correct choice locks every answer and shows the Next button. The round ends here
			// at once when the advanced index has reached the count, for example index 10 in a
			// round of 10.
			button.GetComponent<Button>().interactable=false;
			button.GetComponent<Image>().sprite=right_img;
			source.PlayOneShot(correctSound);
			nextQuestionButton.SetActive(true);
			removeAllButtonsToInteractable();
			if(currentProblem<currentProblemCount)
			{
			}
			else
			{
                showScorePanel(false);
			}
		} else {
			// On a wrong answer in the 30 mode, a marker is revealed at the current wrong count.
			// The first miss shows circlesArray[0], because showExplanationPanel raises the count
			// only afterwards.
			wrong_set=true;
			if (StudyPlanManager.toggleButtonValue == 30) {
				circlesArray [no_of_wrong_questions].gameObject.SetActive (true);
			}
			// Every answer button is disabled and the explanation opens. The user goes on with the
			// Next button, which OnNextQuestion handles.
			button.GetComponent<Button>().interactable=false;
			button.GetComponent<Image>().sprite=Wrong_img;
			removeAllButtonsToInteractable();
			scrollComponent1.GetComponent<Scrollbar>().value=1;
				source.PlayOneShot(wrongSound);
			showExplanationPanel();
		}
	}
	//shows explanation panel in case of wrong answer clicked
	private void showExplanationPanel() {
		// Dims the quiz canvas and blocks its input so only the explanation panel responds, and
		// scrolls that panel to the top.
		Canvas1.GetComponent<CanvasGroup> ().alpha = 0.5f;
		Canvas1.GetComponent<CanvasGroup> ().interactable = false;
		scrollComponent1.GetComponent<Scrollbar>().value=1;
		explanationPanel.SetActive(true);
		// Decoding with explanationText sets the underline span on that object. A null explanation
		// hides the text and clears it.
		if(tpbo1.getExplained()!=null)
		{
			explanation=DecodeHtmlChars1(tpbo1.getExplained(),explanationText);
			explanationText.gameObject.SetActive(true);
		}
		else
		{
			explanation=string.Empty;
			explanationText.gameObject.SetActive(false);
		}
		explanationText.GetComponent<Text>().text=explanation;
		correctAnswerTxt.text=correctAnswer;


		// The question on screen is read through currentProblem - 1 because OnSubmit has already
		// advanced the index. Each call adds one entry and one to the wrong count.
		if (missedQuestionsList == null || missedfirstAttempt) {
			missedQuestionsList = new ArrayList ();
			missedfirstAttempt = false;
		}
		missedQuestionsList.Add (questionPrepList1 [shuffledArray [currentProblem-1]]);
		no_of_wrong_questions++;
	}
	private void scoreCaluclation() {
		// Integer division truncates: 7 correct out of 9 gives 700 / 9 = 77. Callers must ensure
		// currentProblem is not zero, which showScorePanel checks before calling.
		score_saved=(no_of_correct_questions*100)/currentProblem;
	}
	public void showScorePanel(bool endSessionClick){
		// Dims and blocks the quiz canvas under the results panel, and closes the offline popup if
		// one was opened.
		source.PlayOneShot(buttonClickSound);
		Canvas1.GetComponent<CanvasGroup> ().alpha = 0.5f;
		Canvas1.GetComponent<CanvasGroup> ().interactable = false;

		if(onPopUp)
		{
			pop_up_panel.SetActive(false);
		}
		// currentProblem counts the questions submitted so far, so a round ended early reports
		// only those. Example: 8 submitted with 6 correct gives 75%.
		if(currentProblem!=0)
		{	
			nextQuestionButton.SetActive(false);
			scoreCaluclation();
			result_panel.SetActive(true);
			// The review button is hidden when nothing was missed, so onReviewMissedQustns is
			// reached only with a non-empty missed list.
			if (no_of_wrong_questions == 0) {
				reviewQuestions.SetActive(false);
			}
			total_no_of_qustns.text=currentProblem.ToString();
			correct_qustns.text=no_of_correct_questions.ToString();
			wrong_qustns.text=no_of_wrong_questions.ToString();
			score.text=score_saved+"%";
			// Scores are saved on the first pass only. Review rounds show their results but do not
			// store them.
			if(firstAttempt)
			{
				savingData();
			}
		}
		else
		{
			// With no question submitted, the panel shows zeros and 0% without computing a score,
			// which avoids dividing by zero.
			nextQuestionButton.SetActive(false);
			result_panel.SetActive(true);
			reviewQuestions.SetActive(false);
			total_no_of_qustns.text=currentProblem.ToString();
			correct_qustns.text=no_of_correct_questions.ToString();
			wrong_qustns.text=no_of_wrong_questions.ToString();
			score.text="0%";
			
		}
	}
	//saving scores exclusively for each game id
    //the data will be used to plot graphs of the last session scores and overall session scores
	private void savingData() {
		// Saving data for particular game id
		if(gameId==630)
		{
			// Each game id has its own pair of singletons, and the ids in the branches are
			// distinct, so at most one branch runs and an unknown id stores nothing. Within a
			// branch, overAllScore must run before over_all_score1 is passed on, because it
			// computes that value.
			studyPlanScoreController.instance.SavelastSessionScore(score_saved);
			studySessionManager.instance.SavelastSessionScore(score_saved);
			studySessionManager.instance.SaveSessionScores(score_saved);
			studySessionManager.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			// The date is stored as DateTime.Now.ToString(), whose format follows the current
			// culture.
			studySessionManager.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController.instance.saveGalaxyStar();
			//GalaxyStarsSaved
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager.instance.SaveGalaxyStars(galaxyStar,"done");
	     	}
			else{
				studySessionManager.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		// Same save sequence as the branch above, using this id's own numbered singletons.
		if(gameId==631)
		{
			studyPlanScoreController2.instance.SavelastSessionScore(score_saved);
			studySessionManager2.instance.SavelastSessionScore(score_saved);
			studySessionManager2.instance.SaveSessionScores(score_saved);
			studySessionManager2.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager2.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager2.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController2.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController2.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager2.instance.SaveGalaxyStars(galaxyStar,"done");
	     	}
			else{
				studySessionManager2.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==632)
		{
			studyPlanScoreController3.instance.SavelastSessionScore(score_saved);
			studySessionManager3.instance.SavelastSessionScore(score_saved);
			studySessionManager3.instance.SaveSessionScores(score_saved);
			studySessionManager3.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager3.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager3.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController3.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController3.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager3.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager3.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==633)
		{
			studyPlanScoreController4.instance.SavelastSessionScore(score_saved);
			studySessionManager4.instance.SavelastSessionScore(score_saved);
			studySessionManager4.instance.SaveSessionScores(score_saved);
			studySessionManager4.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager4.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager4.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController4.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController4.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager4.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager4.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==704)
		{
			studyPlanScoreController5.instance.SavelastSessionScore(score_saved);
			studySessionManager5.instance.SavelastSessionScore(score_saved);
			studySessionManager5.instance.SaveSessionScores(score_saved);
			studySessionManager5.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager5.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager5.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController5.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController5.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager5.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager5.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==634)
		{
			studyPlanScoreController6.instance.SavelastSessionScore(score_saved);
			studySessionManager6.instance.SavelastSessionScore(score_saved);
			studySessionManager6.instance.SaveSessionScores(score_saved);
			studySessionManager6.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager6.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager6.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController6.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController6.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager6.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager6.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==643)
		{
			studyPlanScoreController7.instance.SavelastSessionScore(score_saved);
			studySessionManager7.instance.SavelastSessionScore(score_saved);
			studySessionManager7.instance.SaveSessionScores(score_saved);
			studySessionManager7.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager7.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager7.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController7.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController7.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager7.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager7.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==645)
		{
			studyPlanScoreController8.instance.SavelastSessionScore(score_saved);
			studySessionManager8.instance.SavelastSessionScore(score_saved);
			studySessionManager8.instance.SaveSessionScores(score_saved);
			studySessionManager8.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager8.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager8.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController8.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController8.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager8.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager8.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==635)
		{
			studyPlanScoreController9.instance.SavelastSessionScore(score_saved);
			studySessionManager9.instance.SavelastSessionScore(score_saved);
			studySessionManager9.instance.SaveSessionScores(score_saved);
			studySessionManager9.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManager9.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManager9.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController9.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreController9.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManager9.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManager9.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==644)
		{
			studyPlanScoreControllerA.instance.SavelastSessionScore(score_saved);
			studySessionManagerA.instance.SavelastSessionScore(score_saved);
			studySessionManagerA.instance.SaveSessionScores(score_saved);
			studySessionManagerA.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerA.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerA.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerA.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerA.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerA.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerA.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==702)
		{
			studyPlanScoreControllerB.instance.SavelastSessionScore(score_saved);
			studySessionManagerB.instance.SavelastSessionScore(score_saved);
			studySessionManagerB.instance.SaveSessionScores(score_saved);
			studySessionManagerB.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerB.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerB.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerB.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerB.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerB.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerB.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==636)
		{
			studyPlanScoreControllerC.instance.SavelastSessionScore(score_saved);
			studySessionManagerC.instance.SavelastSessionScore(score_saved);
			studySessionManagerC.instance.SaveSessionScores(score_saved);
			studySessionManagerC.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerC.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerC.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerC.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerC.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerC.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerC.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==637)
		{
			studyPlanScoreControllerD.instance.SavelastSessionScore(score_saved);
			studySessionManagerD.instance.SavelastSessionScore(score_saved);
			studySessionManagerD.instance.SaveSessionScores(score_saved);
			studySessionManagerD.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerD.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerD.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerD.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerD.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerD.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerD.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==638)
		{
			studyPlanScoreControllerE.instance.SavelastSessionScore(score_saved);
			studySessionManagerE.instance.SavelastSessionScore(score_saved);
			studySessionManagerE.instance.SaveSessionScores(score_saved);
			studySessionManagerE.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerE.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerE.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerE.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerE.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerE.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerE.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==641)
		{
			studyPlanScoreControllerF.instance.SavelastSessionScore(score_saved);
			studySessionManagerF.instance.SavelastSessionScore(score_saved);
			studySessionManagerF.instance.SaveSessionScores(score_saved);
			studySessionManagerF.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerF.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerF.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerF.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerF.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerF.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerF.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==639)
		{
			studyPlanScoreControllerG.instance.SavelastSessionScore(score_saved);
			studySessionManagerG.instance.SavelastSessionScore(score_saved);
			studySessionManagerG.instance.SaveSessionScores(score_saved);
			studySessionManagerG.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerG.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerG.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerG.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerG.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerG.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerG.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==640)
		{
			studyPlanScoreControllerH.instance.SavelastSessionScore(score_saved);
			studySessionManagerH.instance.SavelastSessionScore(score_saved);
			studySessionManagerH.instance.SaveSessionScores(score_saved);
			studySessionManagerH.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerH.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerH.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerH.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerH.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerH.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerH.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==703)
		{
			studyPlanScoreControllerI.instance.SavelastSessionScore(score_saved);
			studySessionManagerI.instance.SavelastSessionScore(score_saved);
			studySessionManagerI.instance.SaveSessionScores(score_saved);
			studySessionManagerI.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerI.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerI.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerI.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerI.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerI.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerI.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==1233)
		{
			studyPlanScoreControllerJ.instance.SavelastSessionScore(score_saved);
			studySessionManagerJ.instance.SavelastSessionScore(score_saved);
			studySessionManagerJ.instance.SaveSessionScores(score_saved);
			studySessionManagerJ.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerJ.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerJ.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerJ.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerJ.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerJ.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerJ.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==1220)
		{
			studyPlanScoreControllerK.instance.SavelastSessionScore(score_saved);
			studySessionManagerK.instance.SavelastSessionScore(score_saved);
			studySessionManagerK.instance.SaveSessionScores(score_saved);
			studySessionManagerK.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerK.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerK.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerK.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerK.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerK.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerK.instance.SaveGalaxyStars(null,"notdone");
			}
		}
		if(gameId==1293)
		{
			studyPlanScoreControllerL.instance.SavelastSessionScore(score_saved);
			studySessionManagerL.instance.SavelastSessionScore(score_saved);
			studySessionManagerL.instance.SaveSessionScores(score_saved);
			studySessionManagerL.instance.saveNoOfQustns(no_of_correct_questions,currentProblem);
			studySessionManagerL.instance.SaveDates(DateTime.Now.ToString());
			overAllScore();
			studySessionManagerL.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerL.instance.SaveoverAllScore(over_all_score1);
			studyPlanScoreControllerL.instance.saveGalaxyStar();
			if(currentProblem==currentProblemCount && no_of_wrong_questions==0 && no_of_correct_questions==currentProblemCount){
				studySessionManagerL.instance.SaveGalaxyStars(galaxyStar,"done");
			}
			else{
				studySessionManagerL.instance.SaveGalaxyStars(null,"notdone");
			}
		}
	}
    // functions to remove all components from scree for next set of questions
	private void removeAllFromScreen() {
		// Clears the previous question's texts, answer letter and sprites before the next one
		// loads, so nothing stale shows while downloads run.
		ProblemText.GetComponent<Text>().text=string.Empty;
		choice1Text.GetComponent<Text>().text=string.Empty;
		choice2Text.GetComponent<Text>().text=string.Empty;
		choice3Text.GetComponent<Text>().text=string.Empty;
		choice4Text.GetComponent<Text>().text=string.Empty;
		correctAnswer=string.Empty;
		toggleButtonValue=string.Empty;
		problemImage.GetComponent<Image>().sprite=null;
		choice1Image.GetComponent<Image>().sprite=null;
		choice2Image.GetComponent<Image>().sprite=null;
		choice3Image.GetComponent<Image>().sprite=null;
		choice4Image.GetComponent<Image>().sprite=null;
		explanationImage.GetComponent<Image>().sprite=null;
	}
	//functions to make all buttons non-interactable or interactable again
	public void removeAllButtonsToInteractable()
	{
		// Disables every answer button so no further answer can be given for the current question.
		for (int i= 0; i < ObjArray.Length; i++)
		{
			ObjArray[i].GetComponent<Button>().interactable=false;
			
		}
	}
	public void AddAllButtonsToInteractable()
	{
		// Re-enables each button and restores its own buttonSprite, undoing the right or wrong
		// image OnSubmit set. It also overwrites the shared buttonInstance field.
		for (int i= 0; i < ObjArray.Length; i++)
		{
			buttonInstance=ObjArray[i].gameObject.GetComponent<buttonsScript>();
			ObjArray[i].GetComponent<Button>().interactable=true;
			ObjArray[i].GetComponent<Image>().sprite=buttonInstance.buttonSprite;

		}
	}
	// on next question click new set of questions are loaded to the screen or the score panel is called up
	public void OnNextQuestion() {
		Debug.Log("Curre...."+currentProblem+"fbfb...."+currentProblemCount);
		source.PlayOneShot(nextSound);
		// The connection is checked first, with a blocking name lookup. When offline, the popup
		// covers the screen and the same question stays loaded until OnRetry or this button is
		// used again.
		netAvailable = CheckForInternetConnection();
		if (netAvailable == false) {
			Canvas1.GetComponent<CanvasGroup>().alpha = 0.5f;
			Canvas1.GetComponent<CanvasGroup>().interactable = false;
			pop_up_panel.SetActive(true);
			explanationPanel.SetActive(false);
			onPopUp=true;

		}
		else
		{
		Canvas1.GetComponent<CanvasGroup>().alpha =1f;
		Canvas1.GetComponent<CanvasGroup>().interactable = true;
		pop_up_panel.SetActive(false);
		Debug.Log("Curre"+currentProblem+"fbfb"+currentProblemCount);
		// The round ends when the index reaches the count, or in the 30 mode as soon as five
		// misses have been counted.
		if(currentProblem>=currentProblemCount){
				explanationPanel.SetActive(false);
			showScorePanel(false);
		}else if(StudyPlanManager.toggleButtonValue == 30 && no_of_wrong_questions == 5){
			Canvas1.GetComponent<CanvasGroup> ().alpha = 0.5f;
			Canvas1.GetComponent<CanvasGroup> ().interactable = false;
			explanationPanel.SetActive(false);
			showScorePanel (false);
		}else{
			// Per-question flags are reset before DisplayQuestion, so the next first click
			// advances the index again and a correct answer counts.
			scrollComponent.GetComponent<Scrollbar>().value=1;
			scrollComponent1.GetComponent<Scrollbar>().value=1;
			explanationPanel.SetActive(false);
			submitClick = false;
			wrong_set=false;
			removeAllFromScreen();
			// Buttons get their normal sprites back and are then disabled at once, until the new
			// question's content is ready.
			AddAllButtonsToInteractable();
			nextQuestionButton.SetActive(false);
			circularSilder.gameObject.SetActive(true);
			mainPanel.SetActive(false);
			for (int i = 0; i < ObjArray.Length; i++)
			{
				ObjArray [i].GetComponent<Button>().interactable = false;
			}
			DisplayQuestion(questionPrepList1);
		}
		}
	}
	//loading images to all image elements of the scene from urls retrieved from rest api calls
	IEnumerator LoadImage(Image image,string url) 
	{
		
		// Waits until the download completes. The texture is also set on this object's Renderer
		// material, so the object needs a Renderer.
		WWW www = new WWW(url);
		yield return www;
		Texture2D texture = www.texture;
		this.gameObject.GetComponent<Renderer>().material.SetTexture(0, texture);
		img = texture;
		Rect rec = new Rect (0, 0, img.width, img.height); 
		// The sprite covers the whole texture, with its pivot at the bottom-left corner and 40
		// pixels per unit.
		image.GetComponent<Image>().sprite=Sprite.Create(img, rec, Vector2.zero, 40f);
		// Any finished image reveals the question and enables the answers and the End Session
		// button, even while other downloads are still running.
		circularSilder.gameObject.SetActive(false);
		mainPanel.SetActive(true);
		for (int i = 0; i < ObjArray.Length; i++)
		{
			ObjArray [i].GetComponent<Button>().interactable = true;
			
		}
		EndSessionObj.GetComponent<Button> ().interactable = true;
		scrollView.GetComponent<ScrollRect>().vertical=true;

		
	}
	//the array of questions from rest api is shuffled to provide a randomized set of questions
	private int[] shufflingArray(int len)
	{
		// Builds 0..len-1, then swaps each position with a random one. Because only swaps happen,
		// every index appears exactly once in the result. Example for len 3: [0,1,2] could become
		// [2,0,1].
		_array =new int[len];
		_shuffledArray=new int[len];
		for (int i= 0; i < len; i++)
		{
			_array[i]=i;
		}
		// Both fields then refer to the same array, so the swaps change _array too.
		_shuffledArray = _array;

		
		for (int i= 0; i < _shuffledArray.Length; i++)
		{

			// Random.Range with integer arguments excludes the upper bound, so j stays within
			// 0..len-1.
			int j = UnityEngine.Random.Range(0,_shuffledArray.Length); 
			
			var temp = _shuffledArray[i];
			_shuffledArray[i] = _shuffledArray[j];
			_shuffledArray[j] = temp;
		}
		
		return _shuffledArray;
	}
	//loading back to study plan
	public void OnBacktoStudyPlanClicked() {

		// Restores the canvas, then loads the scene at build index 2.
		source.PlayOneShot(buttonClickSound);
		Canvas1.GetComponent<CanvasGroup> ().alpha =1;
		Canvas1.GetComponent<CanvasGroup> ().interactable = true;
		 Application.LoadLevel(2);
	}
	//   retrieving questions from wrong answers list for review questions
	public void onReviewMissedQustns()
	{	

		// In the 30 mode the miss markers are hidden so the review round starts with none.
		if (StudyPlanManager.toggleButtonValue == 30) {
			for(int i=0;i<circlesArray.Length;i++)
			{
				circlesArray[i].gameObject.SetActive(false);
			}
		}
		source.PlayOneShot(buttonClickSound);
		Canvas1.GetComponent<CanvasGroup> ().alpha =1;
		Canvas1.GetComponent<CanvasGroup> ().interactable = true;
		scrollComponent.GetComponent<Scrollbar>().value=1;
		scrollComponent1.GetComponent<Scrollbar>().value=1;
		// Review setup: missedfirstAttempt makes the first miss of this round start a new list.
		// firstAttempt false sizes the round by the list and stops saving. currentProblem 0
		// triggers a fresh shuffle, and the counters and score restart at zero.
		missedfirstAttempt = true;
		firstAttempt = false;
		currentProblem=0;
		result_panel.SetActive(false);
		submitClick = false;
		wrong_set=false;
		no_of_correct_questions=0;
		no_of_wrong_questions=0;
		score_saved=0;
		removeAllFromScreen();
		AddAllButtonsToInteractable();
		nextQuestionButton.SetActive(false);
		// missedQuestionsList becomes questionPrepList1 here, before any new miss replaces the
		// field with a fresh list.
		DisplayQuestion(missedQuestionsList);
	}
    // calculating over all score for overall scores plot
	public void overAllScore() {
		// Entries equal to float.MaxValue in the three-slot arrays are treated as empty and
		// overwritten with 0 in the arrays themselves. The slots are then summed into a
		// whole-number percentage. Example: totals 10, 10 and 5 with 8, 7 and 4 correct give 1900
		// / 25 = 76.
		if(gameId==630)
		{
			if(studySessionManager.tot_qustns[0]==float.MaxValue)
				studySessionManager.tot_qustns[0]=0f;
			if(studySessionManager.tot_qustns[1]==float.MaxValue)
				studySessionManager.tot_qustns[1]=0f;
			if(studySessionManager.tot_qustns[2]==float.MaxValue)
				studySessionManager.tot_qustns[2]=0f;
			if(studySessionManager.correct_qustns[0]==float.MaxValue)
				studySessionManager.correct_qustns[0]=0f;
			if(studySessionManager.correct_qustns[1]==float.MaxValue)
				studySessionManager.correct_qustns[1]=0f;
			if(studySessionManager.correct_qustns[2]==float.MaxValue)
				studySessionManager.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager.tot_qustns[0]+studySessionManager.tot_qustns[1]+studySessionManager.tot_qustns[2];
			float correctQuestions=studySessionManager.correct_qustns[0]+studySessionManager.correct_qustns[1]+studySessionManager.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			// Math.Round with 0 digits rounds halves to the even neighbour, so 62.5 becomes 62,
			// while 2 correct out of 3 gives 66.67 and becomes 67.
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		// Same computation on the static arrays of the matching numbered manager. Only the branch
		// for gameId runs.
		if(gameId==631)
		{
			if(studySessionManager2.tot_qustns[0]==float.MaxValue)
				studySessionManager2.tot_qustns[0]=0f;
			if(studySessionManager2.tot_qustns[1]==float.MaxValue)
				studySessionManager2.tot_qustns[1]=0f;
			if(studySessionManager2.tot_qustns[2]==float.MaxValue)
				studySessionManager2.tot_qustns[2]=0f;
			if(studySessionManager2.correct_qustns[0]==float.MaxValue)
				studySessionManager2.correct_qustns[0]=0f;
			if(studySessionManager2.correct_qustns[1]==float.MaxValue)
				studySessionManager2.correct_qustns[1]=0f;
			if(studySessionManager2.correct_qustns[2]==float.MaxValue)
				studySessionManager2.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager2.tot_qustns[0]+studySessionManager2.tot_qustns[1]+studySessionManager2.tot_qustns[2];
			float correctQuestions=studySessionManager2.correct_qustns[0]+studySessionManager2.correct_qustns[1]+studySessionManager2.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==632)
		{
			if(studySessionManager3.tot_qustns[0]==float.MaxValue)
				studySessionManager3.tot_qustns[0]=0f;
			if(studySessionManager3.tot_qustns[1]==float.MaxValue)
				studySessionManager3.tot_qustns[1]=0f;
			if(studySessionManager3.tot_qustns[2]==float.MaxValue)
				studySessionManager3.tot_qustns[2]=0f;
			if(studySessionManager3.correct_qustns[0]==float.MaxValue)
				studySessionManager3.correct_qustns[0]=0f;
			if(studySessionManager3.correct_qustns[1]==float.MaxValue)
				studySessionManager3.correct_qustns[1]=0f;
			if(studySessionManager3.correct_qustns[2]==float.MaxValue)
				studySessionManager3.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager3.tot_qustns[0]+studySessionManager3.tot_qustns[1]+studySessionManager3.tot_qustns[2];
			float correctQuestions=studySessionManager3.correct_qustns[0]+studySessionManager3.correct_qustns[1]+studySessionManager3.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==633)
		{
			if(studySessionManager4.tot_qustns[0]==float.MaxValue)
				studySessionManager4.tot_qustns[0]=0f;
			if(studySessionManager4.tot_qustns[1]==float.MaxValue)
				studySessionManager4.tot_qustns[1]=0f;
			if(studySessionManager4.tot_qustns[2]==float.MaxValue)
				studySessionManager4.tot_qustns[2]=0f;
			if(studySessionManager4.correct_qustns[0]==float.MaxValue)
				studySessionManager4.correct_qustns[0]=0f;
			if(studySessionManager4.correct_qustns[1]==float.MaxValue)
				studySessionManager4.correct_qustns[1]=0f;
			if(studySessionManager4.correct_qustns[2]==float.MaxValue)
				studySessionManager4.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager4.tot_qustns[0]+studySessionManager4.tot_qustns[1]+studySessionManager4.tot_qustns[2];
			float correctQuestions=studySessionManager4.correct_qustns[0]+studySessionManager4.correct_qustns[1]+studySessionManager4.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==704)
		{
			if(studySessionManager5.tot_qustns[0]==float.MaxValue)
				studySessionManager5.tot_qustns[0]=0f;
			if(studySessionManager5.tot_qustns[1]==float.MaxValue)
				studySessionManager5.tot_qustns[1]=0f;
			if(studySessionManager5.tot_qustns[2]==float.MaxValue)
				studySessionManager5.tot_qustns[2]=0f;
			if(studySessionManager5.correct_qustns[0]==float.MaxValue)
				studySessionManager5.correct_qustns[0]=0f;
			if(studySessionManager5.correct_qustns[1]==float.MaxValue)
				studySessionManager5.correct_qustns[1]=0f;
			if(studySessionManager5.correct_qustns[2]==float.MaxValue)
				studySessionManager5.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager5.tot_qustns[0]+studySessionManager5.tot_qustns[1]+studySessionManager5.tot_qustns[2];
			float correctQuestions=studySessionManager5.correct_qustns[0]+studySessionManager5.correct_qustns[1]+studySessionManager5.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==634)
		{
			if(studySessionManager6.tot_qustns[0]==float.MaxValue)
				studySessionManager6.tot_qustns[0]=0f;
			if(studySessionManager6.tot_qustns[1]==float.MaxValue)
				studySessionManager6.tot_qustns[1]=0f;
			if(studySessionManager6.tot_qustns[2]==float.MaxValue)
				studySessionManager6.tot_qustns[2]=0f;
			if(studySessionManager6.correct_qustns[0]==float.MaxValue)
				studySessionManager6.correct_qustns[0]=0f;
			if(studySessionManager6.correct_qustns[1]==float.MaxValue)
				studySessionManager6.correct_qustns[1]=0f;
			if(studySessionManager6.correct_qustns[2]==float.MaxValue)
				studySessionManager6.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager6.tot_qustns[0]+studySessionManager6.tot_qustns[1]+studySessionManager6.tot_qustns[2];
			float correctQuestions=studySessionManager6.correct_qustns[0]+studySessionManager6.correct_qustns[1]+studySessionManager6.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==643)
		{
			if(studySessionManager7.tot_qustns[0]==float.MaxValue)
				studySessionManager7.tot_qustns[0]=0f;
			if(studySessionManager7.tot_qustns[1]==float.MaxValue)
				studySessionManager7.tot_qustns[1]=0f;
			if(studySessionManager7.tot_qustns[2]==float.MaxValue)
				studySessionManager7.tot_qustns[2]=0f;
			if(studySessionManager7.correct_qustns[0]==float.MaxValue)
				studySessionManager7.correct_qustns[0]=0f;
			if(studySessionManager7.correct_qustns[1]==float.MaxValue)
				studySessionManager7.correct_qustns[1]=0f;
			if(studySessionManager7.correct_qustns[2]==float.MaxValue)
				studySessionManager7.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager7.tot_qustns[0]+studySessionManager7.tot_qustns[1]+studySessionManager7.tot_qustns[2];
			float correctQuestions=studySessionManager7.correct_qustns[0]+studySessionManager7.correct_qustns[1]+studySessionManager7.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==645)
		{
			if(studySessionManager8.tot_qustns[0]==float.MaxValue)
				studySessionManager8.tot_qustns[0]=0f;
			if(studySessionManager8.tot_qustns[1]==float.MaxValue)
				studySessionManager8.tot_qustns[1]=0f;
			if(studySessionManager8.tot_qustns[2]==float.MaxValue)
				studySessionManager8.tot_qustns[2]=0f;
			if(studySessionManager8.correct_qustns[0]==float.MaxValue)
				studySessionManager8.correct_qustns[0]=0f;
			if(studySessionManager8.correct_qustns[1]==float.MaxValue)
				studySessionManager8.correct_qustns[1]=0f;
			if(studySessionManager8.correct_qustns[2]==float.MaxValue)
				studySessionManager8.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager8.tot_qustns[0]+studySessionManager8.tot_qustns[1]+studySessionManager8.tot_qustns[2];
			float correctQuestions=studySessionManager8.correct_qustns[0]+studySessionManager8.correct_qustns[1]+studySessionManager8.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==635)
		{
			if(studySessionManager9.tot_qustns[0]==float.MaxValue)
				studySessionManager9.tot_qustns[0]=0f;
			if(studySessionManager9.tot_qustns[1]==float.MaxValue)
				studySessionManager9.tot_qustns[1]=0f;
			if(studySessionManager9.tot_qustns[2]==float.MaxValue)
				studySessionManager9.tot_qustns[2]=0f;
			if(studySessionManager9.correct_qustns[0]==float.MaxValue)
				studySessionManager9.correct_qustns[0]=0f;
			if(studySessionManager9.correct_qustns[1]==float.MaxValue)
				studySessionManager9.correct_qustns[1]=0f;
			if(studySessionManager9.correct_qustns[2]==float.MaxValue)
				studySessionManager9.correct_qustns[2]=0f;
			float totalQuestions=studySessionManager9.tot_qustns[0]+studySessionManager9.tot_qustns[1]+studySessionManager9.tot_qustns[2];
			float correctQuestions=studySessionManager9.correct_qustns[0]+studySessionManager9.correct_qustns[1]+studySessionManager9.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==644)
		{
			if(studySessionManagerA.tot_qustns[0]==float.MaxValue)
				studySessionManagerA.tot_qustns[0]=0f;
			if(studySessionManagerA.tot_qustns[1]==float.MaxValue)
				studySessionManagerA.tot_qustns[1]=0f;
			if(studySessionManagerA.tot_qustns[2]==float.MaxValue)
				studySessionManagerA.tot_qustns[2]=0f;
			if(studySessionManagerA.correct_qustns[0]==float.MaxValue)
				studySessionManagerA.correct_qustns[0]=0f;
			if(studySessionManagerA.correct_qustns[1]==float.MaxValue)
				studySessionManagerA.correct_qustns[1]=0f;
			if(studySessionManagerA.correct_qustns[2]==float.MaxValue)
				studySessionManagerA.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerA.tot_qustns[0]+studySessionManagerA.tot_qustns[1]+studySessionManagerA.tot_qustns[2];
			float correctQuestions=studySessionManagerA.correct_qustns[0]+studySessionManagerA.correct_qustns[1]+studySessionManagerA.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==702)
		{
			if(studySessionManagerB.tot_qustns[0]==float.MaxValue)
				studySessionManagerB.tot_qustns[0]=0f;
			if(studySessionManagerB.tot_qustns[1]==float.MaxValue)
				studySessionManagerB.tot_qustns[1]=0f;
			if(studySessionManagerB.tot_qustns[2]==float.MaxValue)
				studySessionManagerB.tot_qustns[2]=0f;
			if(studySessionManagerB.correct_qustns[0]==float.MaxValue)
				studySessionManagerB.correct_qustns[0]=0f;
			if(studySessionManagerB.correct_qustns[1]==float.MaxValue)
				studySessionManagerB.correct_qustns[1]=0f;
			if(studySessionManagerB.correct_qustns[2]==float.MaxValue)
				studySessionManagerB.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerB.tot_qustns[0]+studySessionManagerB.tot_qustns[1]+studySessionManagerB.tot_qustns[2];
			float correctQuestions=studySessionManagerB.correct_qustns[0]+studySessionManagerB.correct_qustns[1]+studySessionManagerB.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==636)
		{
			if(studySessionManagerC.tot_qustns[0]==float.MaxValue)
				studySessionManagerC.tot_qustns[0]=0f;
			if(studySessionManagerC.tot_qustns[1]==float.MaxValue)
				studySessionManagerC.tot_qustns[1]=0f;
			if(studySessionManagerC.tot_qustns[2]==float.MaxValue)
				studySessionManagerC.tot_qustns[2]=0f;
			if(studySessionManagerC.correct_qustns[0]==float.MaxValue)
				studySessionManagerC.correct_qustns[0]=0f;
			if(studySessionManagerC.correct_qustns[1]==float.MaxValue)
				studySessionManagerC.correct_qustns[1]=0f;
			if(studySessionManagerC.correct_qustns[2]==float.MaxValue)
				studySessionManagerC.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerC.tot_qustns[0]+studySessionManagerC.tot_qustns[1]+studySessionManagerC.tot_qustns[2];
			float correctQuestions=studySessionManagerC.correct_qustns[0]+studySessionManagerC.correct_qustns[1]+studySessionManagerC.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==637)
		{
			if(studySessionManagerD.tot_qustns[0]==float.MaxValue)
				studySessionManagerD.tot_qustns[0]=0f;
			if(studySessionManagerD.tot_qustns[1]==float.MaxValue)
				studySessionManagerD.tot_qustns[1]=0f;
			if(studySessionManagerD.tot_qustns[2]==float.MaxValue)
				studySessionManagerD.tot_qustns[2]=0f;
			if(studySessionManagerD.correct_qustns[0]==float.MaxValue)
				studySessionManagerD.correct_qustns[0]=0f;
			if(studySessionManagerD.correct_qustns[1]==float.MaxValue)
				studySessionManagerD.correct_qustns[1]=0f;
			if(studySessionManagerD.correct_qustns[2]==float.MaxValue)
				studySessionManagerD.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerD.tot_qustns[0]+studySessionManagerD.tot_qustns[1]+studySessionManagerD.tot_qustns[2];
			float correctQuestions=studySessionManagerD.correct_qustns[0]+studySessionManagerD.correct_qustns[1]+studySessionManagerD.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==638)
		{
			if(studySessionManagerE.tot_qustns[0]==float.MaxValue)
				studySessionManagerE.tot_qustns[0]=0f;
			if(studySessionManagerE.tot_qustns[1]==float.MaxValue)
				studySessionManagerE.tot_qustns[1]=0f;
			if(studySessionManagerE.tot_qustns[2]==float.MaxValue)
				studySessionManagerE.tot_qustns[2]=0f;
			if(studySessionManagerE.correct_qustns[0]==float.MaxValue)
				studySessionManagerE.correct_qustns[0]=0f;
			if(studySessionManagerE.correct_qustns[1]==float.MaxValue)
				studySessionManagerE.correct_qustns[1]=0f;
			if(studySessionManagerE.correct_qustns[2]==float.MaxValue)
				studySessionManagerE.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerE.tot_qustns[0]+studySessionManagerE.tot_qustns[1]+studySessionManagerE.tot_qustns[2];
			float correctQuestions=studySessionManagerE.correct_qustns[0]+studySessionManagerE.correct_qustns[1]+studySessionManagerE.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==641)
		{
			if(studySessionManagerF.tot_qustns[0]==float.MaxValue)
				studySessionManagerF.tot_qustns[0]=0f;
			if(studySessionManagerF.tot_qustns[1]==float.MaxValue)
				studySessionManagerF.tot_qustns[1]=0f;
			if(studySessionManagerF.tot_qustns[2]==float.MaxValue)
				studySessionManagerF.tot_qustns[2]=0f;
			if(studySessionManagerF.correct_qustns[0]==float.MaxValue)
				studySessionManagerF.correct_qustns[0]=0f;
			if(studySessionManagerF.correct_qustns[1]==float.MaxValue)
				studySessionManagerF.correct_qustns[1]=0f;
			if(studySessionManagerF.correct_qustns[2]==float.MaxValue)
				studySessionManagerF.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerF.tot_qustns[0]+studySessionManagerF.tot_qustns[1]+studySessionManagerF.tot_qustns[2];
			float correctQuestions=studySessionManagerF.correct_qustns[0]+studySessionManagerF.correct_qustns[1]+studySessionManagerF.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==639)
		{
			if(studySessionManagerG.tot_qustns[0]==float.MaxValue)
				studySessionManagerG.tot_qustns[0]=0f;
			if(studySessionManagerG.tot_qustns[1]==float.MaxValue)
				studySessionManagerG.tot_qustns[1]=0f;
			if(studySessionManagerG.tot_qustns[2]==float.MaxValue)
				studySessionManagerG.tot_qustns[2]=0f;
			if(studySessionManagerG.correct_qustns[0]==float.MaxValue)
				studySessionManagerG.correct_qustns[0]=0f;
			if(studySessionManagerG.correct_qustns[1]==float.MaxValue)
				studySessionManagerG.correct_qustns[1]=0f;
			if(studySessionManagerG.correct_qustns[2]==float.MaxValue)
				studySessionManagerG.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerG.tot_qustns[0]+studySessionManagerG.tot_qustns[1]+studySessionManagerG.tot_qustns[2];
			float correctQuestions=studySessionManagerG.correct_qustns[0]+studySessionManagerG.correct_qustns[1]+studySessionManagerG.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==640)
		{
			if(studySessionManagerH.tot_qustns[0]==float.MaxValue)
				studySessionManagerH.tot_qustns[0]=0f;
			if(studySessionManagerH.tot_qustns[1]==float.MaxValue)
				studySessionManagerH.tot_qustns[1]=0f;
			if(studySessionManagerH.tot_qustns[2]==float.MaxValue)
				studySessionManagerH.tot_qustns[2]=0f;
			if(studySessionManagerH.correct_qustns[0]==float.MaxValue)
				studySessionManagerH.correct_qustns[0]=0f;
			if(studySessionManagerH.correct_qustns[1]==float.MaxValue)
				studySessionManagerH.correct_qustns[1]=0f;
			if(studySessionManagerH.correct_qustns[2]==float.MaxValue)
				studySessionManagerH.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerH.tot_qustns[0]+studySessionManagerH.tot_qustns[1]+studySessionManagerH.tot_qustns[2];
			float correctQuestions=studySessionManagerH.correct_qustns[0]+studySessionManagerH.correct_qustns[1]+studySessionManagerH.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==703)
		{
			if(studySessionManagerI.tot_qustns[0]==float.MaxValue)
				studySessionManagerI.tot_qustns[0]=0f;
			if(studySessionManagerI.tot_qustns[1]==float.MaxValue)
				studySessionManagerI.tot_qustns[1]=0f;
			if(studySessionManagerI.tot_qustns[2]==float.MaxValue)
				studySessionManagerI.tot_qustns[2]=0f;
			if(studySessionManagerI.correct_qustns[0]==float.MaxValue)
				studySessionManagerI.correct_qustns[0]=0f;
			if(studySessionManagerI.correct_qustns[1]==float.MaxValue)
				studySessionManagerI.correct_qustns[1]=0f;
			if(studySessionManagerI.correct_qustns[2]==float.MaxValue)
				studySessionManagerI.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerI.tot_qustns[0]+studySessionManagerI.tot_qustns[1]+studySessionManagerI.tot_qustns[2];
			float correctQuestions=studySessionManagerI.correct_qustns[0]+studySessionManagerI.correct_qustns[1]+studySessionManagerI.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==1233)
		{
			if(studySessionManagerJ.tot_qustns[0]==float.MaxValue)
				studySessionManagerJ.tot_qustns[0]=0f;
			if(studySessionManagerJ.tot_qustns[1]==float.MaxValue)
				studySessionManagerJ.tot_qustns[1]=0f;
			if(studySessionManagerJ.tot_qustns[2]==float.MaxValue)
				studySessionManagerJ.tot_qustns[2]=0f;
			if(studySessionManagerJ.correct_qustns[0]==float.MaxValue)
				studySessionManagerJ.correct_qustns[0]=0f;
			if(studySessionManagerJ.correct_qustns[1]==float.MaxValue)
				studySessionManagerJ.correct_qustns[1]=0f;
			if(studySessionManagerJ.correct_qustns[2]==float.MaxValue)
				studySessionManagerJ.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerJ.tot_qustns[0]+studySessionManagerJ.tot_qustns[1]+studySessionManagerJ.tot_qustns[2];
			float correctQuestions=studySessionManagerJ.correct_qustns[0]+studySessionManagerJ.correct_qustns[1]+studySessionManagerJ.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==1220)
		{
			if(studySessionManagerK.tot_qustns[0]==float.MaxValue)
				studySessionManagerK.tot_qustns[0]=0f;
			if(studySessionManagerK.tot_qustns[1]==float.MaxValue)
				studySessionManagerK.tot_qustns[1]=0f;
			if(studySessionManagerK.tot_qustns[2]==float.MaxValue)
				studySessionManagerK.tot_qustns[2]=0f;
			if(studySessionManagerK.correct_qustns[0]==float.MaxValue)
				studySessionManagerK.correct_qustns[0]=0f;
			if(studySessionManagerK.correct_qustns[1]==float.MaxValue)
				studySessionManagerK.correct_qustns[1]=0f;
			if(studySessionManagerK.correct_qustns[2]==float.MaxValue)
				studySessionManagerK.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerK.tot_qustns[0]+studySessionManagerK.tot_qustns[1]+studySessionManagerK.tot_qustns[2];
			float correctQuestions=studySessionManagerK.correct_qustns[0]+studySessionManagerK.correct_qustns[1]+studySessionManagerK.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
		if(gameId==1293)
		{
			if(studySessionManagerL.tot_qustns[0]==float.MaxValue)
				studySessionManagerL.tot_qustns[0]=0f;
			if(studySessionManagerL.tot_qustns[1]==float.MaxValue)
				studySessionManagerL.tot_qustns[1]=0f;
			if(studySessionManagerL.tot_qustns[2]==float.MaxValue)
				studySessionManagerL.tot_qustns[2]=0f;
			if(studySessionManagerL.correct_qustns[0]==float.MaxValue)
				studySessionManagerL.correct_qustns[0]=0f;
			if(studySessionManagerL.correct_qustns[1]==float.MaxValue)
				studySessionManagerL.correct_qustns[1]=0f;
			if(studySessionManagerL.correct_qustns[2]==float.MaxValue)
				studySessionManagerL.correct_qustns[2]=0f;
			float totalQuestions=studySessionManagerL.tot_qustns[0]+studySessionManagerL.tot_qustns[1]+studySessionManagerL.tot_qustns[2];
			float correctQuestions=studySessionManagerL.correct_qustns[0]+studySessionManagerL.correct_qustns[1]+studySessionManagerL.correct_qustns[2];
			over_all_score=(correctQuestions*100)/totalQuestions;
			over_all_score1=(int)Math.Round(over_all_score,0);
		}
	}
	//seting title to the respective game ids
	public void SetTitles(int gameId) {
		// Each known id sets a fixed title. An unknown id, or a missing titleText1, leaves the
		// title as it was.
		if (gameId == 630 && titleText1 != null)
			titleText1.text = "Punctuation for Items in a Series";
		if (gameId == 631 && titleText1 != null)
			titleText1.text = "Perfect Tense Verbs";
		if (gameId == 632 && titleText1 != null)
			titleText1.text = "Function of Conjunctions";
		if (gameId == 633 && titleText1 != null)
			titleText1.text = "Function of Prepositions Quiz";
		if (gameId == 704 && titleText1 != null)
			titleText1.text = "Conjunction, Preposition, Interjection";
		if (gameId == 634 && titleText1 != null)
			titleText1.text = "Punctuation for Titles of Works";
		if (gameId == 643 && titleText1 != null)
			titleText1.text = "Recognizing Shifts in Verb Tense";
		if (gameId == 645 && titleText1 != null)
			titleText1.text = "Verb Tense";
		if (gameId == 635 && titleText1 != null)
			titleText1.text = "Antonyms";
		if (gameId == 644 && titleText1 != null)
			titleText1.text = "Synonyms";
		if (gameId == 702 && titleText1 != null)
			titleText1.text = "Homographs";
		if (gameId == 636 && titleText1 != null)
			titleText1.text = "Using Context Clues";
		if (gameId == 637 && titleText1 != null)
			titleText1.text = "Vocabulary: Greek and Latin Affixes and Roots";
		if (gameId == 638 && titleText1 != null)
			titleText1.text = "Idioms";
		if (gameId == 641 && titleText1 != null)
			titleText1.text = "Proverbs";
		if (gameId == 639 && titleText1 != null)
			titleText1.text = "Interpreting Metaphors";
		if (gameId == 640 && titleText1 != null)
			titleText1.text = "Interpreting Similes";
		if (gameId == 703 && titleText1 != null)
			titleText1.text = "Review of Figurative Speech (Simile, Metaphor, Idiom)";
		if (gameId == 1233 && titleText1 != null)
			titleText1.text = "Using underlining quotations italics";
		if (gameId == 1220 && titleText1 != null)
			titleText1.text = "Spell Grade-Appropriate Words Correctly";
		if (gameId == 1293 && titleText1 != null)
			titleText1.text = "Use a Comma to Separate the Rest of the Sentence";
	}
	void Update(){
		// Hides both scrollbars every frame, so an alpha set by OnScrollBarDragged lasts only
		// until the next Update.
		scrollComponent1.GetComponent<CanvasGroup>().alpha=0;
		scrollComponent.GetComponent<CanvasGroup>().alpha=0;
		// On Android the Escape key is the back button. It is read with GetKey, so the scene load
		// is requested on every frame while the key is held.
		if (Application.platform == RuntimePlatform.Android) { 

			if (Input.GetKey(KeyCode.Escape)) { 
				Application.LoadLevel(2);
			}
		}
	}
	public static bool CheckForInternetConnection()  
	{
			// Any failure to resolve the fixed public host name counts as offline. The lookup runs
			// synchronously, so the caller waits until it returns.
			try  
			{  
				System.Net.Dns.GetHostEntry("www.google.com");
				return true;
			}  
			catch  
			{
				return false;
			}  
	}  
//On retry button in the pop up screen, the network is checked again to decide whether the pop up stays open
public void OnRetry()
{
		// Rechecks the connection. On success it restores the canvas and closes the popup but
		// loads no question, so the user continues with the Next button.
		source.PlayOneShot(buttonClickSound);
		netAvailable = CheckForInternetConnection();
		if(netAvailable==false)
		{
			pop_up_panel.SetActive(true);
			onPopUp=true;
		}
		else
		{
			Canvas1.GetComponent<CanvasGroup>().alpha = 1f;
			Canvas1.GetComponent<CanvasGroup>().interactable = true;
			pop_up_panel.SetActive(false);
		}
}
//on clicking help button feedback panel is shown 
public void OnHelp()
{
		source.PlayOneShot(helpSound);
		// Dims and blocks the quiz canvas while the feedback panel is open. OnFeedBackCancel
		// restores it.
		Canvas1.GetComponent<CanvasGroup> ().alpha = 0.5f;
		Canvas1.GetComponent<CanvasGroup> ().interactable = false;
		feedbackPanel.SetActive(true);
}
//on clicking cancel button feedback panel is closed
public void OnFeedBackCancel()
{
		source.PlayOneShot(buttonClickSound);
		Canvas1.GetComponent<CanvasGroup> ().alpha =1;
		Canvas1.GetComponent<CanvasGroup> ().interactable = true;
		feedbackPanel.SetActive(false);

}
	public void OnScrollBarDragged(GameObject scrollBar)
	{
		// Shows the dragged scrollbar by raising its CanvasGroup alpha. Update hides it again.
		scrollBar.GetComponent<CanvasGroup>().alpha=1;

	}
}
