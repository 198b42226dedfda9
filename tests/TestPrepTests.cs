/*
 * Checks that the test-prep REST call for id 630 returns JSON holding exactly one record with that
 * id and its standard's URL title.
 */
using UnityEngine;
using Xunit;

[Collection("server")]
public class TestPrepTests
{
    [Fact]
    public void CallingRestReturnsTheTopicsTestPrepRecords()
    {
        var testPrep = new GameObject("TestPrep", typeof(TestPrep)).GetComponent<TestPrep>();

        var records = (System.Collections.Generic.List<object>)MiniJSON.Json.Deserialize(testPrep.callingRest(630));

        var record = Assert.IsType<System.Collections.Generic.Dictionary<string, object>>(Assert.Single(records));
        // MiniJSON returns whole numbers as long, hence 630L.
        Assert.Equal(630L, record["testPrepId"]);
        Assert.Equal("CCSS.ELA-Literacy.L.5.2.a", record["urlTitle"]);
    }
}
