/*
 * Drives the study-plan menu. It reads the purchase flag from obscured prefs, hides the topic lock
 * icons once the content is owned, and sends each topic button either to a store purchase or to
 * the quiz scene with a question id. Two static fields, question_id and toggleButtonValue, carry
 * the chosen topic and the session length across scene loads. Section buttons expand one panel at
 * a time through resetAllPanels. A settings panel lets the learner pick 10, 20 or 30 questions,
 * and Start restores that choice into the radio buttons when the scene opens again.
 */
using System.Collections;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using UnityEngine.UI;

public class StudyPlanManager : MonoBehaviour
{
    /// <summary>
    /// Lock icons over the topic buttons; all are hidden together once isAvaliable or libraryAvail
    /// is true, and this class never shows them again.
    /// </summary>
    public GameObject[] LockSprites;

    /// <summary>
    /// Open state of the section panels: onClick2 tracks panelsArray[1] and onClick3 tracks
    /// panelsArray[0]; resetAllPanels clears the first three flags whenever it closes another
    /// panel.
    /// </summary>
    public bool onClick1 = false;
    public bool onClick2 = false;
    public bool onClick3 = false;
    public bool onClick4 = false;
    public bool onClick5 = false;
    /// <summary>
    /// Expandable section panels; resetAllPanels indexes topPanels with the same index, so
    /// topPanels must be at least as long as this array.
    /// </summary>
    public GameObject[] panelsArray;
	/// <summary>
	/// Topic id for the quiz; static, so it survives the LoadLevel(2) scene change.
	/// </summary>
	public static int question_id;
    AudioSource source;
    public AudioClip buttonClickSound;
    public AudioClip buttonClickSound1;
     public AudioClip backSound;
    bool soundStatus;
    public GameObject questionSelectionPanel;

    public Toggle radioButton1;
    public Toggle radioButton2;
    public Toggle radioButton3;
    /// <summary>
    /// Questions per session, one of 10, 20 or 30; static, so the choice outlives scene reloads and
    /// Start can reselect the matching radio button.
    /// </summary>
    public static int toggleButtonValue =10;
	public GameObject canvas1;

    public bool Ontoggle = true;
    public GameObject ScrollView;
    public bool onscrollDrag = false;
	
    public Sprite button1;
    public Sprite button2;
    public GameObject[] topPanels;

    public bool OnBackClicked = false;
    public bool OnstudySessionClicked1 = false;
    /// <summary>
    /// Purchase flag for the content; every topic handler checks it to choose between the store and
    /// the quiz.
    /// </summary>
    public static bool isAvaliable;
	public static bool libraryAvail ;
    
    /// <summary>
    /// Puts the scrollbar back to value 1, plays the click and returns to scene 0.
    /// </summary>
    public void onArrowClicked()
    {
        ScrollView.GetComponent<Scrollbar>().value = 1;

        source.PlayOneShot(buttonClickSound, 1.0f);
		OnBackClicked = true;
        Application.LoadLevel(0);
    }
	
