/*
 * Holds one question record behind get and set methods: an id, the problem text, five choices, the
 * answer, the explanation, and image file names for the problem, each choice and the explanation.
 * The REST client creates one bean per record, fills it with one setter call per field and hands
 * the list of beans to the quiz component. Nothing here checks, converts or relates the values, so
 * each getter returns exactly what its setter last stored.
 */
using UnityEngine;

//Bean class for one question record from the rest url, variables followed with setters and getters.
//A choice or image the question does not have stays null.

public class QuestionPrepBean {

    /// <summary>
    /// Stays 0 until setId is called.
    /// </summary>
    private int id;
    private string problem;
    private string choice1;
    private string choice2;
    private string choice3;
    private string choice4;
    private string choice5;
    /// <summary>
    /// Stored as received; nothing here ties it to a choice or checks its form.
    /// </summary>
    private string answer;
    private string explained;
    /// <summary>
    /// File names only; the bean holds no image data.
    /// </summary>
    private string problemimageFileName;
    private string choice1imageFileName;
    private string choice2imageFileName;
    private string choice3imageFileName;
    private string choice4imageFileName;
    private string choice5imageFileName;
    private string explainedimageFileName;

    /// <summary>
    /// Each getter returns the field as it stands, the default when its setter was never called.
    /// </summary>
    public int getId(){
        return id;
    }
    public string getProblem()
    {
        return problem;
    }
    public string getChoice1()
    {
        return choice1;
    }
    public string getChoice2()
    {
        return choice2;
    }
    public string getChoice3()
    {
        return choice3;
    }
    public string getChoice4()
    {
        return choice4;
    }
    public string getChoice5()
    {
        return choice5;
    }
    public string getAnswer()
    {
        return answer;
    }
    public string getExplained()
    {
        return explained;
    }
    public string getProblemimageFileName()
    {
        return problemimageFileName;
    }
    public string getChoice1imageFileName()
    {
        return choice1imageFileName;
    }
    public string getChoice2imageFileName()
    {
        return choice2imageFileName;
    }
    public string getChoice3imageFileName()
    {
        return choice3imageFileName;
    }
    public string getChoice4imageFileName()
    {
        return choice4imageFileName;
    }
    public string getChoice5imageFileName()
    {
        return choice5imageFileName;
    }
    public string getExplainedimageFileName()
    {
        return explainedimageFileName;
    }
    /// <summary>
    /// Setters accept any value without checks; a second call replaces the first, so a bean can be
    /// refilled in place.
    /// </summary>
    public void setId(int id)
    {
        this.id = id;
    }
    public void setProblem(string problem)
    {
        this.problem = problem;
    }
    public void setChoice1(string choice1)
    {
        this.choice1 = choice1;
    }
    public void setChoice2(string choice2)
    {
        this.choice2 = choice2;
    }
    public void setChoice3(string choice3)
    {
        this.choice3 = choice3;
    }
    public void setChoice4(string choice4)
    {
        this.choice4 = choice4;
    }
    public void setChoice5(string choice5)
    {
        this.choice5 = choice5;
    }
    public void setAnswer(string answer)
    {
        this.answer = answer;
    }
    public void setExplained(string explained)
    {
        this.explained = explained;
    }
    public void setProblemimageFileName(string problemimageFileName)
    {
        this.problemimageFileName = problemimageFileName;
    }
    public void setChoice1imageFileName(string choice1imageFileName)
    {
        this.choice1imageFileName = choice1imageFileName;
    }
    public void setChoice2imageFileName(string choice2imageFileName)
    {
        this.choice2imageFileName = choice2imageFileName;
    }
    public void setChoice3imageFileName(string choice3imageFileName)
    {
        this.choice3imageFileName = choice3imageFileName;
    }
    public void setChoice4imageFileName(string choice4imageFileName)
    {
        this.choice4imageFileName = choice4imageFileName;
    }
    public void setChoice5imageFileName(string choice5imageFileName)
    {
        this.choice5imageFileName = choice5imageFileName;
    }
    public void setExplainedimageFileName(string explainedimageFileName)
    {
        this.explainedimageFileName = explainedimageFileName;
    }
}
//------------------ End Of Class QuestionPrepBean-------------!
