/*
 * Persists one integer: Save copies TestPrepQuestionComponent.score_saved into savedScore and
 * writes it as four binary bytes, which Load reads back into savedScore, leaving it unchanged when
 * no file exists.
 */
using UnityEngine;
using System.IO;
[System.Serializable]
public static class SaveLoad
{
	public static int savedScore;
	
	
	
	
	// This method stores a snapshot of gamestate
	public static void Save()
	{
		savedScore = TestPrepQuestionComponent.score_saved;
		var file = File.Create(Application.persistentDataPath + "/savedScore.gd");
		var writer = new BinaryWriter(file);
		writer.Write(savedScore);
		// Closing the writer also closes the file stream.
		writer.Close();
	}
	
// This method loads the saved score, if one was stored
    public static void Load()
    {
        if(File.Exists(Application.persistentDataPath + "/savedScore.gd"))
        {
            var file = File.Open(Application.persistentDataPath + "/savedScore.gd", FileMode.Open);
            var reader = new BinaryReader(file);
            // ReadInt32 reads the four bytes that Write(int) wrote.
            savedScore = reader.ReadInt32();
            reader.Close();
        }
    }
}