    void Update()
    {
		// Keeps the radio group from ending with nothing selected: if all three are off, the first
		// is forced on and the session length falls back to 10.
		if(!radioButton1.isOn && !radioButton2.isOn && !radioButton3.isOn)
		{
			radioButton1.isOn = true;
			toggleButtonValue = 10;
		}
        // This runs every frame, so any alpha set by OnScrollDragged lasts only until the next
        // Update.
        ScrollView.GetComponent<CanvasGroup>().alpha = 0;
        // Checked every frame, so the locks disappear as soon as either flag turns true, without
        // reloading the scene.
        if (isAvaliable||libraryAvail)
        {
            for (int i = 0; i < LockSprites.Length; i++)
            {
                LockSprites[i].SetActive(false);
            }
        }
		// Android back button; GetKey stays true while the key is held, so the load is requested
		// every frame until the scene changes.
		if (Application.platform == RuntimePlatform.Android && Input.GetKey (KeyCode.Escape)) {
			Application.LoadLevel(0);
		}
    }
	/// <summary>
	/// Reads the flag before any Start runs, so other components see the stored purchase state; the
	/// default false keeps the content locked when the key is missing.
	/// </summary>
	public void Awake()
	{
		isAvaliable =ObscuredPrefs.GetBool("5th_grade_language_arts",false);
	}
    void Start()
    {
      isAvaliable = ObscuredPrefs.GetBool("5th_grade_language_arts",false);
       
         // Restores the radio group from the static length; a value other than 10, 20 or 30
         // selects nothing here, and Update then forces the first button on.
         if (StudyPlanManager.toggleButtonValue == 10)
         {
             radioButton1.isOn = true;
             radioButton2.isOn = false;
             radioButton3.isOn = false;
         
         }
         if (StudyPlanManager.toggleButtonValue == 20)
         {
             radioButton2.isOn = true;
             radioButton1.isOn = false;
             radioButton3.isOn = false;
         
         }
         if (StudyPlanManager.toggleButtonValue == 30)
         {
             radioButton2.isOn = false;
             radioButton1.isOn = false;
             radioButton3.isOn = true;
           
         }
        // The AudioSource is cached only here, so the click handlers depend on Start having run.
        source = GetComponent<AudioSource>();
        SetSettings();
    }
    public void SetSettings()
    {
       
		// Either flag unlocks everything and also sets isAvaliable, so the topic handlers skip the
		// store even when only libraryAvail was true.
		if (isAvaliable||libraryAvail)
        {
            for (int i = 0; i < LockSprites.Length; i++)
            {
                LockSprites[i].SetActive(false);
            }
            isAvaliable = true;
        }
        else
        {
			GoogleIABItem item = GoogleIAB.Instance().GetItemInfo("5th_grade_language_arts");
			
			
            }
        
    

    }
	#region buttonClicked
	
	
	/// <summary>
	/// Shared tail of every topic handler: it writes the id to the static field before loading
	/// scene 2, so the value is already in place when the new scene starts.
	/// </summary>
	public void onStudySessionClicked(int id)
	{

		source.PlayOneShot(buttonClickSound, 1.0f);
		question_id = id;
		Application.LoadLevel(2);
		 
	}

