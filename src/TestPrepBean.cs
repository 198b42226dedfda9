/*
 * Holds one test-prep link record: its own id, the id of the test prep it belongs to, a related
 * URL and that URL's title. Each value is read and written through a get/set pair with no checks,
 * so null strings and any int are stored as given.
 */
using UnityEngine;

//Bean class having variables followes with setters and getters.

public class TestPrepBean {

    private int id;
    private int testPrepId;
    private string relatedUrl;
    private string urlTitle;

    public int getId(){
        return id;
    }
    public int getTestPrepId()
    {
        return testPrepId;
    }
    public string getRelatedUrl()
    {
        return relatedUrl;
    }
    public string getUrlTitle()
    {
        return urlTitle;
    }
    public void setId(int id) 
    {
        this.id = id; 
    }
    public void setTestPrepId(int testPrepId)
    {
        this.testPrepId = testPrepId;
    }
    public void setRelatedUrl( string relatedUrl)
    {
        this.relatedUrl = relatedUrl;
    }
    public void setUrlTitle( string urlTitle) 
    {
        this.urlTitle = urlTitle;
    }
}
//------------------ End Of Class TestPrepBean-------------!
