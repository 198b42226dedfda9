/*
 * Runs a multiple-choice quiz in Unity and records its scores. DisplayQuestion fills the problem,
 * up to five choices and their images from the current QuestionPrepBean, and keeps the answer
 * buttons disabled behind a loading indicator until the content is ready. OnSubmit marks the
 * clicked answer and counts the question as correct or missed, and OnNextQuestion clears the
 * screen and shows the next question. Once the last question is answered, showScorePanel shows the
 * totals and, through savingData and overAllScore, writes them to the score classes picked by
 * gameId. onReviewMissedQustns replays only the missed questions, reusing the same counters and
 * flags.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.IO;
using System.Xml.Serialization;
using System.Text;
using System.Linq;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// MonoBehaviour that holds all quiz state for one scene; its public Text, Image and GameObject
/// fields are expected to be assigned in the Inspector before any question is shown.
/// </summary>
[Serializable]
	public class displayQuestion : MonoBehaviour
	{		
	/// <summary>
	/// Holds the texture most recently downloaded by LoadImage; each new download overwrites it.
	/// </summary>
	public Texture2D img;

	/// <summary>
	/// Loading indicator that stays visible while question images download; LoadImage and
	/// DisplayQuestion hide it once content can be shown.
	/// </summary>
	public  Image circularSilder;

	public Text ProblemText;

	public Text choice1Text;

	public Text choice2Text;

	public Text choice3Text;

	public Text choice4Text;

	public Text choice5Text;

	public Text explanationText;

	/// <summary>
	/// Container for the problem and choices; kept inactive while a question loads so a half-filled
	/// question is never visible.
	/// </summary>
	public GameObject canvas;	

	public GameObject mainPanel;

	/// <summary>
	/// Not assigned anywhere in this class.
	/// </summary>
	private GameObject clone;

	float xpos;

	float ypos;

	/// <summary>
	/// Answer buttons, each carrying a buttonsScript with its letter (buttonValue) and default
	/// sprite (buttonSprite); every enable or disable loop walks this array.
	/// </summary>
	public Button[] ObjArray;

	string toggleButtonValue;

	/// <summary>
	/// Answer letter of the question on screen, compared against the clicked button's buttonValue
	/// in OnSubmit.
	/// </summary>
	string correctAnswer;
	
	string explanation;

	/// <summary>
	/// Zero-based index into the active question list; OnSubmit increments it on the first click of
	/// each question, so after that click it points one past the question still on screen.
	/// </summary>
	int currentProblem;

	/// <summary>
	/// Set to 0-3 from answer letters A-D in OnSubmit; any other letter leaves the previous value
	/// in place.
	/// </summary>
	int toggleValue;

	/// <summary>
	/// Scratch field reused for each image path before it is handed to a LoadImage coroutine.
	/// </summary>
	private string Url;

	/// <summary>
	/// The list DisplayQuestion is currently working through, either the full list or, during a
	/// review round, the missed list passed in at that time.
	/// </summary>
	private ArrayList questionPrepList1;

	/// <summary>
	/// Questions answered wrongly at least once in the current round; onReviewMissedQustns replays
	/// this list.
	/// </summary>
	private ArrayList missedQuestionsList;

	public Image problemImage;

	public Image choice1Image;

	public Image choice2Image;

	public Image choice3Image;

    public Image choice4Image;

    public Image choice5Image;

    public Image explanationImage;

	/// <summary>
	/// _array and _shuffledArray end up referring to the same array after shufflingArray runs.
	/// </summary>
	int[] _array;

	int[] _shuffledArray;

	int[] shuffledArray;
	
	public GameObject result_panel;
	
	public Text total_no_of_qustns;
	
	public Text correct_qustns;
	
	public Text wrong_qustns;
	
	public Text score;
		
	/// <summary>
	/// Questions answered right on the first try in the current round; onReviewMissedQustns resets
	/// it to zero.
	/// </summary>
	int no_of_correct_questions=0;
	
	/// <summary>
	/// Questions that needed more than one click before the right answer was picked.
	/// </summary>
	int no_of_wrong_questions;

	/// <summary>
	/// Last computed percentage score; static, so it outlives this component and is passed to every
	/// save call in savingData.
	/// </summary>
	public static int score_saved;

	/// <summary>
	/// True once the player has clicked a wrong answer on the current question; it decides whether
	/// a later correct click counts as correct or as missed.
	/// </summary>
	bool wrong_set;

	/// <summary>
	/// Component of the last button touched; OnSubmit and AddAllButtonsToInteractable both
	/// overwrite it.
	/// </summary>
	buttonsScript buttonInstance;

	public Sprite Wrong_img;

	public Sprite right_img;

    public GameObject nextQuestionButton;

    bool correcSet;

    /// <summary>
    /// Total shown in the "Question n of m" label and the end-of-round test in OnSubmit; a fixed
    /// count on the first attempt and the list length in review rounds.
    /// </summary>
    int currentProblemCount;

    public GameObject reviewQuestions;

    /// <summary>
    /// Set by onReviewMissedQustns so the first miss in a review round starts a fresh
    /// missedQuestionsList instead of appending to the list being replayed.
    /// </summary>
    bool missedfirstAttempt = false;

    /// <summary>
    /// True only for the first pass through the full list; it selects the question count, the
    /// shuffle length and whether showScorePanel saves scores.
    /// </summary>
    bool firstAttempt= true;

	/// <summary>
	/// Overall percentage across the three stored rounds; static and recomputed by overAllScore on
	/// each save.
	/// </summary>
	static float over_all_score;

	/// <summary>
	/// over_all_score rounded to a whole number, the value actually passed to the SaveoverAllScore
	/// calls.
	/// </summary>
	static int over_all_score1;

	studySessionManager studyManager;

	/// <summary>
	/// Guards OnSubmit so only the first click on a question advances currentProblem;
	/// OnNextQuestion and onReviewMissedQustns clear it.
	/// </summary>
	bool submitClick;

	public  Sprite galaxyStar;

	/// <summary>
	/// Selects the title in SetTitles and which pair of score classes savingData and overAllScore
	/// use; only 691 to 701 are handled.
	/// </summary>
	public  int gameId;

	public Text titleText1;

	public Text question_text; 

    Vector2 m_Position = Vector2.zero;

    /// <summary>
    /// panel1 to panel5 wrap choices 1 to 5; a panel is shown when its choice has text or an image.
    /// </summary>
    public GameObject panel1;

    public GameObject panel2;

    public GameObject panel3;

    public GameObject panel4;

    public GameObject panel5;

    /// <summary>
    /// End-session button; disabled together with the answer buttons while a question loads.
    /// </summary>
    public GameObject EndSessionObj;

    public GameObject scrollComponent;

	// Use this for initialization
	void Start ()
    {
        
    }
	
	/// <summary>
	/// Entry point that stores the game id and sets the title; it must run before any save, since
	/// savingData and overAllScore branch on gameId and skip unknown ids.
	/// </summary>
	public void TestPrepRestCall(int id)
	{
        // Stored in the field so later saves, which take no id argument, use it.
        gameId = id;
        SetTitles(gameId);
    }

	/// <summary>
	/// Shows the question at index currentProblem of questionPrepList. Input stays locked until the
	/// content is ready: buttons are disabled first and re-enabled either here, when no choice
	/// image has to load, or by the first LoadImage coroutine that finishes.
	/// </summary>
	public void DisplayQuestion(ArrayList questionPrepList)
	    {
        // Hides the question area and locks every button so nothing can be clicked while text and
        // images are swapped.
        mainPanel.SetActive(false);
        for (int j = 0; j < ObjArray.Length; j++)
        {
            ObjArray[j].GetComponent<Button>().interactable = false;
        }
        EndSessionObj.GetComponent<Button>().interactable = false;

	        nextQuestionButton.SetActive(false);

        // The first attempt uses a fixed total, while a review round counts the missed list it was
        // given.
        if (firstAttempt)
        {
            currentProblemCount = 160;
        }
        else
        {
            currentProblemCount = questionPrepList.Count;
        }

        // currentProblem is zero-based, so index 0 is labelled "Question 1 of m".
        int questionCount = currentProblem + 1;

        question_text.text = "Question " + questionCount + " of " + currentProblemCount;

		
			string problem=string.Empty;
	        // Kept so OnNextQuestion and OnSubmit can reach the same list without it being passed
	        // again.
	        questionPrepList1= questionPrepList;
	        QuestionPrepBean questionPrepBean;
	     
	        
	        // A new index order is built at the start of each round: list length on the first
	        // attempt, currentProblemCount in review rounds, where the two are equal.
	        if(currentProblem==0  && firstAttempt)
	        {
                shuffledArray = shufflingArray(questionPrepList.Count);
	        }

             else if (currentProblem == 0 && !firstAttempt)
            {

            shuffledArray = shufflingArray(currentProblemCount);

            }
	        // Questions are read in list order using currentProblem directly; a list shorter than
	        // the index throws ArgumentOutOfRangeException.
	        questionPrepBean=(QuestionPrepBean)questionPrepList[currentProblem];


        // DecodeHtmlChars1 is used only for the problem because it also sets the underline range
        // on ProblemText.
        problem = DecodeHtmlChars1(questionPrepBean.getProblem());
        byte[] bytes = Encoding.UTF8.GetBytes(problem);
        problem = Encoding.UTF8.GetString(bytes);
        problem = System.Text.RegularExpressions.Regex.Unescape(problem);
        ProblemText.text = problem;

        // A choice panel is hidden only when both its text and its image are null; the text and
        // image branches below switch it back on if either exists.
        if (questionPrepBean.getChoice1() == null && questionPrepBean.getChoice1imageFileName() == null)
        {
            panel1.SetActive(false);
        }

        if (questionPrepBean.getChoice2() == null && questionPrepBean.getChoice2imageFileName() == null)
        {
            panel2.SetActive(false);
        }

        if (questionPrepBean.getChoice3() == null && questionPrepBean.getChoice3imageFileName() == null)
        {
            panel3.SetActive(false);
        }

        if (questionPrepBean.getChoice4() == null && questionPrepBean.getChoice4imageFileName() == null)
        {
            panel4.SetActive(false);
        }

        if (questionPrepBean.getChoice5() == null && questionPrepBean.getChoice5imageFileName() == null)
        {
            panel5.SetActive(false);
        }

        // Without any choice images no choice coroutine will run to unlock input, so the buttons
        // are enabled here straight away.
        if (questionPrepBean.getChoice1imageFileName() == null && questionPrepBean.getChoice2imageFileName() == null && questionPrepBean.getChoice3imageFileName() == null && questionPrepBean.getChoice4imageFileName() == null && questionPrepBean.getChoice5imageFileName() == null)
         {


                    for (int j = 0; j < ObjArray.Length; j++)
                    {
                        ObjArray[j].GetComponent<Button>().interactable = true;
                    }

                    EndSessionObj.GetComponent<Button>().interactable = true; 
          }
	        // Each choice text is shown and decoded only when present; a null choice keeps its
	        // Text hidden so stale text from the last question is not shown.
	        if(questionPrepBean.getChoice1()!=null)
	        {	
	        	choice1Text.gameObject.SetActive(true);
                panel1.SetActive(true);
                choice1Text.text = DecodeHtmlChars(questionPrepBean.getChoice1());
	        }

	        else
	        {
	        	choice1Text.gameObject.SetActive(false);
	        }

	        if(questionPrepBean.getChoice2()!=null)
	        {	
	        	choice2Text.gameObject.SetActive(true);
                panel2.SetActive(true);
                choice2Text.text = DecodeHtmlChars(questionPrepBean.getChoice2());
	        }

	        else
	        {
	        	choice2Text.gameObject.SetActive(false);
	        }
	        
	        if(questionPrepBean.getChoice3()!=null)
	        {	
	        	choice3Text.gameObject.SetActive(true);
                panel3.SetActive(true);
                choice3Text.text = DecodeHtmlChars(questionPrepBean.getChoice3());
	        }

	        else
	        {
	        	choice3Text.gameObject.SetActive(false);
	        }
	        
	        if(questionPrepBean.getChoice4()!=null)
	        {	
	        	choice4Text.gameObject.SetActive(true);
                panel4.SetActive(true);
                choice4Text.text = DecodeHtmlChars(questionPrepBean.getChoice4());
	        }

	        else
	        {
	        	choice4Text.gameObject.SetActive(false);
	        }

        if (questionPrepBean.getChoice5() != null)
        {
            choice5Text.gameObject.SetActive(true);
            panel5.SetActive(true);
            choice5Text.text = DecodeHtmlChars(questionPrepBean.getChoice5());
        }

        else
        {
            choice5Text.gameObject.SetActive(false);
        }

        // The problem image downloads asynchronously; its Image stays blank until LoadImage
        // assigns the sprite.
        if (questionPrepBean.getProblemimageFileName() != null)
	        { 
                problemImage.gameObject.SetActive (true);
                Url = questionPrepBean.getProblemimageFileName().Trim ();
                StartCoroutine(LoadImage(problemImage, Url));
            }
	        else
	        {
	        	problemImage.gameObject.SetActive(false);
	        }

	        // Any non-null file name shows the panel and starts a download; the trimmed name is
	        // used as the URL.
	        if (questionPrepBean.getChoice1imageFileName() != null || questionPrepBean.getChoice1imageFileName() == " ")
	        {
                panel1.SetActive(true);
                choice1Image.gameObject.SetActive (true);
                Url = questionPrepBean.getChoice1imageFileName().Trim ();
                StartCoroutine(LoadImage(choice1Image, Url));
            }
	        else
	        {
	        	choice1Image.gameObject.SetActive(false);
	        }

	        if (questionPrepBean.getChoice2imageFileName() != null || questionPrepBean.getChoice2imageFileName() == " ")
	        {	
                panel2.SetActive(true);
                choice2Image.gameObject.SetActive (true);
	        	Url = questionPrepBean.getChoice2imageFileName().Trim();
	        	StartCoroutine(LoadImage(choice2Image,Url));
	        }

	        else
	        {
				choice2Image.gameObject.SetActive (false);
	        }

	        if (questionPrepBean.getChoice3imageFileName() != null || questionPrepBean.getChoice3imageFileName() == " ")
	        {
                panel3.SetActive(true);
                choice3Image.gameObject.SetActive (true);
	        	Url = questionPrepBean.getChoice3imageFileName().Trim();
	        	StartCoroutine(LoadImage(choice3Image,Url));
	        }

	        else
	        {
				choice3Image.gameObject.SetActive (false);
	        }

	        if (questionPrepBean.getChoice4imageFileName() != null || questionPrepBean.getChoice4imageFileName() == " ")
	        {
                panel4.SetActive(true);
                choice4Image.gameObject.SetActive (true);
	        	Url = questionPrepBean.getChoice4imageFileName().Trim();
	        	StartCoroutine(LoadImage(choice4Image,Url));
	        }

	        else
	        {
				choice4Image.gameObject.SetActive (false);
			}

        if (questionPrepBean.getChoice5imageFileName() != null || questionPrepBean.getChoice5imageFileName() == " ")
        {
            panel5.SetActive(true);
            choice5Image.gameObject.SetActive(true);
            Url = questionPrepBean.getChoice5imageFileName().Trim();
            StartCoroutine(LoadImage(choice5Image, Url));
        }

        else
        {
            choice5Image.gameObject.SetActive(false);
        }
			// Stored for OnSubmit, which compares it with the clicked button's letter.
			correctAnswer=questionPrepBean.getAnswer();
        Debug.Log("correctAnswer" + correctAnswer);
			
			// When a question has no explanation, the previous question's explanation stays in the
			// field.
			if(questionPrepBean.getExplained()!=null)
			{
				explanation=DecodeHtmlChars(questionPrepBean.getExplained());
			}
        // When none of the problem image and first four choice images are set, no coroutine will
        // reveal the question, so it is revealed here; otherwise the first finished LoadImage does
        // it.
        if (questionPrepBean.getProblemimageFileName() == null && questionPrepBean.getChoice1imageFileName() == null && questionPrepBean.getChoice2imageFileName() == null && questionPrepBean.getChoice3imageFileName() == null && questionPrepBean.getChoice4imageFileName() == null)
        {
            circularSilder.gameObject.SetActive(false);
            mainPanel.SetActive(true);
        }
		}
    /// <summary>
    /// Converts the markup used in question data into plain characters for a Unity Text. A fixed
    /// list of entities and single-digit &lt;sup&gt;/&lt;sub&gt; tags is replaced first, then any
    /// remaining decimal &amp;#N; entity is turned into its character.
    /// </summary>
    public static string DecodeHtmlChars(string source)
    {
		    

            // Replacements run in order before the generic pass, so &#x25; is handled here; the
            // decimal parser below would reject it.
            source = source.Replace("&nbsp;", " ");
            source = source.Replace("<br>", "\n");
            source = source.Replace("&#x25;","%");
            source = source.Replace("&#247;", "÷");
            source = source.Replace("&#9744;", "☐");
            source = source.Replace("&#9632;", "■");
            source = source.Replace("&#8805;", "≥");
            source = source.Replace("&#8804;", "≤");
            source = source.Replace("&#8738;", "∢");
            source = source.Replace("&#9633;", "□");
            source = source.Replace("<sup>0</sup>", "⁰");
            source = source.Replace("<sup>1</sup>", "¹");
            source = source.Replace("<sup>2</sup>", "²");
            source = source.Replace("<sup>3</sup>", "³");
            source = source.Replace("<sup>4</sup>", "⁴");
            source = source.Replace("<sup>5</sup>", "⁵");
            source = source.Replace("<sup>6</sup>", "⁶");
            source = source.Replace("<sup>7</sup>", "⁷");
            source = source.Replace("<sup>8</sup>", "⁸");
            source = source.Replace("<sup>9</sup>", "⁹");
            source = source.Replace("<sub>0</sub>", "₀");
            source = source.Replace("<sub>1</sub>", "₁");
            source = source.Replace("<sub>2</sub>", "₂");
            source = source.Replace("<sub>3</sub>", "₃");
            source = source.Replace("<sub>4</sub>", "₄");
            source = source.Replace("<sub>5</sub>", "₅");
            source = source.Replace("<sub>6</sub>", "₆");
            source = source.Replace("<sub>7</sub>", "₇");
            source = source.Replace("<sub>8</sub>", "₈");
            source = source.Replace("<sub>9</sub>", "₉");

		    // Splitting on "&#" leaves the text before the first entity in element 0, so the loop
		    // starts at 1. Example: "a&#66;c" splits into "a" and "66;c"; the code "66" becomes
		    // (char)66, giving "Bc", and the join gives "aBc".
		    string[] substr = source.Split(new string[]{"&#"}, System.StringSplitOptions.None);
		    for(int p = 1; p < substr.Length ; p++)
		    {

			    int nextSpace = substr [p].IndexOf (';');
			    string code = substr [p].Substring(0, nextSpace);

			    try
			    {
				    // Base-10 parsing throws FormatException for non-decimal codes; the catch then
				    // puts the "&#" prefix back so the text is left as it was.
				    int charCode = Convert.ToInt32(code, 10);
				    substr[p] = (char)charCode + substr[p].Substring(nextSpace+1);
			    }

			    catch
			    {
				    substr[p] = "&#" + substr[p];
			    }
		    }
		    // Joining with an empty separator restores the string without the "&#" markers removed
		    // by Split.
		    return String.Join (string.Empty, substr);
	    }
    /// <summary>
    /// Same decoding as DecodeHtmlChars, plus handling of &lt;u&gt;...&lt;/u&gt; for ProblemText's
    /// Underline component. It is an instance method because it writes that component's range, so
    /// it only suits text bound for ProblemText.
    /// </summary>
    public string DecodeHtmlChars1(string source)
    {
        source = source.Replace("&nbsp;", " ");
        source = source.Replace("<br>", "\n");
        source = source.Replace("&#x25;", "%");
        source = source.Replace("&#247;", "÷");
        source = source.Replace("&#9744;", "☐");
        source = source.Replace("&#9632;", "■");
        source = source.Replace("&#8805;", "≥");
        source = source.Replace("&#8804;", "≤");
        source = source.Replace("&#8738;", "∢");
        source = source.Replace("&#9633;", "□");
        source = source.Replace("<sup>0</sup>", "⁰");
        source = source.Replace("<sup>1</sup>", "¹");
        source = source.Replace("<sup>2</sup>", "²");
        source = source.Replace("<sup>3</sup>", "³");
        source = source.Replace("<sup>4</sup>", "⁴");
        source = source.Replace("<sup>5</sup>", "⁵");
        source = source.Replace("<sup>6</sup>", "⁶");
        source = source.Replace("<sup>7</sup>", "⁷");
        source = source.Replace("<sup>8</sup>", "⁸");
        source = source.Replace("<sup>9</sup>", "⁹");
        source = source.Replace("<sub>0</sub>", "₀");
        source = source.Replace("<sub>1</sub>", "₁");
        source = source.Replace("<sub>2</sub>", "₂");
        source = source.Replace("<sub>3</sub>", "₃");
        source = source.Replace("<sub>4</sub>", "₄");
        source = source.Replace("<sub>5</sub>", "₅");
        source = source.Replace("<sub>6</sub>", "₆");
        source = source.Replace("<sub>7</sub>", "₇");
        source = source.Replace("<sub>8</sub>", "₈");
        source = source.Replace("<sub>9</sub>", "₉");

        // Only the last <u>...</u> pair is located, and positions are measured on the string after
        // the replacements above.
        int start = source.LastIndexOf ("<u>");
		int end = source.LastIndexOf ("</u>");
		// Subtracting the three characters of "<u>" gives positions in the tag-free text. Example:
		// "ab<u>cd</u>e" has "<u>" at 2 and "</u>" at 7, so start 2 and end 4 bracket "cd" in
		// "abcde".
		end=end-3;

		// With no underline found, both ends are set to 0 so the previous question's underline is
		// cleared.
		if (start >= 0 && end >0) {
			this.ProblemText.GetComponent<Underline> ().underlineStart = start;
			this.ProblemText.GetComponent<Underline> ().underlineEnd = end;
			start = 0;
			end = 0;
		} 
		else {
			this.ProblemText.GetComponent<Underline> ().underlineStart = 0;
			this.ProblemText.GetComponent<Underline> ().underlineEnd = 0;

		}
		// Tags are removed only after their positions are recorded, because removing them first
		// would lose the positions.
		source = source.Replace ("<u>", string.Empty);
		source = source.Replace ("</u>", string.Empty);


        string[] substr = source.Split(new string[] { "&#" }, System.StringSplitOptions.None);
        for (int p = 1; p < substr.Length; p++)
        {

            int nextSpace = substr[p].IndexOf(';');
            string code = substr[p].Substring(0, nextSpace);

            try
            {
                int charCode = Convert.ToInt32(code, 10);
                substr[p] = (char)charCode + substr[p].Substring(nextSpace + 1);
            }

            catch
            {
                substr[p] = "&#" + substr[p];
            }
        }
        return String.Join(string.Empty, substr);
    }

    public  void OnError()
	{
	}

	public  void OnTimeOut()
	{
	}

	/// <summary>
	/// Handles a click on an answer button. The first click of a question advances currentProblem.
	/// A wrong click disables that button and marks the question as missed, and the player keeps
	/// trying until the right answer is picked, which is scored, locks all buttons and shows the
	/// Next button.
	/// </summary>
	public void OnSubmit(GameObject button)
	{

        // Later clicks on the same question skip the increment, so currentProblem moves once per
        // question however many wrong answers are tried.
        if (!submitClick) {
	        	submitClick = true;
				currentProblem++;
			}	
		// The clicked GameObject must carry a buttonsScript; its buttonValue is the letter
		// compared with correctAnswer.
		buttonInstance = button.gameObject.GetComponent<buttonsScript>();
		buttonInstance.buttonClick = true;

        if (correctAnswer == "A")
        {
            toggleValue = 0;
        }

        if (correctAnswer == "B")
        {
            toggleValue = 1;
        }

        if (correctAnswer == "C")
        {
            toggleValue = 2;
        }

        if (correctAnswer == "D")
        {
            toggleValue = 3;
        }

        if (buttonInstance.buttonValue == correctAnswer)
	        {
				// A right answer counts as correct only with no earlier wrong click on this
				// question; otherwise it counts as wrong and the question is recorded for review.
				if (!wrong_set) {
					no_of_correct_questions = no_of_correct_questions+1;
				} else {
						// A new list is made on the first miss ever and on the first miss of a
						// review round; the review round keeps reading the old list through
						// questionPrepList1.
						if (missedQuestionsList == null || missedfirstAttempt) {
				            missedQuestionsList = new ArrayList ();
							missedfirstAttempt = false;
				        }
	        			// currentProblem was already incremented on the first click, so
	        			// currentProblem - 1 is the question on screen.
	        			missedQuestionsList.Add(questionPrepList1[currentProblem - 1]); 

                    for (var i = 0; i < missedQuestionsList.Count; i++)
                    {
                        Debug.Log("missedQuestionsList" + missedQuestionsList[i]);
                    }
	        		
					// wrong_set is cleared so the next question starts with no pending miss.
					no_of_wrong_questions = no_of_wrong_questions + 1;
					wrong_set = false;
				}
				button.GetComponent<Button>().interactable = false;
                button.GetComponent<Image>().sprite = right_img;
                nextQuestionButton.SetActive(true);
                // After a correct pick every answer button is locked until OnNextQuestion
                // re-enables them.
                removeAllButtonsToInteractable();
		        // The round ends only when the answered count reaches currentProblemCount;
		        // otherwise the player goes on with the Next button.
		        if(currentProblem<currentProblemCount)
		        {
		        }
		        else
		        {

			        showScorePanel(false);
			        
		        }
	        	
	        }
	        else
	        {
				// The button stays disabled with the wrong sprite, so the same wrong answer cannot
				// be counted twice.
				wrong_set = true;
                button.GetComponent<Button>().interactable = false;
                button.GetComponent<Image>().sprite = Wrong_img;
            }
        
		
	}

	/// <summary>
	/// Integer percentage of first-try correct answers out of questions answered, truncated: 7
	/// correct of 9 gives 700 / 9 = 77. Callers must make sure currentProblem is not zero.
	/// </summary>
	private void scoreCaluclation()
	{
		score_saved=(no_of_correct_questions*100)/currentProblem;
	}

/// <summary>
/// Shows the result panel with totals and score. It is called with false when the round ends in
/// OnSubmit; endSessionClick true lets a review round save as well.
/// </summary>
public void showScorePanel(bool endSessionClick)
{

        // With no question answered there is nothing to divide by, so the else branch shows zeros
        // without scoring or saving.
        if (currentProblem != 0) { 
		        nextQuestionButton.SetActive(false);
		        scoreCaluclation();
		        result_panel.SetActive (true);
				// With no missed questions there is nothing to replay, so the review button is
				// hidden.
				if (no_of_wrong_questions == 0) {
					reviewQuestions.SetActive (false);
				}
		        total_no_of_qustns.text = currentProblem.ToString ();
		        correct_qustns.text = no_of_correct_questions.ToString ();
		        wrong_qustns.text = no_of_wrong_questions.ToString ();
		        score.text = score_saved + "%";
		        // Scores are saved after the first pass, or when the session is ended on purpose;
		        // a finished review round only shows its totals.
		        if (firstAttempt || endSessionClick) {

		            savingData();
		        }
		       
	        } 
            else
            {
            nextQuestionButton.SetActive(false);
            result_panel.SetActive (true);
            reviewQuestions.SetActive (false);
            total_no_of_qustns.text = currentProblem.ToString ();
           correct_qustns.text = no_of_correct_questions.ToString ();
            wrong_qustns.text = no_of_wrong_questions.ToString ();
            score.text = "0%";
        }
    }

    /// <summary>
    /// Saves the round's results through the score singletons that match gameId; each of the ids
    /// 691 to 701 follows the same steps on its own pair of classes, and any other id saves
    /// nothing. Each .instance is expected to exist in the running scene.
    /// </summary>
    void savingData()
    {
        if (gameId == 691)
        {
            studyPlanScoreController.instance.SavelastSessionScore(score_saved);
            studySessionManager.instance.SavelastSessionScore(score_saved);
            studySessionManager.instance.SaveSessionScores(score_saved);
            studySessionManager.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager.instance.SaveDates(System.DateTime.Now.ToString());
            // overAllScore must run before the SaveoverAllScore calls, because it sets the static
            // over_all_score1 they pass on.
            overAllScore();
            studySessionManager.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController.instance.saveGalaxyStar();
            // The star is granted only when every question of the round was answered and all were
            // right on the first try; any miss saves "notdone" with a null sprite.
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 692)
        {
            studyPlanScoreController2.instance.SavelastSessionScore(score_saved);
            studySessionManager2.instance.SavelastSessionScore(score_saved);
            studySessionManager2.instance.SaveSessionScores(score_saved);
            studySessionManager2.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager2.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager2.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController2.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController2.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager2.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager2.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 693)
        {
            studyPlanScoreController3.instance.SavelastSessionScore(score_saved);
            studySessionManager3.instance.SavelastSessionScore(score_saved);
            studySessionManager3.instance.SaveSessionScores(score_saved);
            studySessionManager3.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager3.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager3.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController3.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController3.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager3.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager3.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 694)
        {
            studyPlanScoreController4.instance.SavelastSessionScore(score_saved);
            studySessionManager4.instance.SavelastSessionScore(score_saved);
            studySessionManager4.instance.SaveSessionScores(score_saved);
            studySessionManager4.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager4.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager4.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController4.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController4.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager4.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager4.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 695)
        {
            studyPlanScoreController5.instance.SavelastSessionScore(score_saved);
            studySessionManager5.instance.SavelastSessionScore(score_saved);
            studySessionManager5.instance.SaveSessionScores(score_saved);
            studySessionManager5.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager5.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager5.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController5.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController5.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager5.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager5.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 696)
        {
            studyPlanScoreController6.instance.SavelastSessionScore(score_saved);
            studySessionManager6.instance.SavelastSessionScore(score_saved);
            studySessionManager6.instance.SaveSessionScores(score_saved);
            studySessionManager6.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager6.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager6.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController6.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController6.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager6.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager6.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 697)
        {
            studyPlanScoreController7.instance.SavelastSessionScore(score_saved);
            studySessionManager7.instance.SavelastSessionScore(score_saved);
            studySessionManager7.instance.SaveSessionScores(score_saved);
            studySessionManager7.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager7.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager7.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController7.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController7.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager7.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager7.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 698)
        {
            studyPlanScoreController8.instance.SavelastSessionScore(score_saved);
            studySessionManager8.instance.SavelastSessionScore(score_saved);
            studySessionManager8.instance.SaveSessionScores(score_saved);
            studySessionManager8.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager8.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager8.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController8.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController8.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager8.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager8.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 699)
        {
            studyPlanScoreController9.instance.SavelastSessionScore(score_saved);
            studySessionManager9.instance.SavelastSessionScore(score_saved);
            studySessionManager9.instance.SaveSessionScores(score_saved);
            studySessionManager9.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManager9.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManager9.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController9.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreController9.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManager9.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManager9.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 700)
        {
            studyPlanScoreControllerA.instance.SavelastSessionScore(score_saved);
            studySessionManagerA.instance.SavelastSessionScore(score_saved);
            studySessionManagerA.instance.SaveSessionScores(score_saved);
            studySessionManagerA.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManagerA.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManagerA.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreControllerA.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreControllerA.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManagerA.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManagerA.instance.SaveGalaxyStars(null, "notdone");
            }
        }
        if (gameId == 701)
        {
            studyPlanScoreControllerB.instance.SavelastSessionScore(score_saved);
            studySessionManagerB.instance.SavelastSessionScore(score_saved);
            studySessionManagerB.instance.SaveSessionScores(score_saved);
            studySessionManagerB.instance.saveNoOfQustns(no_of_correct_questions, currentProblem);
            studySessionManagerB.instance.SaveDates(System.DateTime.Now.ToString());
            overAllScore();
            studySessionManagerB.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreControllerB.instance.SaveoverAllScore(over_all_score1);
            studyPlanScoreControllerB.instance.saveGalaxyStar();
            if (currentProblem == currentProblemCount && no_of_wrong_questions == 0 && no_of_correct_questions == currentProblemCount)
            {
                studySessionManagerB.instance.SaveGalaxyStars(galaxyStar, "done");
            }
            else
            {
                studySessionManagerB.instance.SaveGalaxyStars(null, "notdone");
            }
        }
    }

	/// <summary>
	/// Clears the previous question's texts, answer and sprites before the next one is drawn;
	/// DisplayQuestion then refills whatever the new question has.
	/// </summary>
	void removeAllFromScreen()
	{
		ProblemText.text=string.Empty;
		choice1Text.text=string.Empty;
		choice2Text.text=string.Empty;
		choice3Text.text=string.Empty;
		choice4Text.text=string.Empty;
		correctAnswer=string.Empty;
		toggleButtonValue=string.Empty;
		problemImage.GetComponent<Image> ().sprite = null;
		choice1Image.GetComponent<Image> ().sprite = null;
		choice2Image.GetComponent<Image> ().sprite = null;
		choice3Image.GetComponent<Image> ().sprite = null;
        choice4Image.GetComponent<Image>().sprite = null;
        explanationImage.GetComponent<Image>().sprite = null;
    }

	/// <summary>
	/// Locks every answer button; the end-session button is left as it is.
	/// </summary>
	public void removeAllButtonsToInteractable()
    {
        for (int j = 0; j < ObjArray.Length; j++)
        {
            ObjArray[j].GetComponent<Button>().interactable = false;
        }
    }

	/// <summary>
	/// Re-enables every answer button and restores its default sprite from
	/// buttonsScript.buttonSprite, removing the right and wrong marks of the last question.
	/// </summary>
	public void AddAllButtonsToInteractable()
	{
		for(int j =0;j<ObjArray.Length; j++)
		{
			buttonInstance=ObjArray[j].gameObject.GetComponent<buttonsScript>();
			ObjArray[j].GetComponent<Button>().interactable=true;
			ObjArray[j].GetComponent<Image>().sprite = buttonInstance.buttonSprite;
		}
	}

	/// <summary>
	/// Moves on after a correct answer: resets per-question flags, clears the screen, shows the
	/// loading state and draws the question at the already incremented currentProblem.
	/// </summary>
	public void OnNextQuestion()
	{
    	// Setting the scrollbar value to 1 moves the scroll view to that end of its range so a new
    	// question does not open part-way down.
    	scrollComponent.GetComponent<Scrollbar> ().value = 1;
        submitClick = false;
        wrong_set = false;
        removeAllFromScreen();
        // Called for the sprite reset; the loop below locks the buttons again right away, so input
        // stays off until DisplayQuestion or LoadImage unlocks it.
        AddAllButtonsToInteractable();
        nextQuestionButton.SetActive(false);

        circularSilder.gameObject.SetActive(true);
        mainPanel.SetActive (false);
        for (int j = 0; j < ObjArray.Length; j++)
        {
            ObjArray[j].GetComponent<Button>().interactable = false;
        }
        EndSessionObj.GetComponent<Button>().interactable = false;
        DisplayQuestion(questionPrepList1);
    }

		public void radioButtonvalues(int value)
		{
			
		}

		/// <summary>
		/// Downloads one image with the legacy WWW API and places it as a sprite on the given
		/// Image. The first download to finish hides the indicator, shows the question and unlocks
		/// input, so with several images the buttons can be usable before the rest arrive.
		/// </summary>
		IEnumerator LoadImage (Image image, string url)
		
		{
			WWW www = new WWW (url);
			
			// Yielding the WWW object pauses the coroutine until the request completes.
			yield return www;
			Texture2D texture = www.texture;
	
			gameObject.GetComponent<Renderer> ().material.SetTexture (0, texture);
			img=texture;
			Rect rec = new Rect (0, 0, img.width, img.height);
			// The sprite covers the whole texture, with its pivot at the bottom-left
			// (Vector2.zero) and 40 pixels per unit.
			image.GetComponent<Image> ().sprite=Sprite.Create (img, rec, Vector2.zero, 40);
            circularSilder.gameObject.SetActive(false);
            mainPanel.SetActive(true);
            for (int j = 0; j < ObjArray.Length; j++)
            {
                ObjArray[j].GetComponent<Button>().interactable = true;
            }
            EndSessionObj.GetComponent<Button>().interactable = true;
        }

    /// <summary>
    /// Returns the numbers 0 to len-1 in random order. Each position j is swapped with a random
    /// index from the whole range, since UnityEngine.Random.Range with int arguments excludes the
    /// maximum. Example: len 3 starts as 0,1,2; if the draws are 2, 0, 1, the swaps give 2,1,0,
    /// then 1,2,0, then 1,0,2.
    /// </summary>
    private int[] shufflingArray(int len)
    {
        _array = new int[len];
        _shuffledArray = new int[len];
        for (int j = 0; j < len; j++)
        {
            _array[j] = j;
        }
        // This assignment makes _shuffledArray and _array one array, so the new int[len] made
        // above is discarded and both fields see the shuffle.
        _shuffledArray = _array;
        for (int j = 0; j < _shuffledArray.Length; j++)
        {
            int random = UnityEngine.Random.Range(0, _shuffledArray.Length);
            int tmp = _shuffledArray[j];
            _shuffledArray[j] = _shuffledArray[random];
            _shuffledArray[random] = tmp;
        }
        return _shuffledArray;
    }

    /// <summary>
    /// Loads the scene at build index 2 in the build settings.
    /// </summary>
    public void OnBacktoStudyPlanClicked()
    {
        SceneManager.LoadScene(2);
    }

    /// <summary>
    /// Starts a review round over missedQuestionsList from index 0. Clearing firstAttempt makes the
    /// question count come from the missed list and stops automatic saving at the end of the round.
    /// </summary>
    public void onReviewMissedQustns() {

		// Makes the first miss of this round start a new missed list, so the list being replayed
		// is not added to while it is read.
		missedfirstAttempt = true;
		firstAttempt = false;
		currentProblem = 0;
		result_panel.SetActive(false);
    	submitClick = false;
        wrong_set = false;
		no_of_correct_questions = 0;
		no_of_wrong_questions = 0;
		score_saved=0;
        removeAllFromScreen();
        AddAllButtonsToInteractable();
        nextQuestionButton.SetActive(false);
        DisplayQuestion(missedQuestionsList);
    }

	/// <summary>
	/// Recomputes the overall percentage from three stored rounds of totals and correct counts held
	/// in the static arrays of the score class picked by gameId. Example: totals 10, 10, 0 and
	/// correct 8, 7, 0 give 15 * 100 / 20 = 75.
	/// </summary>
	public void overAllScore(){


		// Entries equal to float.MaxValue are written back as 0 in the shared static arrays
		// themselves, so the change is visible to every other reader.
		if(gameId == 691)
		{
			if( studySessionManager.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager.tot_qustns[0] = 0;
			}
			if( studySessionManager.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager.tot_qustns[1] = 0;
			}
			if( studySessionManager.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager.tot_qustns[2] = 0;
			}
			if( studySessionManager.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager.correct_qustns[0] = 0;
			}
			if( studySessionManager.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager.correct_qustns[1] = 0;
			}
			if( studySessionManager.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager.tot_qustns[0] + studySessionManager.tot_qustns[1] + studySessionManager.tot_qustns[2];
			float correctQuestions =  studySessionManager.correct_qustns[0] + studySessionManager.correct_qustns[1] + studySessionManager.correct_qustns[2];
			// The float division keeps the fraction until rounding.
			over_all_score = correctQuestions*100/totalQuestions;
			// Math.Round with no mode rounds halves to the even neighbour, so 62.5 becomes 62 and
			// 63.5 becomes 64.
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);

		}
		if(gameId == 692)
		{
			if( studySessionManager2.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager2.tot_qustns[0] = 0;
			}
			if( studySessionManager2.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager2.tot_qustns[1] = 0;
			}
			if( studySessionManager2.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager2.tot_qustns[2] = 0;
			}
			if( studySessionManager2.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager2.correct_qustns[0] = 0;
			}
			if( studySessionManager2.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager2.correct_qustns[1] = 0;
			}
			if( studySessionManager2.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager2.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager2.tot_qustns[0] + studySessionManager2.tot_qustns[1] + studySessionManager2.tot_qustns[2];
			float correctQuestions =  studySessionManager2.correct_qustns[0] + studySessionManager2.correct_qustns[1] + studySessionManager2.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 693)
		{
			if( studySessionManager3.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager3.tot_qustns[0] = 0;
			}
			if( studySessionManager3.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager3.tot_qustns[1] = 0;
			}
			if( studySessionManager3.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager3.tot_qustns[2] = 0;
			}
			if( studySessionManager3.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager3.correct_qustns[0] = 0;
			}
			if( studySessionManager3.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager3.correct_qustns[1] = 0;
			}
			if( studySessionManager3.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager3.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager3.tot_qustns[0] + studySessionManager3.tot_qustns[1] + studySessionManager3.tot_qustns[2];
			float correctQuestions =  studySessionManager3.correct_qustns[0] + studySessionManager3.correct_qustns[1] + studySessionManager3.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 694)
		{
			if( studySessionManager4.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager4.tot_qustns[0] = 0;
			}
			if( studySessionManager4.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager4.tot_qustns[1] = 0;
			}
			if( studySessionManager4.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager4.tot_qustns[2] = 0;
			}
			if( studySessionManager4.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager4.correct_qustns[0] = 0;
			}
			if( studySessionManager4.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager4.correct_qustns[1] = 0;
			}
			if( studySessionManager4.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager4.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager4.tot_qustns[0] + studySessionManager4.tot_qustns[1] + studySessionManager4.tot_qustns[2];
			float correctQuestions =  studySessionManager4.correct_qustns[0] + studySessionManager4.correct_qustns[1] + studySessionManager4.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 695)
		{
			if( studySessionManager5.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager5.tot_qustns[0] = 0;
			}
			if( studySessionManager5.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager5.tot_qustns[1] = 0;
			}
			if( studySessionManager5.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager5.tot_qustns[2] = 0;
			}
			if( studySessionManager5.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager5.correct_qustns[0] = 0;
			}
			if( studySessionManager5.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager5.correct_qustns[1] = 0;
			}
			if( studySessionManager5.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager5.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager5.tot_qustns[0] + studySessionManager5.tot_qustns[1] + studySessionManager5.tot_qustns[2];
			float correctQuestions =  studySessionManager5.correct_qustns[0] + studySessionManager5.correct_qustns[1] + studySessionManager5.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 696)
		{
			if( studySessionManager6.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager6.tot_qustns[0] = 0;
			}
			if( studySessionManager6.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager6.tot_qustns[1] = 0;
			}
			if( studySessionManager6.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager6.tot_qustns[2] = 0;
			}
			if( studySessionManager6.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager6.correct_qustns[0] = 0;
			}
			if( studySessionManager6.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager6.correct_qustns[1] = 0;
			}
			if( studySessionManager6.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager6.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager6.tot_qustns[0] + studySessionManager6.tot_qustns[1] + studySessionManager6.tot_qustns[2];
			float correctQuestions =  studySessionManager6.correct_qustns[0] + studySessionManager6.correct_qustns[1] + studySessionManager6.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
			if(gameId == 697)
			{
			if( studySessionManager7.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager7.tot_qustns[0] = 0;
			}
			if( studySessionManager7.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager7.tot_qustns[1] = 0;
			}
			if( studySessionManager7.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager7.tot_qustns[2] = 0;
			}
			if( studySessionManager7.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager7.correct_qustns[0] = 0;
			}
			if( studySessionManager7.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager7.correct_qustns[1] = 0;
			}
			if( studySessionManager7.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager7.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager7.tot_qustns[0] + studySessionManager7.tot_qustns[1] + studySessionManager7.tot_qustns[2];
			float correctQuestions =  studySessionManager7.correct_qustns[0] + studySessionManager7.correct_qustns[1] + studySessionManager7.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 698)
		{
			if( studySessionManager8.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager8.tot_qustns[0] = 0;
			}
			if( studySessionManager8.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager8.tot_qustns[1] = 0;
			}
			if( studySessionManager8.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager8.tot_qustns[2] = 0;
			}
			if( studySessionManager8.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager8.correct_qustns[0] = 0;
			}
			if( studySessionManager8.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager8.correct_qustns[1] = 0;
			}
			if( studySessionManager8.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager8.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager8.tot_qustns[0] + studySessionManager8.tot_qustns[1] + studySessionManager8.tot_qustns[2];
			float correctQuestions =  studySessionManager8.correct_qustns[0] + studySessionManager8.correct_qustns[1] + studySessionManager8.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 699)
		{
			if( studySessionManager9.tot_qustns[0] == float.MaxValue)
			{
				studySessionManager9.tot_qustns[0] = 0;
			}
			if( studySessionManager9.tot_qustns[1] == float.MaxValue)
			{
				studySessionManager9.tot_qustns[1] = 0;
			}
			if( studySessionManager9.tot_qustns[2] == float.MaxValue)
			{
				studySessionManager9.tot_qustns[2] = 0;
			}
			if( studySessionManager9.correct_qustns[0] == float.MaxValue)
			{
				studySessionManager9.correct_qustns[0] = 0;
			}
			if( studySessionManager9.correct_qustns[1] == float.MaxValue)
			{
				studySessionManager9.correct_qustns[1] = 0;
			}
			if( studySessionManager9.correct_qustns[2] == float.MaxValue)
			{
				studySessionManager9.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManager9.tot_qustns[0] + studySessionManager9.tot_qustns[1] + studySessionManager9.tot_qustns[2];
			float correctQuestions =  studySessionManager9.correct_qustns[0] + studySessionManager9.correct_qustns[1] + studySessionManager9.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 700)
		{
			if( studySessionManagerA.tot_qustns[0] == float.MaxValue)
			{
				studySessionManagerA.tot_qustns[0] = 0;
			}
			if( studySessionManagerA.tot_qustns[1] == float.MaxValue)
			{
				studySessionManagerA.tot_qustns[1] = 0;
			}
			if( studySessionManagerA.tot_qustns[2] == float.MaxValue)
			{
				studySessionManagerA.tot_qustns[2] = 0;
			}
			if( studySessionManagerA.correct_qustns[0] == float.MaxValue)
			{
				studySessionManagerA.correct_qustns[0] = 0;
			}
			if( studySessionManagerA.correct_qustns[1] == float.MaxValue)
			{
				studySessionManagerA.correct_qustns[1] = 0;
			}
			if( studySessionManagerA.correct_qustns[2] == float.MaxValue)
			{
				studySessionManagerA.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManagerA.tot_qustns[0] + studySessionManagerA.tot_qustns[1] + studySessionManagerA.tot_qustns[2];
			float correctQuestions = studySessionManagerA.correct_qustns[0] + studySessionManagerA.correct_qustns[1] + studySessionManagerA.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
		if(gameId == 701)
		{
			if( studySessionManagerB.tot_qustns[0] == float.MaxValue)
			{
				studySessionManagerB.tot_qustns[0] = 0;
			}
			if( studySessionManagerB.tot_qustns[1] == float.MaxValue)
			{
				studySessionManagerB.tot_qustns[1] = 0;
			}
			if( studySessionManagerB.tot_qustns[2] == float.MaxValue)
			{
				studySessionManagerB.tot_qustns[2] = 0;
			}
			if( studySessionManagerB.correct_qustns[0] == float.MaxValue)
			{
				studySessionManagerB.correct_qustns[0] = 0;
			}
			if( studySessionManagerB.correct_qustns[1] == float.MaxValue)
			{
				studySessionManagerB.correct_qustns[1] = 0;
			}
			if( studySessionManagerB.correct_qustns[2] == float.MaxValue)
			{
				studySessionManagerB.correct_qustns[2] = 0;
			}
			float totalQuestions =  studySessionManagerB.tot_qustns[0] + studySessionManagerB.tot_qustns[1] + studySessionManagerB.tot_qustns[2];
			float correctQuestions =  studySessionManagerB.correct_qustns[0] + studySessionManagerB.correct_qustns[1] + studySessionManagerB.correct_qustns[2];
			over_all_score = correctQuestions*100/totalQuestions;
			over_all_score1 = (int)System.Math.Round(over_all_score, 0);
		}
}

	//used for changing the text of the tilebar
	public void SetTitles(int gameId)
	{
	    // Each known id sets its own title; an unknown id or a missing titleText1 leaves the title
	    // as it was.
	    if (gameId == 691)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Collective Nouns";
	        }
	    }
	     if (gameId == 692)
	    {

	        if (titleText1 != null)
	        {
	            titleText1.text = "Reflexive Pronouns";
	        }
	    }
	    if (gameId == 693)

	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Using Adjectives";
	        }
	    }
	    if (gameId == 694)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Using Adverbs";
	        }
	    }
	    if (gameId == 695)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Apostrophes in Contractions";
	        }
	    }
	    if (gameId == 696)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Apostrophes in Possessives";
	        }
	    }
	    if (gameId == 697)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Forming Compound Sentences";
	        }
	    }
	    if (gameId == 698)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Forming Simple Sentences";
	        }
	    }
	    if (gameId == 699)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Simple and Compound Sentences";
	        }
	    }
	    if (gameId == 700)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Compound Words";
	        }
	    }
	    if (gameId == 701)
	    {
	        if (titleText1 != null)
	        {
	            titleText1.text = "Prefixes";
	        }
	    }
	    
	}
}
