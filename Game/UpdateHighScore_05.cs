/*
 * Inserts the current ninja score into a five-entry high score table stored in PlayerPrefs, and
 * records the rank it reached in Globle.Position_Score. Start sets that rank to -1, so -1 means no
 * place was taken. The finish flag is set whether or not the table changed.
 */
using UnityEngine;

public class UpdateHighScore_05 : MonoBehaviour
{
    // Use this for initialization
    void Start ()
	{
		Globle.Position_Score = -1;
	}
	
    void OnGUI ()
	{
	}
	
	public void UpdateHighScore()
	{
		int ScoreCount = Globle.ScoreNumber;
		
		Globle.Score_Ninja_Array[0] = PlayerPrefs.GetInt("Score_Ninja_01");
		Globle.Score_Ninja_Array[1] = PlayerPrefs.GetInt("Score_Ninja_02");
		Globle.Score_Ninja_Array[2] = PlayerPrefs.GetInt("Score_Ninja_03");
		Globle.Score_Ninja_Array[3] = PlayerPrefs.GetInt("Score_Ninja_04");
		Globle.Score_Ninja_Array[4] = PlayerPrefs.GetInt("Score_Ninja_05");
		
		// ScoreCount is the table length in use; it must be between 1 and 5, and only a score that
		// beats the last entry is placed.
		if(Globle.Score_Ninja > Globle.Score_Ninja_Array[ScoreCount -1])
		{			
			for (int i = 0; i < ScoreCount; i++)
			{
				if(Globle.Score_Ninja > Globle.Score_Ninja_Array[i])
				{
					// Shifts the lower entries down by one: with [50,40,30,20,10] and a score of
					// 35, i is 2 and the table becomes [50,40,35,30,20].
					for (int j = ScoreCount - 1; j > i; j--)
					{
						Globle.Score_Ninja_Array[j] = Globle.Score_Ninja_Array[j -1];
					}
					
					Globle.Position_Score = i;
					
					Globle.Score_Ninja_Array[i] = Globle.Score_Ninja;
					
					break;
				}
			}
			
			PlayerPrefs.SetInt("Score_Ninja_01", (int)Globle.Score_Ninja_Array[0]);
			PlayerPrefs.SetInt("Score_Ninja_02", (int)Globle.Score_Ninja_Array[1]);
			PlayerPrefs.SetInt("Score_Ninja_03", (int)Globle.Score_Ninja_Array[2]);
			PlayerPrefs.SetInt("Score_Ninja_04", (int)Globle.Score_Ninja_Array[3]);
			PlayerPrefs.SetInt("Score_Ninja_05", (int)Globle.Score_Ninja_Array[4]);
		}
		
		Globle.FinishUpdateHighScore = true;
	}
}
