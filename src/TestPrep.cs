/*
 * Fetches test-prep data for an id through a TestPrepRestScript component and returns that
 * component's Results string; callingRest only forwards to Rest.
 */
using System.Collections;
using UnityEngine;
using System.Xml.Serialization;


public class TestPrep : MonoBehaviour
{

    private TestPrepRestScript tps;
    private int id;

    public System.Collections.ArrayList list1 = new System.Collections.ArrayList();

    public int getId()
    {
        return id;
    }

    public void setId(int id)
    {
        this.id = id;
    }






    public string callingRest(int id) {

        return Rest(id);
    }



    public string Rest(int id) {

        // The component is added once and cached in tps, so later calls reuse it instead of
        // stacking new components.
        if (tps == null)
            tps = this.gameObject.AddComponent(typeof(TestPrepRestScript)) as TestPrepRestScript;

        tps.RetrievingTestPrep(id);

     
        return tps.Results;


    }

}
//--------------End Of Class TestPrep----------
