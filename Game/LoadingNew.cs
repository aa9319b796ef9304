using UnityEngine;

public class LoadingNew : MonoBehaviour {
	
	// Use this for initialization
	
	void Start ()
	{
		// A zero or missing Tuition value sends the player to Story first; any other value loads
		// the scene at build index 2.
		if(PlayerPrefs.GetInt("Tuition",0)==0){
			Application.LoadLevelAsync("Story");
		}else{
			Application.LoadLevelAsync(2);

		}


	}
	
	
	// Update is called once per frame
	void Update () {
		
	}
	
}
