/*
 * Slides a panel of game-ad buttons up from below the screen, opens a link when one is pressed,
 * and slides the panel back down after Close. curX is the panel's top edge. It starts at twice the
 * screen height and falls at moveSpeed pixels per second to 0. Once isBack is set it rises again
 * until it reaches the start, and then the menu is told to return and this object is destroyed.
 */
using UnityEngine;

public class _MoreGames : MonoBehaviour {

	public GameObject Menu_UI;
    public GUISkin myGUISkin;
    public Texture backgroundTexture;
    public Texture topAdTexture;

    Vector2 scrollPosition = Vector2.zero;
    float curX;
    float moveSpeed = 1000;
    bool isBack;
    
    float planeWidth = 370;
    float planeHeight = 320;
    float cellWidth = 366;
    float cellHeight = 80;

    float scaleRate;

    // Use this for initialization
	void Start () {
        curX = 2 * Screen.height;
        // The layout was sized for a 480-wide screen: on a 960-wide screen scaleRate is 2, and the
        // 370x320 panel becomes 740x640.
        scaleRate = Screen.width / 480.0f;
        planeWidth *= scaleRate;
        planeHeight *= scaleRate;
        cellWidth *= scaleRate;
        cellHeight *= scaleRate;

        Menu_UI = GameObject.Find("NewMenu");
        
	}
	
	// Update is called once per frame
	void Update () {
        
	}
    void OnGUI()
    {
        GUI.skin = myGUISkin;

        // The slide is stepped inside OnGUI, which can run several times per frame, so it moves
        // only on the repaint event, once a frame.
        if (!isBack)
        {
            if (curX > 0)
            {
                if (Event.current.type == EventType.Repaint)
                    curX -= Time.deltaTime * moveSpeed;
            }
            else
            {
                // Clamps any overshoot from the last step so the panel rests exactly at the top.
                curX = 0;
            }
        }
        else
        {
            if (curX < 2 * Screen.height)
            {
                if (Event.current.type == EventType.Repaint)
                    curX += Time.deltaTime * moveSpeed;
            }
            else
            {
                (Menu_UI.GetComponent("Menu_UI") as Menu_UI).BackToMenu();
                Destroy(gameObject);
            }
        }
        // Centres the panel horizontally; button rects inside the group are relative to its
        // corner.
        GUI.BeginGroup(new Rect((Screen.width - planeWidth) / 2, curX, planeWidth, planeHeight));

        if (backgroundTexture)
            GUI.DrawTexture(new Rect(0, 0, planeWidth, planeHeight), backgroundTexture);

        if (GUI.Button(new Rect(1 * scaleRate, 1 * scaleRate, 366 * scaleRate, 73 * scaleRate), "", GUI.skin.GetStyle("TopAd")))
        {
            Application.OpenURL("http://apps.example/app/game-one");
        }

        // Ad cells stack below the top banner, each one cellHeight lower than the last.
        float curAdY = 75 * scaleRate;

        if (GUI.Button(new Rect(0, curAdY, cellWidth, cellHeight), "", GUI.skin.GetStyle("Ad1")))
        {
            Application.OpenURL("http://apps.example/app/game-one");
        }

        curAdY += cellHeight;

        if (GUI.Button(new Rect(0, curAdY, cellWidth, cellHeight), "", GUI.skin.GetStyle("Ad2")))
        {
            Application.OpenURL("http://apps.example/app/game-two");
        }

        curAdY += cellHeight;

        if (GUI.Button(new Rect(0, curAdY, cellWidth, cellHeight), "", GUI.skin.GetStyle("Ad4")))
        {
            Application.OpenURL("http://apps.example/app/game-three");
        }

        GUI.EndGroup();


        // Close appears only after the panel has fully arrived, and its rect applies scaleRate on
        // top of the screen fractions.
        if (curX < 0.001f)
        {
            if (GUI.Button(new Rect(0.01f * Screen.width * scaleRate, 0.01f * Screen.height * scaleRate, 64 * scaleRate, 64 * scaleRate), "", GUI.skin.GetStyle("Close")))
            {
                isBack = true;
                (Menu_UI.GetComponent("Menu_UI") as Menu_UI).PlayButtonSound();

            }
        }
    }
}
