/*
 * Runs the main menu screen. After init(CommonData) and eventStartAfter, each frame merges mouse
 * and key input into data.selectMain. A change plays the move sound and tells the frame row. On OK
 * it plays the select sound and asks the manager to leave for the chosen target, and input stays
 * off afterward so the choice fires once.
 */
using UnityEngine;

public class MenuMain : ManagerMenuMonoBehaviour
{		
	private MainDataMenu data;
	
	private GameObject gMainWaku;	

	private MouseMenuMain mMain;
	private KeyMenuMain kMain;

	private bool bMouseEvent;
	private int bMoveSelect;
	
	private const int SOUND_SELECT = 0;
	private const int SOUND_MOVE = 1;
	
	public AudioClip[] sound;

	public MenuMain(){}
	
	void Awake()
	{
		data = null;				
		
		gMainWaku = transform.Find("MainMenuWakuFrame").gameObject;
		
		mMain = new MouseMenuMain();
		kMain = new KeyMenuMain();
	}
	
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(bMouseEvent)
		{
			// Both the mouse and key handlers below may write selectMain. Comparing against this
			// sample catches a move from either source.
			bMoveSelect = data.selectMain;
			mMain.mouseAction();	
			mMain.mouseMoveSelect();
			kMain.keyAction();
			kMain.keyMoveSelect();
			
			if(bMoveSelect != data.selectMain)
			{
				GetComponent<AudioSource>().PlayOneShot(sound[SOUND_MOVE]);
				gMainWaku.SendMessage("changeSelect",data.selectMain);
			}
			
			if(mMain.mouseOK() || kMain.keyOK())
			{
				bMouseEvent = false;
				GetComponent<AudioSource>().PlayOneShot(sound[SOUND_SELECT]);
				selectMenu();
			}
		}			
	}
	
	/// <summary>
	/// Maps each row to an exit code, for example row 3 (MAIN_OPENING) to MENU_TO_OPENING (12). A
	/// value outside 0 to 4 does nothing.
	/// </summary>
	private void selectMenu()
	{
		switch(data.selectMain)
		{
		    case MenuConst.MAIN_STAGE:
			    manager.managerScreenEnd(MenuConst.MENU_STAGE);
			    break;
		    case MenuConst.MAIN_HOWTO:
			    manager.managerScreenEnd(MenuConst.MENU_HOWTO);
			    break;
		    case MenuConst.MAIN_STAFF:
			    manager.managerScreenEnd(MenuConst.MENU_STAFF);
			    break;
		    case MenuConst.MAIN_OPENING:
			    manager.managerScreenEnd(MenuConst.MENU_TO_OPENING);
			    break;
		    case MenuConst.MAIN_END:
			    manager.managerScreenEnd(MenuConst.MENU_TO_END);
			    break; 
		}
	}
		
	private void init(CommonData d)
	{
		data = d.dataMenu;
		mMain.setData(d);
		kMain.setData(d);
		// The frames are reset before the handlers start, so no entry stays highlighted from an
		// earlier visit.
		gMainWaku.SendMessage("init");
		mMain.start();
		kMain.start();
		bMouseEvent = false;
	}
	
	private void eventStartAfter()
	{
		// The frame row receives the current selection so that it highlights it as input opens.
		gMainWaku.SendMessage("setStartAfter",data.selectMain);
		bMouseEvent = true;
	}

	private void startAnimeMenuMainIn()
	{ gMainWaku.SendMessage("startAnimeWakuIn"); }
	
	private void startAnimeMenuMainOut()
	{ gMainWaku.SendMessage("startAnimeWakuOut"); }
}
