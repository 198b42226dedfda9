/*
 * Checks the menu scene reached from the title: saved scores and stars per topic, locks that stay
 * until the purchase flag is set, the topic taps that open a session with its question id and
 * title, sections that open one at a time, and the radio buttons for session length. Each test
 * builds a fresh App, which clears PlayerPrefs and resets StudyPlanManager's statics. Saved values
 * and lengths are set before the first tap, so the menu reads them when it is drawn.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[Collection("server")]
public class MenuTests
{
    [Fact]
    public void TitleOpensTheMenu()
    {
        var app = new App();

        // The title's tap loads build index 1, which the host prints as "scene 1".
        Assert.Contains("scene 1", app.Do("click Start_Button.OnMouseDown"));
        Assert.Equal(1, app.Player.Scene);
    }

    [Fact]
    public void MenuShowsSavedScoresAndStarsKeepsLocksAndRestoresTheLength()
    {
        var app = new App();
        // These are saved before the menu opens: result11 and result12 fill the first controller's
        // two score labels, and stars12 set to "done" gives it a star.
        PlayerPrefs.SetFloat("result11", 80);
        PlayerPrefs.SetFloat("result12", 70);
        PlayerPrefs.SetString("stars12", "done");
        // A stored length of 20 is expected to check radioButton2 alone once the menu starts.
        StudyPlanManager.toggleButtonValue = 20;

        var menu = app.Do("click Start_Button.OnMouseDown");

        Assert.Contains("studyPlanScoreController.rezultTexts[0] = 80%", menu);
        Assert.Contains("studyPlanScoreController.rezultTexts[1] = 70%", menu);
        Assert.Contains("studyPlanScoreController.galaxyStar sprite = star", menu);
        // A topic with no saved result shows "-" instead of a percentage.
        Assert.Contains("studyPlanScoreControllerL.rezultTexts[0] = -", menu);
        Assert.DoesNotContain("studyPlanScoreController2.galaxyStar sprite", menu);
        // Unpaid, so no lock sprite is hidden while the menu is drawn.
        Assert.DoesNotContain("hidden StudyPlanManager.LockSprites", menu);
        Assert.False(StudyPlanManager.isAvaliable);
        var manager = app.Script<StudyPlanManager>();
        Assert.Equal((false, true, false), (manager.radioButton1.isOn, manager.radioButton2.isOn, manager.radioButton3.isOn));
    }

    [Fact]
    public void UnpaidTopicTapAsksForThePurchaseAndStaysLocked()
    {
        var app = new App();

        // OpenTopic taps the title and then the topic; the second tap below checks that asking
        // again still leaves the menu in scene 1.
        var screen = app.OpenTopic("onSynonymsClick");
        app.Do("click StudyPlanManager.onSynonymsClick");

        Assert.Contains("purchase asked 5th_grade_language_arts", screen);
        Assert.Equal(1, app.Player.Scene);
        // Synonyms sits at index 9 in the handler list further down, and its lock LockSprites[9]
        // stays shown.
        Assert.True(app.Player.Find("StudyPlanManager.LockSprites[9]").activeSelf);
        Assert.False(StudyPlanManager.isAvaliable);
    }

    [Fact]
    public void PaidTopicTapUnlocksAndOpensItsSession()
    {
        var app = new App(paid: true);

        var menu = app.Do("click Start_Button.OnMouseDown");
        var session = app.Do("click StudyPlanManager.onSynonymsClick");

        // Paid, the menu hides the locks while it is drawn, up to LockSprites[20] for the 21st
        // topic.
        Assert.Contains("hidden StudyPlanManager.LockSprites[20]", menu);
        Assert.Contains("scene 2", session);
        // The tap stores the topic's id in the static question_id, 644 for Synonyms.
        Assert.Equal(644, StudyPlanManager.question_id);
        Assert.Contains("studySessionManager.titleText1 = Synonyms", session);
    }

    [Fact]
    public void EachTopicHandlerOpensItsOwnTopicWithItsTitle()
    {
        // Each topic handler with the question id it stores and the title the session screen
        // shows; the ids are not in order (704 comes between 633 and 634), so every pair is listed
        // and checked.
        var handlers = new (string handler, int id, string title)[]
        {
            ("OnPunctuationforItemsinaSeriesClick", 630, "Punctuation for Items in a Series"),
            ("OnPerfectTenseVerbsClick", 631, "Perfect Tense Verbs"),
            ("OnFunctionofConjunctionsClick", 632, "Function of Conjunctions"),
            ("onFunctionofPrepositionsQuizClick", 633, "Function of Prepositions Quiz"),
            ("onConjunctionPrepositionInterjectionClick", 704, "Conjunction, Preposition, Interjection"),
            ("onPunctuationforTitlesofWorksClick", 634, "Punctuation for Titles of Works"),
            ("onRecognizingShiftsinVerbTenseClick", 643, "Recognizing Shifts in Verb Tense"),
            ("onVerbTenseClick", 645, "Verb Tense"),
            ("onAntonymsClick", 635, "Antonyms"),
            ("onSynonymsClick", 644, "Synonyms"),
            ("onHomographsClick", 702, "Homographs"),
            ("onUsingContextCluesClick", 636, "Using Context Clues"),
            ("onVocabularyGreekandLatinAffixesandRootsClick", 637, "Vocabulary: Greek and Latin Affixes and Roots"),
            ("onIdiomsClick", 638, "Idioms"),
            ("onProverbsClick", 641, "Proverbs"),
            ("onInterpretingMetaphorsClick", 639, "Interpreting Metaphors"),
            ("onInterpretingSimilesClick", 640, "Interpreting Similes"),
            ("onReviewofFigurativeSpeechSimileMetaphorIdiomClick", 703, "Review of Figurative Speech (Simile, Metaphor, Idiom)"),
            ("onUsingunderliningquotationsitalicsClick", 1233, "Using underlining quotations italics"),
            ("onSpellgradeappropriatewordscorrectlyClick", 1220, "Spell Grade-Appropriate Words Correctly"),
            ("onUseacommatoseparatetherestofthesentenceClick", 1293, "Use a Comma to Separate the Rest of the Sentence"),
        };
        // One paid app serves all 21 handlers: after each tap the session's back arrow returns to
        // the menu, so the next handler is clicked from the menu.
        var app = new App(paid: true);
        app.Do("click Start_Button.OnMouseDown");

        foreach (var (handler, id, title) in handlers)
        {
            var session = app.Do("click StudyPlanManager." + handler);
            Assert.Equal(id, StudyPlanManager.question_id);
            Assert.Contains("studySessionManager.titleText1 = " + title, session);
            app.Do("click studySessionManager.onArrowClicked");
        }
    }

    [Fact]
    public void SectionsOpenOneAtATimeAndCloseAgain()
    {
        var app = new App();
        app.Do("click Start_Button.OnMouseDown");

        // The argument names the header tapped; its panel opens and the header sprite turns to
        // button2.
        var language = app.Do("click StudyPlanManager.onLanguageClicked topPanels[0]");
        // Opening a second section closes the first and resets its header sprite to button1.
        var writing = app.Do("click StudyPlanManager.onWritingCliked topPanels[1]");
        // Tapping the header of the open section again closes it.
        var closed = app.Do("click StudyPlanManager.onWritingCliked topPanels[1]");
        // A drag on the scroll view is only expected to set onscrollDrag, which is checked at the
        // end.
        app.Do("click StudyPlanManager.OnScrollDragged ScrollView");

        Assert.Contains("shown StudyPlanManager.panelsArray[0]", language);
        Assert.Contains("StudyPlanManager.topPanels[0] sprite = button2", language);
        Assert.Contains("shown StudyPlanManager.panelsArray[1]", writing);
        Assert.Contains("hidden StudyPlanManager.panelsArray[0]", writing);
        Assert.Contains("StudyPlanManager.topPanels[0] sprite = button1", writing);
        Assert.Contains("hidden StudyPlanManager.panelsArray[1]", closed);
        Assert.Contains("StudyPlanManager.topPanels[1] sprite = button1", closed);
        Assert.True(app.Script<StudyPlanManager>().onscrollDrag);
    }

    [Fact]
    public void ResetAllPanelsLeavesPanelsOfTheSameTag()
    {
        var app = new App();
        app.Do("click Start_Button.OnMouseDown");
        app.Do("click StudyPlanManager.onLanguageClicked topPanels[0]");
        var manager = app.Script<StudyPlanManager>();

        // The panel passed in is the open one: it is expected to stay open, its header to keep
        // button2, and onClick3 to stay false.
        manager.resetAllPanels(manager.panelsArray[0]);

        Assert.True(manager.panelsArray[0].activeSelf);
        Assert.Equal("button2", manager.topPanels[0].GetComponent<UnityEngine.UI.Image>().sprite.name);
        Assert.False(manager.onClick3);
    }

    [Fact]
    public void SessionLengthIsPickedInTheSettingsPanel()
    {
        var app = new App();
        app.Do("click Start_Button.OnMouseDown");

        var settings = app.Do("click StudyPlanManager.ClickQuestionSettings");
        // radioButton3 is checked and radioButton1 cleared before submit, which leaves 30 as the
        // stored length.
        app.Do("toggle StudyPlanManager.radioButton3 on");
        app.Do("toggle StudyPlanManager.radioButton1 off");
        var submitted = app.Do("click StudyPlanManager.OnSubmit");

        Assert.Contains("shown StudyPlanManager.questionSelectionPanel", settings);
        Assert.Contains("hidden StudyPlanManager.questionSelectionPanel", submitted);
        Assert.Equal(30, StudyPlanManager.toggleButtonValue);
        // Submit hides the panel and sets canvas1's alpha back to 1.
        Assert.Equal(1, app.Script<StudyPlanManager>().canvas1.GetComponent<CanvasGroup>().alpha);
    }

    [Fact]
    public void RadioRulesFirstCheckedWinsNoneFallsBackToTenAndStartRestoresThirty()
    {
        var app = new App();
        // 30 stored before the menu opens makes Start check only radioButton3.
        StudyPlanManager.toggleButtonValue = 30;
        app.Do("click Start_Button.OnMouseDown");
        var manager = app.Script<StudyPlanManager>();
        Assert.Equal((false, false, true), (manager.radioButton1.isOn, manager.radioButton2.isOn, manager.radioButton3.isOn));

        // With radioButton2 and radioButton3 both on, submit stores 20: of the checked buttons,
        // the first in order 1, 2, 3 wins.
        app.Do("toggle StudyPlanManager.radioButton2 on");
        app.Do("click StudyPlanManager.OnSubmit");
        Assert.Equal(20, StudyPlanManager.toggleButtonValue);

        app.Do("toggle StudyPlanManager.radioButton2 off");
        // Clearing the last checked button leaves none on, so radioButton1 is turned back on and
        // the length falls back to 10.
        var none = app.Do("toggle StudyPlanManager.radioButton3 off");
        Assert.Contains("StudyPlanManager.radioButton1 on", none);
        Assert.Equal(10, StudyPlanManager.toggleButtonValue);
    }

    [Fact]
    public void BackFromTheMenuGoesToTheTitle()
    {
        var app = new App();
        app.Do("click Start_Button.OnMouseDown");
        // The menu's back arrow and the Escape key both return to the title, build index 0.
        Assert.Contains("scene 0", app.Do("click StudyPlanManager.onArrowClicked"));

        app.Do("click Start_Button.OnMouseDown");
        Assert.Contains("scene 0", app.Do("key Escape"));
    }
}
