/*
 * Turns mouse drags over part of the screen into small horizontal moves of this object and
 * vertical page changes. While the button is held, Update moves the object by each frame's
 * horizontal pointer motion, keeping x within -0.5 to 0.5. On release, or when the pointer leaves
 * the region, InitCorrectCalc compares the release and press heights and steps the page index.
 * Page changes are reported through m_PageFunc. Positions come from GetMousePos, which scales
 * pixels into camera units.
 */
using UnityEngine;

public class DragControl : MonoBehaviour {
    //页面换页delegate.
    public delegate void PageCallBack(int index);
    //页面宽度
    public static float PageSizeX = 960f;
    //修正速度x
    public static float CorrectSpeed = 200f;
    //修正阈值
    public static float ChangePageThrehod = 30f;

    //页面数量
    public static int PageNum = 6;

    //卷轴容器
    public GameObject[] PagePicArray;
    private Vector2 m_MouseDownPos;
    private Vector2 m_MouseUpPos;
    private float CorrectStartY;
    private int m_curPageIndex;

    private bool m_bMouseDown;
    public GameObject MouseCollider;
    private bool m_bDelay;
    private float m_timer;

    public PageCallBack m_PageFunc;

    public static DragControl m_pIns;

    void Awake()
    {
        // The last instance to wake becomes the static handle, replacing any earlier one.
        m_pIns = this;
    }
    public enum DragState
    {
        DragState_Static = 1,
        DragState_Control = 2,
        DragState_Correct = 3,
    }
    private DragState m_State = DragState.DragState_Static;
	
	// Update is called once per frame
	void Update () {
        if (Input.GetMouseButton(0) && MouseInRect() == true && m_bMouseDown == false)
        {//Touch Down
            m_bMouseDown = true;
            m_MouseDownPos = GetMousePos();
            m_State = DragState.DragState_Control;
        }
        // Leaving the region counts as a release, so a drag that exits ends there and runs the
        // page check at once.
        if (!Input.GetMouseButton(0) || MouseInRect() == false)//鼠标抬起.
        {
            if (m_bMouseDown == true)
            {
                m_bMouseDown = false;
                m_MouseUpPos = GetMousePos();
                m_State = DragState.DragState_Correct;
                InitCorrectCalc();
            }
        }
        if (m_State == DragState.DragState_Control)
        {
            //只改变X.
            Vector3 vCurPos = gameObject.transform.position;
            // deltaX is measured from the last frame's pointer, so the view follows the pointer;
            // the press point's y is kept for the page check.
            float deltaX = GetMousePos().x - m_MouseDownPos.x;
			print(deltaX);
            // Pointer movement in camera units is scaled by 0.005; for example, a 2-unit move
            // shifts x by 0.01.
            float correctX = deltaX * 0.005f;
            vCurPos.x +=correctX ;
            m_MouseDownPos.x = GetMousePos().x;
            vCurPos.x = Mathf.Clamp(vCurPos.x, -0.5f, 0.5f);
            if (correctX != 0)
            {
                gameObject.transform.position = vCurPos;
            }
        }
       
	}
    void InitCorrectCalc()
    {
        //改为y.
        Vector3 vCurPos = gameObject.transform.position;
        CorrectStartY = vCurPos.y;
        float deltaY = (m_MouseUpPos.y - m_MouseDownPos.y);
        // The threshold is compared in the same camera units that GetMousePos returns, not in
        // pixels; a smaller vertical move keeps the current page.
        if (Mathf.Abs(deltaY) < ChangePageThrehod)
        {
            return;
        }
        int oldIndex = m_curPageIndex;
        //Check Next
        
        if (deltaY > 0f)
        {
            
            // A release above the press point, with a positive deltaY, moves to the next page.
            m_curPageIndex++;
        }
        else if (deltaY < 0f){
            
            m_curPageIndex--;
        }
        else
        {
            return;
        }

        //Check Prev.

        if (m_curPageIndex < 0)
        {
            m_curPageIndex = 0;
        }
        else if ( m_curPageIndex > (PageNum-1))
        {
            m_curPageIndex = PageNum - 1;
        }

        if (oldIndex != m_curPageIndex)
        {
            if (m_PageFunc != null)
            {
                m_PageFunc(m_curPageIndex);
            }
        }
    }

    public Vector2 InputToOrtho(Vector2 inputPos)
    {
        //Init.
        float ScreenWidth = Screen.width;
        float ScreenHeight = Screen.height;
        float CameraOrthSize = Camera.main.orthographicSize;
        float CameraOrthHalfWidth = Camera.main.aspect * Camera.main.orthographicSize;
        //First, Change Pos.
        float hPercent = (inputPos.x * 2.0f * CameraOrthHalfWidth) / ScreenWidth;
        float vPercent = (inputPos.y * 2.0f * CameraOrthSize) / ScreenHeight;
        return new Vector2(hPercent, vPercent);
    }
    public Vector2 GetMousePos()
    {
        return InputToOrtho(Input.mousePosition);
    }
    public bool MouseInRect()
    {
        Vector2 Pos = Input.mousePosition;
        float posX = Pos.x / Screen.width;
        float posY = Pos.y / Screen.height;
        //0.2375
        if (posX < 0.2375f)
        {
            return false;
        }
        //0.917
        if (posY > 0.917f)
        {
            return false;
        }

        return true;
    }

    public void EnablePageRender()
    {
        for (int i = 0; i < PagePicArray.Length; i++)
        {
            PagePicArray[i].renderer.enabled = true;
        }
    }
}
