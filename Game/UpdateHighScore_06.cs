/*
 * Saves the current score into the top list in PlayerPrefs. Start clears Position_Score to -1 so
 * no row blinks. UpdateHighScore inserts the score only if it beats the last entry, records its
 * row, and always sets FinishUpdateHighScore.
 */
using System;
using UnityEngine;

[Serializable]
public class UpdateHighScore_06 : MonoBehaviour
{
    public void Start()
    {
        Globle.Position_Score = -1;
    }

    public void OnGUI()
    {
    }

    public void UpdateHighScore()
    {
        int scoreCount = Globle.ScoreNumber;
        Globle.Score_Princess_Array[0] = PlayerPrefs.GetInt("Score_Princess_01");
        Globle.Score_Princess_Array[1] = PlayerPrefs.GetInt("Score_Princess_02");
        Globle.Score_Princess_Array[2] = PlayerPrefs.GetInt("Score_Princess_03");
        Globle.Score_Princess_Array[3] = PlayerPrefs.GetInt("Score_Princess_04");
        Globle.Score_Princess_Array[4] = PlayerPrefs.GetInt("Score_Princess_05");
        int i;
        int j;
        // Example with ScoreNumber 5 and saved scores 50, 40, 30, 20, 10: a score of 35 beats 10.
        // The first lower entry is 30 at index 2, so 30 and 20 shift down and the list becomes 50,
        // 40, 35, 30, 20, with Position_Score set to 2. The comparisons are strict, so a tie ranks
        // below the existing entry, and a tie with the last entry is not saved.
        if (Globle.Score_Princess > Globle.Score_Princess_Array[scoreCount - 1]) {
            i = 0;
            while (i < scoreCount) {
                if (Globle.Score_Princess > Globle.Score_Princess_Array[i]) {
                    j = scoreCount - 1;
                    while (j > i) {
                        Globle.Score_Princess_Array[j] = Globle.Score_Princess_Array[j - 1];
                        j--;
                    }
                    Globle.Position_Score = i;
                    Globle.Score_Princess_Array[i] = Globle.Score_Princess;
                    break;
                }
                i++;
            }
            PlayerPrefs.SetInt("Score_Princess_01", (int)Globle.Score_Princess_Array[0]);
            PlayerPrefs.SetInt("Score_Princess_02", (int)Globle.Score_Princess_Array[1]);
            PlayerPrefs.SetInt("Score_Princess_03", (int)Globle.Score_Princess_Array[2]);
            PlayerPrefs.SetInt("Score_Princess_04", (int)Globle.Score_Princess_Array[3]);
            PlayerPrefs.SetInt("Score_Princess_05", (int)Globle.Score_Princess_Array[4]);
        }
        Globle.FinishUpdateHighScore = true;
    }
}
