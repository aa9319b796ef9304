/*
 * Keeps this object alive across scene loads, then loads the scene named Loading asynchronously
 * and prints its progress each frame until done.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class LoadingSync : MonoBehaviour
{
    public IEnumerator Start()
    {
        DontDestroyOnLoad(this);
        print("Loading...");

        yield return StartCoroutine(LoadLevelWithProgress("Loading"));

        print("Loading complete");
    }

    public IEnumerator LoadLevelWithProgress(string  levelToLoad)
    {
        var async = Application.LoadLevelAsync(levelToLoad);

        while (!async.isDone)
        {
            print("%: " + async.progress);
            yield return null;
        }
    }

}
