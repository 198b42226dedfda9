/*
 * Checks that the score written by Save comes back through Load from a file in a fresh temporary
 * data directory, then restores the original data path.
 */
using System.IO;
using UnityEngine.StandIn;
using Xunit;

[Collection("server")]
public class SaveLoadTests
{
    [Fact]
    public void SaveAndLoadKeepTheLastScoreInAFileUnderPersistentDataPath()
    {
        var before = Engine.DataPath;
        Engine.DataPath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        try
        {
            // Load runs before anything is saved into the new directory, so the unchanged 5 shows
            // that Load keeps the current value when no file exists.
            SaveLoad.savedScore = 5;
            SaveLoad.Load();
            Assert.Equal(5, SaveLoad.savedScore);

            // Save takes its value from the quiz component's score_saved, not from savedScore, and
            // zeroing savedScore before Load proves that 85 came back from the file.
            TestPrepQuestionComponent.score_saved = 85;
            SaveLoad.Save();
            SaveLoad.savedScore = 0;
            SaveLoad.Load();

            Assert.Equal(85, SaveLoad.savedScore);
            Assert.True(File.Exists(Path.Combine(Engine.DataPath, "savedScore.gd")));
        }
        finally
        {
            // The temporary directory is removed recursively even when an assertion fails, and the
            // previous path is restored for later tests.
            Directory.Delete(Engine.DataPath, true);
            Engine.DataPath = before;
        }
    }
}
