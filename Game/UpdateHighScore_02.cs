/*
 * Merges the last run's score into the five stored high scores and marks where it landed.
 */
using UnityEngine;

public class UpdateHighScore_02 : MonoBehaviour 
{
	public void Start ()
	{
		// -1 means no new entry, so HighScore_02 blinks no row.
		Globle.Position_Score = -1;
	}
	
	public void OnGUI()
	{
	}
	
	public void UpdateHighScore()
	{
		int size = Globle.ScoreNumber;
		Globle.Score_Plane_Array[0] = PlayerPrefs.GetInt("Score_Plane_01");
		Globle.Score_Plane_Array[1] = PlayerPrefs.GetInt("Score_Plane_02");
		Globle.Score_Plane_Array[2] = PlayerPrefs.GetInt("Score_Plane_03");
		Globle.Score_Plane_Array[3] = PlayerPrefs.GetInt("Score_Plane_04");
		Globle.Score_Plane_Array[4] = PlayerPrefs.GetInt("Score_Plane_05");
		// Only a score above the fifth enters; the first slot holding a strictly lower score takes
		// it, lower entries shift down and the last is dropped. With [900,700,500,300,100] and
		// 600, slot 2 takes it, giving [900,700,600,500,300].
		if(Globle.Score_Plane > Globle.Score_Plane_Array[size-1])
		{
			int i;
			for(i = 0;i < size;i++)
			{
				if(Globle.Score_Plane > Globle.Score_Plane_Array[i])
				{
						int j;
						for(j = size-1;j > i;j--)
							Globle.Score_Plane_Array[j] = Globle.Score_Plane_Array[j-1];
						Globle.Position_Score = i;
						Globle.Score_Plane_Array[i] = Globle.Score_Plane;
						break;
				}
			}
			PlayerPrefs.SetInt("Score_Plane_01",(int)Globle.Score_Plane_Array[0]);
			PlayerPrefs.SetInt("Score_Plane_02",(int)Globle.Score_Plane_Array[1]);
			PlayerPrefs.SetInt("Score_Plane_03",(int)Globle.Score_Plane_Array[2]);
			PlayerPrefs.SetInt("Score_Plane_04",(int)Globle.Score_Plane_Array[3]);
			PlayerPrefs.SetInt("Score_Plane_05",(int)Globle.Score_Plane_Array[4]);
		}
		Globle.FinishUpdateHighScore = true;
	}
}
