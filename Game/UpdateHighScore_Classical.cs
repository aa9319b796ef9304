/*
 * Maintains a five-entry, descending table of classical survive times in PlayerPrefs. Start resets
 * Globle.Position_Score to -1. UpdateHighScore loads the table into Globle.Score_Classical_Array
 * and inserts Player.surviveTime if it beats the last entry, recording the inserted index. It then
 * writes the table back and finally sets Globle.FinishUpdateHighScore.
 */
using UnityEngine;

public class UpdateHighScore_Classical : MonoBehaviour
{
	public void Start()
	{
		//init
		Globle.Position_Score = -1;
	}
	
	public void OnGUI ()
	{
	}
	
	public void UpdateHighScore()
	{
		int maxSize = Globle.ScoreNumber;
		
		//preprare
		Globle.Score_Classical_Array[0] = PlayerPrefs.GetFloat("Score_Classical_01");
		Globle.Score_Classical_Array[1] = PlayerPrefs.GetFloat("Score_Classical_02");
		Globle.Score_Classical_Array[2] = PlayerPrefs.GetFloat("Score_Classical_03");
		Globle.Score_Classical_Array[3] = PlayerPrefs.GetFloat("Score_Classical_04");
		Globle.Score_Classical_Array[4] = PlayerPrefs.GetFloat("Score_Classical_05");

		//check
		if (Player.surviveTime > Globle.Score_Classical_Array[maxSize-1])
		{
			for (int i = 0; i < maxSize; i++)
			{
				if (Player.surviveTime > Globle.Score_Classical_Array[i])
				{
					//shlft, 如果找到大于, 就把原来的往后移一位
					for (int j = maxSize-1; j > i ; j-- )
					{
						Globle.Score_Classical_Array[j] = Globle.Score_Classical_Array[j-1];
					}
					
					//新纪录的位置
					Globle.Position_Score = i;
					//把新纪录的放入
					Globle.Score_Classical_Array[i] = Player.surviveTime;
					//跳出
					break;
				}
			}
			
			//心得到的score放回去
			PlayerPrefs.SetFloat("Score_Classical_01",Globle.Score_Classical_Array[0]);
			PlayerPrefs.SetFloat("Score_Classical_02",Globle.Score_Classical_Array[1]);
			PlayerPrefs.SetFloat("Score_Classical_03",Globle.Score_Classical_Array[2]);
			PlayerPrefs.SetFloat("Score_Classical_04",Globle.Score_Classical_Array[3]);
			PlayerPrefs.SetFloat("Score_Classical_05",Globle.Score_Classical_Array[4]);
		}
		
		float bestScore = 0;
		bestScore = 600;
		if (PlayerPrefs.GetFloat("Score_Classical_01") > bestScore) {
		
		} 
		
		Globle.FinishUpdateHighScore = true;
	}
}
