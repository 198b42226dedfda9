/*
 * Shows and records the last three study-session results for one topic, keeping them in
 * PlayerPrefs under fixed keys and mirroring them in UI Text and Image elements. Awake loads the
 * stored slots into static arrays and fills the labels, but only when the topic id taken from
 * StudyPlanManager.question_id is 630. Each Save method pushes one new value into slot 0 of its
 * array, shifts older values down, writes all three slots back and refreshes the labels.
 * float.MaxValue (for numbers) and the empty string (for dates and stars) mark an empty slot,
 * which displays as "-". The button handlers play a sound and then switch scenes, or show and hide
 * a pop-up or standards panel while dimming and locking the main canvas.
 */
using UnityEngine;
using System.Net;
using System.Xml.Serialization;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class studySessionManager:MonoBehaviour{
		/// <summary>
		/// Set to this instance in Awake, so other scripts can reach the Save methods through it.
		/// </summary>
		public static studySessionManager instance;
		public Text[] rezultTexts;
		/// <summary>
		/// Holds the result of the last CheckForInternetConnection call made by
		/// onStudySessionClicked.
		/// </summary>
		public bool netAvailable;
		private WWW webRequest;

		//*****************************************************

		public float overAllScore;
		/// <summary>
		/// This field and overAllScore get float.MaxValue from PlayerPrefs when no result was
		/// saved, and that value is shown as "-".
		/// </summary>
		public float lastSessionScore;

		/// <summary>
		/// These three-slot arrays are static, so they outlive scene loads and are shared by every
		/// instance. Index 0 holds the newest session and index 2 the oldest, and float.MaxValue
		/// means an empty slot.
		/// </summary>
		public static float[]Scores=new float[3];
		public static float[]tot_qustns=new float[3];
		public static float[]correct_qustns=new float[3];
		/// <summary>
		/// Dates use the same newest-first order, with an empty string marking an unused slot.
		/// </summary>
		public static string[]date=new string[3];
		/// <summary>
		/// A slot whose value is exactly "done" earns a star; any other string, including an empty
		/// one, shows no star.
		/// </summary>
		public static string[]stars=new string[3];
		public Text[]dates;
		public Text[]no_of_qustns;
		public Text[]sesionScores;
		public GameObject[]galaxyStars;
		public GameObject galaxyStar1;
		public GameObject Canvas1;
		public Sprite star;

		public Text titleText1;
		/// <summary>
		/// Topic id copied from StudyPlanManager.question_id in Awake; SetTitles and
		/// OnCoreStandards choose their text by it.
		/// </summary>
		public int titleId1;
		public GameObject pop_up_panel;

		AudioSource source;
		public AudioClip buttonClickSound;
		public AudioClip buttonClickSound1;
		public AudioClip backSound;
		public GameObject core_standarrds_panel;
		public Text ccodeText1;
		public GameObject scrollView;
		public bool scrollDrag;
		public static bool libraryAvail=false;

		//*****************************************************
		void Awake(){
		// Resets the scrollbar when the scene starts, as OnCoreStandardsOk does when the standards
		// panel closes.
		scrollView.GetComponent<Scrollbar> ().value = 1;

		titleId1=StudyPlanManager.question_id;
				source = GetComponent<AudioSource>();

					instance = this;

			// Stored results are loaded and shown only for this topic id. For any other id the
			// labels keep their scene setup and the static arrays keep their current contents.
			if(titleId1==630){
				SetTitles(titleId1);
				Debug.Log("SetTitle..id"+titleId1);
			// Using float.MaxValue as the default means a missing key gives the empty-slot marker,
			// so the label shows "-" instead of a number.
			overAllScore= PlayerPrefs.GetFloat("result11",float.MaxValue);
			lastSessionScore= PlayerPrefs.GetFloat("result12",float.MaxValue);
				rezultTexts[0].text=overAllScore==float.MaxValue?"-":overAllScore.ToString()+"%";
				rezultTexts[1].text=lastSessionScore==float.MaxValue?"-":lastSessionScore.ToString()+"%";



			Scores[0]= PlayerPrefs.GetFloat("score11",float.MaxValue);
			Scores[1]= PlayerPrefs.GetFloat("score12",float.MaxValue);
			Scores[2]= PlayerPrefs.GetFloat("score13",float.MaxValue);


				tot_qustns[0]= PlayerPrefs.GetFloat("tot_qustns11",float.MaxValue);
				tot_qustns[1]= PlayerPrefs.GetFloat("tot_qustns12",float.MaxValue);
				tot_qustns[2]= PlayerPrefs.GetFloat("tot_qustns13",float.MaxValue);


				correct_qustns[0]= PlayerPrefs.GetFloat("correct_qustns11",float.MaxValue);
				correct_qustns[1]= PlayerPrefs.GetFloat("correct_qustns12",float.MaxValue);
				correct_qustns[2]= PlayerPrefs.GetFloat("correct_qustns13",float.MaxValue);


				Debug.Log("yeah"+tot_qustns[0]+"ere"+tot_qustns[1]+"mskmfckd"+tot_qustns[2]);

			// The loop runs to the length of the Text array, so sesionScores must have no more
			// than three entries or Scores is indexed out of range.
			for(int i=0;i<sesionScores.Length;i++){
				sesionScores[i].text=(Scores[i]==float.MaxValue)?"-":Scores[i].ToString()+"%";
				}
			for(int i=0;i<no_of_qustns.Length;i++){
				// Only the total slot decides whether the label is blanked. For example, 7 correct
				// out of 10 shows "7 of 10".
				no_of_qustns[i].text=(tot_qustns[i]==float.MaxValue)?"-":correct_qustns[i].ToString()+" of "+tot_qustns[i].ToString();
				}


			date[0]= PlayerPrefs.GetString("date11",string.Empty);
			date[1]= PlayerPrefs.GetString("date12",string.Empty);
			date[2]= PlayerPrefs.GetString("date13",string.Empty);
			// Here the bound is the data array, so dates must hold at least three Text elements.
			for(int i=0;i<date.Length;i++){
					dates[i].text=date[i]==string.Empty?"-":date[i];
				}

			stars[0]= PlayerPrefs.GetString("stars11",string.Empty);
			stars[1]= PlayerPrefs.GetString("stars12",string.Empty);
			stars[2]= PlayerPrefs.GetString("stars13",string.Empty);
			for(int i=0;i<stars.Length;i++){
				// A "done" slot gets the star sprite and a white tint; any other slot has its
				// sprite cleared and keeps its current colour.
				if(stars[i]=="done"){
					galaxyStars[i].GetComponent<Image>().sprite=star;
					galaxyStars[i].GetComponent<Image>().color=Color.white;
					}else
						galaxyStars[i].GetComponent<Image>().sprite=null;
			}

			// The single summary star lights up if any of the three sessions earned one, and the
			// same state is written to studyPlanScoreController.starString.
			if(stars[0]=="done" || stars[1]=="done" || stars[2]=="done"){
				galaxyStar1.GetComponent<Image>().sprite=star;
				galaxyStar1.GetComponent<Image>().color=Color.white;
				studyPlanScoreController.starString="done";
				}else{
					galaxyStar1.GetComponent<Image>().sprite=null;
					studyPlanScoreController.starString=string.Empty;
					}
			}
			bool isPurchased=ObscuredPrefs.GetBool("5th_grade_language_arts", false);
    }


	//*****************************************************

	public void SaveoverAllScore(float rezult){
	    // Passing float.MaxValue shows "-" and stores the marker, which Awake later reads back as
	    // an empty result.
	    rezultTexts[0].text= (rezult == float.MaxValue)?"-":rezult.ToString()+"%";

		PlayerPrefs.SetFloat("result11",rezult);
	}

	//*****************************************************

	public void SavelastSessionScore(float rezult){
			// Works like SaveoverAllScore for the last-session key and label, but stores the value
			// before updating the text.
			PlayerPrefs.SetFloat("result12",rezult);
		    rezultTexts[1].text= (rezult == float.MaxValue)?"-":rezult.ToString()+"%";
	}

	//*****************************************************

	public void onStudySessionClicked(){
		source.PlayOneShot(buttonClickSound, 1f);
		// The check blocks until the DNS lookup returns or fails. On success the canvas is
		// restored and scene 3 loads; otherwise the canvas is dimmed and locked and the pop-up
		// stays open until OnPop_up_Button undoes this.
		netAvailable=CheckForInternetConnection();
		if(netAvailable==true){
			Canvas1.GetComponent<CanvasGroup>().alpha=1;
			Canvas1.GetComponent<CanvasGroup>().interactable=true;
				SceneManager.LoadScene(3);
		}else{
			Canvas1.GetComponent<CanvasGroup>().alpha=.5f;
					Canvas1.GetComponent<CanvasGroup>().interactable=false;
					pop_up_panel.SetActive(true);
			}
		}

	//Function for checking internet connection
	public static bool CheckForInternetConnection() { 
	    // Any exception while resolving the fixed host name counts as no connection. Only name
	    // resolution is tested, not a connection to the host.
	    try { 
			Dns.GetHostEntry("www.google.com"); 
	        return true; 
	    } 
	    catch { 
	        return false; 
	    } 
	} 

	//*****************************************************

	public void onArrowClicked(){
		SceneManager.LoadScene(1);
		source.PlayOneShot(backSound, 1f);
	}

	//*****************************************************

	public void SaveSessionScores(float rezult){
			// All four branches end in the same newest-first shift: slot 2 takes slot 1, slot 1
			// takes slot 0, slot 0 takes the new value, and the oldest value is dropped. For
			// example, stored 80, 70, 60 plus a new 90 gives 90, 80, 70, and from three empty
			// slots a 90 gives 90, empty, empty.
			if(Scores[0]==float.MaxValue && Scores[1]==float.MaxValue && Scores[2]==float.MaxValue){
					Scores[0]=rezult;
					}else if(Scores[2]==float.MaxValue && Scores[1]==float.MaxValue){
						Scores[1]=Scores[0];
						Scores[0]=rezult;
						}else if(Scores[2]==float.MaxValue){
							Scores[2]=Scores[1];
							Scores[1]=Scores[0];
							Scores[0]=rezult;
							}else {
							Scores[2]=Scores[1];
							Scores[1]=Scores[0];
							Scores[0]=rezult;
							}
		    // All three keys are rewritten on every call, so PlayerPrefs matches the array order.
		    PlayerPrefs.SetFloat("score11",Scores[0]);
		    PlayerPrefs.SetFloat("score12",Scores[1]);
		      PlayerPrefs.SetFloat("score13",Scores[2]);

		for(int i=0;i<sesionScores.Length;i++){
		  // Null labels are skipped, so this can run in a scene where some labels are unassigned.
		  if(sesionScores[i]!=null)
			sesionScores[i].text=(Scores[i]==float.MaxValue)?"-":Scores[i].ToString()+"%";
			}

	}

	//*****************************************************

	public void saveNoOfQustns(float rezult1,float rezult){
			// The total-question array decides the branch, and correct_qustns shifts alongside it
			// so each slot keeps its pair. Note the parameter order: rezult1 is the correct count
			// and rezult the total. For example, saveNoOfQustns(8, 10) puts 10 in tot_qustns[0]
			// and 8 in correct_qustns[0], which shows as "8 of 10".
			if(tot_qustns[0]==float.MaxValue && tot_qustns[1]==float.MaxValue && tot_qustns[2]==float.MaxValue){
					tot_qustns[0]=rezult;
					correct_qustns[0]=rezult1;
					}else if(tot_qustns[2]==float.MaxValue && tot_qustns[1]==float.MaxValue){
						tot_qustns[1]=tot_qustns[0];
						tot_qustns[0]=rezult;
						correct_qustns[1]=correct_qustns[0];
						correct_qustns[0]=rezult1;
						}else if(tot_qustns[2]==float.MaxValue){
							tot_qustns[2]=tot_qustns[1];
							tot_qustns[1]=tot_qustns[0];
							tot_qustns[0]=rezult;
							correct_qustns[2]=correct_qustns[1];
							correct_qustns[1]=correct_qustns[0];
							correct_qustns[0]=rezult1;
							}else {
							tot_qustns[2]=tot_qustns[1];
							tot_qustns[1]=tot_qustns[0];
							tot_qustns[0]=rezult;
							correct_qustns[2]=correct_qustns[1];
							correct_qustns[1]=correct_qustns[0];
							correct_qustns[0]=rezult1;
							}
		    PlayerPrefs.SetFloat("tot_qustns11",tot_qustns[0]);
		    PlayerPrefs.SetFloat("tot_qustns12",tot_qustns[1]);
		      PlayerPrefs.SetFloat("tot_qustns13",tot_qustns[2]);
		    PlayerPrefs.SetFloat("correct_qustns11",correct_qustns[0]);
		    PlayerPrefs.SetFloat("correct_qustns12",correct_qustns[1]);
		      PlayerPrefs.SetFloat("correct_qustns13",correct_qustns[2]);

		for(int i=0;i<no_of_qustns.Length;i++){
		  if(no_of_qustns[i]!=null)
			no_of_qustns[i].text=(tot_qustns[i]==float.MaxValue)?"-":correct_qustns[i].ToString()+" of "+tot_qustns[i].ToString();
			}
	}

	//*****************************************************

	public void SaveDates(string rezult){
			// Uses the same shift as SaveSessionScores, with the empty string as the empty-slot
			// marker. Passing an empty string as the new date creates a slot that later shows "-".
			if(date[0]==string.Empty && date[1]==string.Empty && date[2]==string.Empty){
					date[0]=rezult;
					}else if(date[2]==string.Empty && date[1]==string.Empty){
						date[1]=date[0];
						date[0]=rezult;
						}else if(date[2]==string.Empty){
							date[2]=date[1];
							date[1]=date[0];
							date[0]=rezult;
							}else {
							date[2]=date[1];
							date[1]=date[0];
							date[0]=rezult;
							}
		PlayerPrefs.SetString("date11",date[0]);
		PlayerPrefs.SetString("date12",date[1]);
		PlayerPrefs.SetString("date13",date[2]);

		for(int i=0;i<date.Length;i++){
		  if(dates[i]!=null)
			dates[i].text=(date[i]==string.Empty)?"-":date[i];
			}

	}

	//*****************************************************

	public void SaveGalaxyStars(Sprite rezult1,string rezult){
			// Stars shift like the other arrays; passing "done" marks the newest session as
			// starred, and any other value marks it as not starred.
			if(stars[0]==string.Empty && stars[1]==string.Empty && stars[2]==string.Empty){
					stars[0]=rezult;
					}else if(stars[2]==string.Empty && stars[1]==string.Empty){
						stars[1]=stars[0];
						stars[0]=rezult;
						}else if(stars[2]==string.Empty){
							stars[2]=stars[1];
							stars[1]=stars[0];
							stars[0]=rezult;
							}else {
							stars[2]=stars[1];
							stars[1]=stars[0];
							stars[0]=rezult;
							}
		PlayerPrefs.SetString("stars11",stars[0]);
		PlayerPrefs.SetString("stars12",stars[1]);
		PlayerPrefs.SetString("stars13",stars[2]);

		for(int i=0;i<stars.Length;i++){
			if(stars[i]=="done"){
					Debug.Log("done");
					// Starred slots get the sprite passed in as rezult1 rather than the star
					// field, and their colour is left unchanged.
					if(galaxyStars[i]!=null)
							galaxyStars[i].GetComponent<Image>().sprite=rezult1;
					}else{
					  if(galaxyStars[i]!=null){
							galaxyStars[i].GetComponent<Image>().sprite=null;
							}
					}
				  }

		// The summary star follows the same rule as in Awake: it lights up if any slot is "done".
		if(stars[0]=="done" || stars[1]=="done" || stars[2]=="done"){
				if(galaxyStar1!=null){
					galaxyStar1.GetComponent<Image>().sprite=star;
					galaxyStar1.GetComponent<Image>().color=Color.white;
					}
				}else{
				 if(galaxyStar1!=null){
					galaxyStar1.GetComponent<Image>().sprite=null;
					}
				}

	}

	//*****************************************************
	public void SetTitles(int id){
		Debug.Log("titleId"+id);
				// Each id is tested on its own. An id with no match leaves titleText1 unchanged,
				// and a null titleText1 is skipped for every id.
				if(id==630){
					if(titleText1!=null)
						titleText1.text="Punctuation for Items in a Series";
						
						};
				if(id==631){
					if(titleText1!=null)
						titleText1.text="Perfect Tense Verbs";
						};
				if(id==632){
					if(titleText1!=null)
						titleText1.text="Function of Conjunctions";
						};
				if(id==633){
					if(titleText1!=null)
						titleText1.text="Function of Prepositions Quiz";
						};
				if(id==704){
					if(titleText1!=null)
						titleText1.text="Conjunction, Preposition, Interjection";
						};
				if(id==634){
					if(titleText1!=null)
						titleText1.text="Punctuation for Titles of Works";
						};
				if(id==643){
					if(titleText1!=null)
						titleText1.text="Recognizing Shifts in Verb Tense";
						};
				if(id==645){
					if(titleText1!=null)
						titleText1.text="Verb Tense";
						};
				if(id==635){
					if(titleText1!=null)
						titleText1.text="Antonyms";
						};
				if(id==644){
					if(titleText1!=null)
						titleText1.text="Synonyms";
						};
				if(id==702){
					if(titleText1!=null)
						titleText1.text="Homographs";
						};
				if(id==636){
					if(titleText1!=null)
						titleText1.text="Using Context Clues";
						};
				if(id==637){
					if(titleText1!=null)
						titleText1.text="Vocabulary: Greek and Latin Affixes and Roots";
						};
				if(id==638){
					if(titleText1!=null)
						titleText1.text="Idioms";
						};
				if(id==641){
					if(titleText1!=null)
						titleText1.text="Proverbs";
						};
				if(id==639){
					if(titleText1!=null)
						titleText1.text="Interpreting Metaphors";
						};
				if(id==640){
					if(titleText1!=null)
						titleText1.text="Interpreting Similes";
						};
				if(id==703){
					if(titleText1!=null)
						titleText1.text="Review of Figurative Speech (Simile, Metaphor, Idiom)";
						};
				if(id==1233){
					if(titleText1!=null)
						titleText1.text="Using underlining quotations italics";
						};
				if(id==1220){
					if(titleText1!=null)
						titleText1.text="Spell Grade-Appropriate Words Correctly";
						};
				if(id==1293){
					if(titleText1!=null)
						titleText1.text="Use a Comma to Separate the Rest of the Sentence";
						};
		}

	//*****************************************************
	public void OnPop_up_Button(){
		// Undoes the dimming from onStudySessionClicked by hiding the pop-up and making the canvas
		// fully visible and interactive again.
		source.PlayOneShot(buttonClickSound1, 1f);
			pop_up_panel.gameObject.SetActive(false);
	        Canvas1.GetComponent<CanvasGroup>().alpha=1;
	        Canvas1.GetComponent<CanvasGroup>().interactable=true;
		}

	//*****************************************************
	public void OnCoreStandards(){
		// Shows the standards panel while the main canvas is dimmed and locked; OnCoreStandardsOk
		// reverses this.
		source.PlayOneShot(buttonClickSound1, 1f);
			core_standarrds_panel.SetActive(true);
	        Canvas1.GetComponent<CanvasGroup>().alpha=.5f;
	        Canvas1.GetComponent<CanvasGroup>().interactable=false;
				// The text is chosen by titleId1 as set in Awake, with no argument involved.
				// Several ids share the same standard text, and an unmatched id leaves ccodeText1
				// as it was.
				if(titleId1==630){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.2a - Use punctuation to separate items in a series.*";
						
						};
				if(titleId1==631){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.1b - Form and use the perfect verb tenses.";
						};
				if(titleId1==632){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.1a - Explain the function of conjunctions, prepositions, and interjections in general and their function in particular sentences.";
						};
				if(titleId1==633){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.1a - Explain the function of conjunctions, prepositions, and interjections in general and their function in particular sentences.";
						};
				if(titleId1==704){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.1a - Explain the function of conjunctions, prepositions, and interjections in general and their function in particular sentences.";
						};
				if(titleId1==634){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.2d - Use underlining, quotation marks, or italics to indicate titles of works.";
						};
				if(titleId1==643){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.1d - Recognize and correct inappropriate shifts in verb tense.*";
						};
				if(titleId1==645){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.1c - Use verb tense to convey various times, sequences, states, and conditions.";
						};
				if(titleId1==635){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5c - Use the relationship between particular words to better understand each of the words.";
						};
				if(titleId1==644){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5c - Use the relationship between particular words to better understand each of the words.";
						};
				if(titleId1==702){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5c - Use the relationship between particular words to better understand each of the words.";
						};

				if(titleId1==636){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.4a - Use context as a clue to the meaning of a word or phrase.";
						};
				if(titleId1==637){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.4b - Use common, grade-appropriate Greek and Latin affixes and roots as clues to the meaning of a word.";
						};
				if(titleId1==638){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5b - Recognize and explain the meaning of common idioms, adages, and proverbs.";
						};
				if(titleId1==641){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5b - Recognize and explain the meaning of common idioms, adages, and proverbs.";
						};
				if(titleId1==639){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5a - Interpret figurative language, including similes and metaphors, in context.";
						};
				if(titleId1==640){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5a - Interpret figurative language, including similes and metaphors, in context.";
						};
				if(titleId1==703){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.5a - Interpret figurative language, including similes and metaphors, in context.";
						};
				if(titleId1==1233){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.2d - Use underlining, quotation marks, or italics to indicate titles of works.";
						};
				if(titleId1==1220){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.2e - Spell grade-appropriate words correctly, consulting references as needed.";
						};
				if(titleId1==1293){
					if(ccodeText1!=null)
						ccodeText1.text="L.5.2b - Use a comma to separate an introductory element from the rest of the sentence.";
						};
		}

	//*****************************************************
	public void OnCoreStandardsOk(){
		// Resets the scroll position so the standards text starts at the same place the next time
		// the panel opens.
		scrollView.GetComponent<Scrollbar> ().value = 1;

		source.PlayOneShot(buttonClickSound1, 1f);
			core_standarrds_panel.SetActive(false);
	        Canvas1.GetComponent<CanvasGroup>().alpha=1;
	        Canvas1.GetComponent<CanvasGroup>().interactable=true;
		}

	//*****************************************************
	void Update(){
		//make it invisible once opened.....
		scrollView.GetComponent<CanvasGroup> ().alpha = 0;
		//here activate android back button
		if (Application.platform == RuntimePlatform.Android && Input.GetKey (KeyCode.Escape)) {
				// Loads the same scene index as onArrowClicked, but without the back sound.
				SceneManager.LoadScene (1);
		}
	}

	/// <summary>
	/// Sets scrollDrag and shows the given scroll bar's CanvasGroup. Update sets the scrollView
	/// CanvasGroup alpha to 0 every frame, so if scrollBar is that same object its alpha drops back
	/// to 0 on the next frame.
	/// </summary>
	public void OnScrollDragged(GameObject scrollBar){
		scrollDrag = true;
		//enable scroll bar
		scrollBar.GetComponent<CanvasGroup> ().alpha = 1;
	}
		}
