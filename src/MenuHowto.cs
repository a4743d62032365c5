/*
 * Runs the howto screen. Awake spawns seven page objects, and Start hands each one its index and
 * hides it. After init(CommonData) and eventStartAfter, each frame merges mouse and key input into
 * data.selectHowto. A change plays the move sound and swaps both the visible page and the
 * highlighted frame. Cancel plays its sound and hands control back to the manager for the main
 * menu.
 */
using UnityEngine;

public class MenuHowto : ManagerMenuMonoBehaviour
{		
	private MainDataMenu data;
	
	private GameObject gHowtoWaku;	

	private const int ITEM_HOWTO_MENU = 7;
	public  GameObject	preHowtoMain;
	private GameObject[] gHowtoMain;
	
	private MouseMenuHowto mHowto;
	private KeyMenuHowto kHowto;
	
	/// <summary>
	/// Gates all input handling. It stays false until eventStartAfter and is cleared again on
	/// cancel, so cancel is acted on only once.
	/// </summary>
	private bool bMouseEvent;
	/// <summary>
	/// Holds the selection sampled before input runs each frame, so a move from either mouse or
	/// keys shows up as a difference.
	/// </summary>
	private int bMoveSelect;
	/// <summary>
	/// Index of the one page that is currently active. changeSelect and startAnimeMenuHowtoOut both
	/// rely on it.
	/// </summary>
	private int selectMenu;

	private const int SOUND_CANCEL = 0;
	private const int SOUND_MOVE = 1;
	public AudioClip[] sound;
	
	public MenuHowto(){}
	
	
	void Awake()
	{
		data = null;				 

		gHowtoWaku = transform.Find("HowtoMenuWaku").gameObject;

		gHowtoMain = new GameObject[ITEM_HOWTO_MENU];
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
		{
			gHowtoMain[i] = (GameObject)Instantiate(preHowtoMain);
			gHowtoMain[i].transform.parent = transform;
			gHowtoMain[i].transform.position = Vector3.zero;
		}
		
		mHowto = new MouseMenuHowto();
		kHowto = new KeyMenuHowto();
	}
	
	// Use this for initialization
	void Start ()
	{
		for(int i = 0; i < ITEM_HOWTO_MENU; i ++)
		{
			// Each page gets its index so it can lay out its own images, and then it starts
			// hidden.
			gHowtoMain[i].SendMessage("setInit",i);
			gHowtoMain[i].SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(bMouseEvent)
		{
			bMoveSelect = data.selectHowto;
			mHowto.mouseAction();	
			mHowto.mouseMoveSelect();
			kHowto.keyAction();
			kHowto.keyMoveSelect();
			
			if(bMoveSelect != data.selectHowto)
			{
				GetComponent<AudioSource>().PlayOneShot(sound[SOUND_MOVE]);
				changeSelect();
			}
			
			if(mHowto.mouseCancel() || kHowto.keyCancel())
			{
				bMouseEvent = false;
				GetComponent<AudioSource>().PlayOneShot(sound[SOUND_CANCEL]);
				manager.managerScreenEnd(MenuConst.MENU_MAIN);
			}
		}			
	}

		
	private void init(CommonData d)
	{
		data = d.dataMenu;
		mHowto.setData(d);
		kHowto.setData(d);
		gHowtoWaku.SendMessage("init");
		mHowto.start();
		kHowto.start();
		bMouseEvent = false;
	}
	
	private void eventStartAfter()
	{
		// selectMenu must be set here before changeSelect or startAnimeMenuHowtoOut use it to
		// index gHowtoMain.
		selectMenu = data.selectHowto;
		gHowtoMain[selectMenu].SetActive(true);
		gHowtoWaku.SendMessage("setWakuSelect",data.selectHowto);
		bMouseEvent = true;
	}
	
	private void changeSelect()
	{
		// The old frame is reset before the new one is highlighted, so only one frame looks
		// selected.
		gHowtoWaku.SendMessage("setWakuNormal",selectMenu);
		gHowtoWaku.SendMessage("setWakuSelect",data.selectHowto);
		
		gHowtoMain[selectMenu].SetActive(false);
		// The old page is hidden before selectMenu moves on. Otherwise it would stay visible
		// beside the new one.
		selectMenu = data.selectHowto;
		gHowtoMain[selectMenu].SetActive(true);
	}
	
	private void startAnimeMenuHowtoIn()
	{
		GetComponent<Animation>().Play("menu_howto_waku_in");
		gHowtoWaku.SendMessage("startAnimeWakuIn");
	}
	
	private void startAnimeMenuHowtoOut()
	{
		gHowtoMain[selectMenu].SetActive(false);
		GetComponent<Animation>().Play("menu_howto_waku_out");
		gHowtoWaku.SendMessage("startAnimeWakuOut");
	}
}
