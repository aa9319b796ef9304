/*
 * Keeps scene-name fields alive across scene loads; its per-frame check of the previous scene does
 * nothing.
 */
using UnityEngine;

public class LevelController : MonoBehaviour {

    public string m_curSceneName;
    public string m_preSceneName;
    public string m_loadingSceneName;

    void Start()
    {
        DontDestroyOnLoad(gameObject);
    }


    // Update is called once per frame
    void Update()
    {


        if (m_preSceneName == "Shop")
        {
        }
    }
}
