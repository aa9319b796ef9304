/*
 * Merges the current run's score into the five saved high scores. Start clears the highlighted
 * position. UpdateHighScore inserts Globle.Score_Fish, saves the table and sets
 * FinishUpdateHighScore.
 */
using UnityEngine;
using System;

[Serializable]
public class UpdateHighScore_04 : MonoBehaviour
{

	
	
	
	// Use this for initialization
	public void  Start ()
	{
		Globle.Position_Score = -1;
	}
	
	public void  OnGUI (){}
	
		
	public void  UpdateHighScore (){
		
		int iTemp = Globle.ScoreNumber;
		
		Globle.Score_Fish_Array[0] = PlayerPrefs.GetInt("Score_Fish_01");
		Globle.Score_Fish_Array[1] = PlayerPrefs.GetInt("Score_Fish_02");
		Globle.Score_Fish_Array[2] = PlayerPrefs.GetInt("Score_Fish_03");
		Globle.Score_Fish_Array[3] = PlayerPrefs.GetInt("Score_Fish_04");
		Globle.Score_Fish_Array[4] = PlayerPrefs.GetInt("Score_Fish_05");
		
		//插入排序：分数高于最后一名时，找到第一个比它小的位置插入，其后的依次后移
		if (Globle.Score_Fish> Globle.Score_Fish_Array[iTemp-1])
		{
			// Globle.ScoreNumber must be between 1 and the array length. Example: with
			// 50,40,30,20,10 and a score of 35, i stops at 2, 30 and 20 shift down, and the result
			// is 50,40,35,30,20 with Position_Score 2. A tie never displaces an existing score.
			for (int i = 0; i<iTemp;i++)
			{
				if (Globle.Score_Fish > Globle.Score_Fish_Array[i])
				{
					for (int j=(iTemp-1); j>i;j--)
						Globle.Score_Fish_Array[j] = Globle.Score_Fish_Array[j-1];
					
					Globle.Position_Score = i;
					Globle.Score_Fish_Array[i] = Globle.Score_Fish;
					break;
				}
			}
			
			PlayerPrefs.SetInt("Score_Fish_01",(int)Globle.Score_Fish_Array[0]);
			PlayerPrefs.SetInt("Score_Fish_02",(int)Globle.Score_Fish_Array[1]);
			PlayerPrefs.SetInt("Score_Fish_03",(int)Globle.Score_Fish_Array[2]);
			PlayerPrefs.SetInt("Score_Fish_04",(int)Globle.Score_Fish_Array[3]);
			PlayerPrefs.SetInt("Score_Fish_05",(int)Globle.Score_Fish_Array[4]);
		}
			
		// Set whether or not the score qualified.
		Globle.FinishUpdateHighScore = true;
	}
}
