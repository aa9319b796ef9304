/*
 * Inserts the round's score into the five stored PlayerPrefs scores, which are kept highest first.
 * It records the new rank in Globle.Position_Score for the score screen to blink.
 */
using UnityEngine;

[System.Serializable]
public class UpdateHighScore_03 : MonoBehaviour
{
   	

	
public void  Start ()
	{
		
	
				// -1 matches no row, so nothing blinks unless UpdateHighScore places the score.
				Globle.Position_Score = -1;
	}
	
	  public void OnGUI()
    {
	}
   
    public void UpdateHighScore()
	{   
	
        
        int iScoreNumber = Globle.ScoreNumber;

        Globle.Score_Zombie_Array[0] = PlayerPrefs.GetInt("Score_Zombie_01");
        Globle.Score_Zombie_Array[1] = PlayerPrefs.GetInt("Score_Zombie_02");
        Globle.Score_Zombie_Array[2] = PlayerPrefs.GetInt("Score_Zombie_03");
        Globle.Score_Zombie_Array[3] = PlayerPrefs.GetInt("Score_Zombie_04");
        Globle.Score_Zombie_Array[4] = PlayerPrefs.GetInt("Score_Zombie_05");



        // Only a score strictly above the last kept entry gets in, and a tie ranks below the
        // existing equal score. Example with ScoreNumber 5, stored 500,400,300,200,100 and a score
        // of 350: i is 2, 300 and 200 move to slots 3 and 4, 100 drops out, 350 goes in slot 2 and
        // Position_Score becomes 2.
        if (Globle.Score_Zombie > Globle.Score_Zombie_Array[iScoreNumber - 1])
        {
            for (int i = 0; i < iScoreNumber; i++)
            {
                if (Globle.Score_Zombie > Globle.Score_Zombie_Array[i])
				{
					for (int j = iScoreNumber - 1;j>i ;j--)
					{
						Globle.Score_Zombie_Array[j] = Globle.Score_Zombie_Array[j-1];
					}
					Globle.Position_Score = i;
					
					Globle.Score_Zombie_Array[i] = Globle.Score_Zombie;
				
                    break;
				}
            }

            PlayerPrefs.SetInt("Score_Zombie_01", (int)(Globle.Score_Zombie_Array[0]));
            PlayerPrefs.SetInt("Score_Zombie_02", (int)(Globle.Score_Zombie_Array[1]));
            PlayerPrefs.SetInt("Score_Zombie_03", (int)(Globle.Score_Zombie_Array[2]));
            PlayerPrefs.SetInt("Score_Zombie_04", (int)(Globle.Score_Zombie_Array[3]));
            PlayerPrefs.SetInt("Score_Zombie_05", (int)(Globle.Score_Zombie_Array[4]));

          
        }

		
		// Set whether or not the score entered the table.
		Globle.FinishUpdateHighScore = true;


	}
}