    /// <summary>
    /// Every topic handler follows this shape. While the content is locked, it plays the click,
    /// starts a store purchase with the same product key as the prefs flag, and returns. Once
    /// unlocked, it opens its own fixed question id, here 630.
    /// </summary>
    public void OnPunctuationforItemsinaSeriesClick()
    {
        if (!isAvaliable) 
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			// isAvaliable is not changed in this handler, so a second tap still goes to the store
			// until the flag becomes true.
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(630);
    }
    public void OnPerfectTenseVerbsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(631);
    }
    public void OnFunctionofConjunctionsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(632);
    }
    public void onFunctionofPrepositionsQuizClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
       onStudySessionClicked(633);

    }
    public void onConjunctionPrepositionInterjectionClick()
    {

        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
		onStudySessionClicked(704);

    }
    public void onPunctuationforTitlesofWorksClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
         onStudySessionClicked(634);
    }
    public void onRecognizingShiftsinVerbTenseClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(643);
    }
    public void onVerbTenseClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(645);

    }
    public void onAntonymsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(635);
    }
    public void onSynonymsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(644);
       

       
    }
    public void onHomographsClick()
    {
         if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
			onStudySessionClicked(702);

    }
    public void onUsingContextCluesClick()
    {

        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(636);

    }
    public void onVocabularyGreekandLatinAffixesandRootsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(637);

    }
    public void onIdiomsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(638);

    }
    public void onProverbsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(641);

    }
    public void onInterpretingMetaphorsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(639);

    }
    public void onInterpretingSimilesClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}

        onStudySessionClicked(640);

    }
    public void onReviewofFigurativeSpeechSimileMetaphorIdiomClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}

        onStudySessionClicked(703);
       
    }
    public void onUsingunderliningquotationsitalicsClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(1233);

    }
    public void onSpellgradeappropriatewordscorrectlyClick()
    {
        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(1220);


    }
    public void onUseacommatoseparatetherestofthesentenceClick()
    {

        if (!isAvaliable)
		{
			source.PlayOneShot(buttonClickSound, 1.0f);
			GoogleIAB.Instance().Purchase("5th_grade_language_arts");
			return;
		}
        onStudySessionClicked(1293);

    }
    #endregion

    IEnumerator mydelay()
    {
        
        yield return new WaitForSeconds(.5f);
        

    }

    /// <summary>
    /// Toggles panelsArray[1] using onClick2 and swaps the button sprite between button1 when
    /// closed and button2 when open.
    /// </summary>
    public void onWritingCliked(GameObject button)
    {
        source.PlayOneShot(buttonClickSound1, 1.0f);
        if (onClick2) {
			ScrollView.GetComponent<Scrollbar>().value = 1;
            button.GetComponent<Image>().sprite = button1;
            panelsArray[1].SetActive(false);
            onClick2 = false;

        }
        else
        {
            button.GetComponent<Image>().sprite = button2;
            panelsArray[1].SetActive(true);
            // resetAllPanels clears onClick2, so the flag must be set after this call; in the
            // other order the panel would stay open but be marked closed.
            resetAllPanels(panelsArray[1]);
            onClick2 = true;
        }
	}
	/// <summary>
	/// Same toggle as onWritingCliked, but for panelsArray[0] and onClick3.
	/// </summary>
	public void onLanguageClicked(GameObject button ) {

		Debug.Log ("gooddddd22222....."+button);
        source.PlayOneShot(buttonClickSound1, 1.0f);
		if (onClick3) {
			ScrollView.GetComponent<Scrollbar>().value = 1;
			button.GetComponent<Image>().sprite= button1;
			panelsArray[0].SetActive(false);
			onClick3 = false;
			Debug.Log ("gooddddd3333....."+button1);
			
		} else {
		button.GetComponent<Image>().sprite = button2;
		panelsArray[0].SetActive(true);
        resetAllPanels(panelsArray[0]);
            Debug.Log ("gooddddd1111....."+button2);
		onClick3 = true;
		}
    }

    /// <summary>
    /// Closes every panel whose tag differs from the given one and resets its sprite and its top
    /// button to button1; panels that share the tag are left as they are. For example, with two
    /// panels, opening panelsArray[0] deactivates panelsArray[1] and resets topPanels[1]. All three
    /// flags are cleared whenever any other panel closes, so callers set their own flag afterwards.
    /// </summary>
    public void resetAllPanels(GameObject panel)
    {

        ScrollView.GetComponent<Scrollbar>().value = 1;
        for (int i = 0; i < panelsArray.Length; i++)
        {
            if (panelsArray[i].tag != panel.tag)
            {
                panelsArray[i].SetActive(false);
                panelsArray[i].GetComponentInParent<Image>().sprite = button1;
                onClick1 = false;
                onClick2 = false;
                onClick3 = false;

            }
            if (topPanels[i].tag != panel.tag)
            {
                topPanels[i].GetComponent<Image>().sprite = button1;
            }
        }


    }
    /// <summary>
    /// Dims canvas1 to half opacity and blocks its input while the length panel is open; OnSubmit
    /// undoes both.
    /// </summary>
    public void ClickQuestionSettings()
    {
        source.PlayOneShot(buttonClickSound, 1.0f);
        canvas1.GetComponent<CanvasGroup>().alpha = 0.5f;
        canvas1.GetComponent<CanvasGroup>().interactable = false;
        questionSelectionPanel.SetActive(true);
    }
    /// <summary>
    /// The first checked button wins: 10, 20 or 30. If none is on, the stored value is kept.
    /// </summary>
    public void OnSubmit()
    {
        source.PlayOneShot(buttonClickSound, 1.0f);
		if (radioButton1.isOn)
		{
			toggleButtonValue =  10;
		} 
		else if(radioButton2.isOn)
		{
			toggleButtonValue =  20;
		}
		else if(radioButton3.isOn)
		{
			toggleButtonValue =  30;
		}
		canvas1.GetComponent<CanvasGroup>().alpha = 1;
		canvas1.GetComponent<CanvasGroup>().interactable = true;
		questionSelectionPanel.SetActive(false);
    }
   
    public void OnScrollDragged(GameObject scrollbar )
    {
		onscrollDrag = true;
        scrollbar.GetComponent<CanvasGroup>().alpha = 1;
    }
    /// <summary>
    /// Fetches the AudioSource again, so this works even before Start. It plays the click only when
    /// the toggle reports false; Ontoggle is set back to true at the end, so it holds x only during
    /// the call.
    /// </summary>
    public void OnToggleClicked(bool x)
    {

        Ontoggle = x;
        source = GetComponent<AudioSource>();
         if (!Ontoggle)
        {  
            source.PlayOneShot(buttonClickSound, 1.0f);
        }
        Ontoggle = true;
    }

    }
