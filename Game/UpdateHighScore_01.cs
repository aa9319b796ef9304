/*
 * Maintains the saved five-entry Score_Mogu high-score table in PlayerPrefs and reports where the
 * latest score landed through Globle.Position_Score, with -1 meaning it did not place.
 */
using UnityEngine;

[System.Serializable]
public class UpdateHighScore_01
 : MonoBehaviour
{
	
	public void  Start (){
		Globle.Position_Score = -1;
		
	}
	
	public void  OnGUI (){
    }

	public void  UpdateHighScore (){
		
		string iphone = Globle.iphoneVersion;
		Globle.Position_Score = -1;
		int ScoreNumber = Globle.ScoreNumber;
		Globle.Score_Mogu_Array[0] = PlayerPrefs.GetInt("Score_Mogu_01");
		Globle.Score_Mogu_Array[1] = PlayerPrefs.GetInt("Score_Mogu_02");
		Globle.Score_Mogu_Array[2] = PlayerPrefs.GetInt("Score_Mogu_03");
		Globle.Score_Mogu_Array[3] = PlayerPrefs.GetInt("Score_Mogu_04");
		Globle.Score_Mogu_Array[4] = PlayerPrefs.GetInt("Score_Mogu_05");
		
		// Entry ScoreNumber-1 is the lowest one kept, so ScoreNumber must be at least 1. When the
		// score beats that entry, the first lower entry is found, the entries below it shift down
		// one place, and the score is written there. For example, [90,70,50,30,10] with a score of
		// 60 becomes [90,70,60,50,30], and Position_Score becomes 2.
		if(Globle.Score_Mogu > Globle.Score_Mogu_Array[ScoreNumber-1]){
            int i;
            for (i = 0; i < ScoreNumber; i++ )
            {
                if (Globle.Score_Mogu > Globle.Score_Mogu_Array[i])
                {
                    int j;
                    for (j = ScoreNumber - 1; j > i; j--)
                        Globle.Score_Mogu_Array[j] = Globle.Score_Mogu_Array[j - 1];
			
                    Globle.Position_Score = i;
                    Globle.Score_Mogu_Array[i] = Globle.Score_Mogu;
				break;
			}
		        
            }

		// The table is written back only when the score placed.
		PlayerPrefs.SetInt("Score_Mogu_01",(int) Globle.Score_Mogu_Array[0]);
		PlayerPrefs.SetInt("Score_Mogu_02",(int) Globle.Score_Mogu_Array[1]);
		PlayerPrefs.SetInt("Score_Mogu_03",(int) Globle.Score_Mogu_Array[2]);
		PlayerPrefs.SetInt("Score_Mogu_04",(int) Globle.Score_Mogu_Array[3]);
		PlayerPrefs.SetInt("Score_Mogu_05",(int) Globle.Score_Mogu_Array[4]);
		PlayerPrefs.SetInt("Score_Mogu_06",(int) Globle.Score_Mogu_Array[5]);
	}
		
		int Score = 600;
		if ( PlayerPrefs.GetInt("Score_Mogu_01") > Score ) {
		}
		// This flag is set on every call, whether the score placed or not.
		Globle.FinishUpdateHighScore = true;
		
	}
}
