/*
 * Drives the menu scene. On the first frame it hides the four panels, opens stage select when
 * arriving from the game and the main menu otherwise, and starts the black overlay's fade-in.
 * managerScreenStart activates and initializes only the current panel and plays its title
 * animation, and eventEndAnimeMenuTitleIn then sends that panel eventStartAfter. managerScreenEnd
 * stores the destination and plays the out animations. eventEndAnimeMenuTitleOut then either opens
 * another panel or fades out, and managerSceneEnd loads the game or opening scene or quits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class MenuManager : ImageMonoBehaviour
{
	private GameObject gMenuTitle;
	private GameObject gMenuGuide;

	private GameObject gBlack;

	private GameObject gMain;
	private GameObject gStage;
	private GameObject gHowto;
	private GameObject gStaff;

	private GameObject gGameData;
	private CommonData common;

	/// <summary>
	/// menu is the panel on screen, one of MENU_MAIN, MENU_STAGE, MENU_HOWTO or MENU_STAFF.
	/// toScreen keeps the last value passed to managerScreenEnd, which is either a panel or a
	/// MENU_TO_ exit.
	/// </summary>
	private int menu;
	private int toScreen;
	private bool theFirst = true;


	// 起動時の処理
	private void Awake ()
	{
		base.Awake ();

		// This must run while the panels are still active, because GameObject.Find returns only
		// active objects. The panels are hidden later, in the first Update.
		findGameObject ();

		theFirst = true;
	}

	// Use this for initialization
	private void Start ()
	{
		common.currentscreen = CommonConst.SCENE_MENU;
	}
	
	// Update is called once per frame
	private void Update ()
	{
		// One-time setup on the first frame; theFirst is cleared at once so later frames skip it.
		if (theFirst) {
			theFirst = false;

			menuEnabledFalse ();

			// Arriving from the game scene opens stage select; any other forscreen value opens the
			// main menu.
			if (common.forscreen == CommonConst.SCENE_GAME) {
				menu = MenuConst.MENU_STAGE;
			} else {
				menu = MenuConst.MENU_MAIN;
			}

			setImage (menu);

			gBlack.SendMessage ("startAnimeFadeIn");
		}
	}

	// 画面の開始処理
	public void managerScreenStart ()
	{
		// Every panel is hidden first so that only the one matching menu is active, and that panel
		// gets init with the shared CommonData before its in animation starts.
		menuEnabledFalse ();
		changeMenu ();

		startAnimeMenuTitleIn ();

		switch (menu) {
			case MenuConst.MENU_MAIN:
				gMain.SetActive (true);
				gMain.SendMessage ("init", common);
				gMain.SendMessage ("startAnimeMenuMainIn");
				break;
			case MenuConst.MENU_STAGE:
				gStage.SetActive (true);
				gStage.SendMessage ("init", common);
				gStage.SendMessage ("startAnimeMenuStageIn");
				break;
			case MenuConst.MENU_HOWTO:
				gHowto.SetActive (true);
				gHowto.SendMessage ("init", common);
				gHowto.SendMessage ("startAnimeMenuHowtoIn");
				break;
			case MenuConst.MENU_STAFF:
				gStaff.SetActive (true);
				gStaff.SendMessage ("init", common);
				gStaff.SendMessage ("startAnimeMenuStaffIn");
				break;
		}
	}

	// 画面の終了処理
	public void managerScreenEnd (int t)
	{
		// The switch-over happens later, in eventEndAnimeMenuTitleOut and managerSceneEnd, so the
		// target is saved here; the out animations still use the current menu.
		toScreen = t;

		startAnimeMenuTitleOut ();

		switch (menu) {
			case MenuConst.MENU_MAIN:
				gMain.SendMessage ("startAnimeMenuMainOut");
				break;
			case MenuConst.MENU_STAGE:
				gStage.SendMessage ("startAnimeMenuStageOut");
				break;
			case MenuConst.MENU_HOWTO:
				gHowto.SendMessage ("startAnimeMenuHowtoOut");
				break;
			case MenuConst.MENU_STAFF:
				gStaff.SendMessage ("startAnimeMenuStaffOut");
				break;
		}
	}

	private void findGameObject ()
	{
		gBlack = GameObject.Find ("MenuBlack");
		gBlack.SendMessage ("setManager", this);

		gMenuTitle = transform.Find ("MenuTitle").gameObject;
		gMenuGuide = transform.Find ("MenuGuide").gameObject;

		gMain = GameObject.Find ("MenuMain");
		gStage = GameObject.Find ("MenuStage");
		gHowto = GameObject.Find ("MenuHowto");
		gStaff = GameObject.Find ("MenuStaff");

		gMain.SendMessage ("setManager", this);
		gStage.SendMessage ("setManager", this);
		gHowto.SendMessage ("setManager", this);
		gStaff.SendMessage ("setManager", this);

		gGameData = GameObject.Find ("GameData");
		common = gGameData.GetComponent<CommonData> ();
	}

	// メニューの変更
	private void changeMenu ()
	{
		setImage (menu);

		gMenuTitle.SendMessage ("setImage", menu);
		gMenuGuide.SendMessage ("setGuide", menu);
	}

	// メニューの無効化
	private void menuEnabledFalse ()
	{
		gMain.SetActive (false);
		gStage.SetActive (false);
		gHowto.SetActive (false);
		gStaff.SetActive (false);
	}

	// メニューの表示処理(開始)
	private void startAnimeMenuTitleIn ()
	{
		switch (menu) {
			case MenuConst.MENU_MAIN:
				GetComponent<Animation> ().Play ("menu_title_main_in");
				break;
			case MenuConst.MENU_STAGE:
				GetComponent<Animation> ().Play ("menu_title_stage_in");
				break;
			case MenuConst.MENU_HOWTO:
				GetComponent<Animation> ().Play ("menu_title_howto_in");
				break;
			case MenuConst.MENU_STAFF:
				GetComponent<Animation> ().Play ("menu_title_staff_in");
				break;
		}
	}

	// メニューの表示処理(終了)
	private void eventEndAnimeMenuTitleIn ()
	{
		// Sends eventStartAfter to the panel on screen; MenuStaff and MenuStage ignore input until
		// they receive it.
		switch (menu) {
			case MenuConst.MENU_MAIN:
				gMain.SendMessage ("eventStartAfter");
				break;
			case MenuConst.MENU_STAGE:
				gStage.SendMessage ("eventStartAfter");
				break;
			case MenuConst.MENU_HOWTO:
				gHowto.SendMessage ("eventStartAfter");
				break;
			case MenuConst.MENU_STAFF:
				gStaff.SendMessage ("eventStartAfter");
				break;
		}
	}

	// メニューの非表示処理(開始)
	private void startAnimeMenuTitleOut ()
	{
		switch (menu) {
			case MenuConst.MENU_MAIN:
				GetComponent<Animation> ().Play ("menu_title_main_out");
				break;
			case MenuConst.MENU_STAGE:
				GetComponent<Animation> ().Play ("menu_title_stage_out");
				break;
			case MenuConst.MENU_HOWTO:
				GetComponent<Animation> ().Play ("menu_title_howto_out");
				break;
			case MenuConst.MENU_STAFF:
				GetComponent<Animation> ().Play ("menu_title_staff_out");
				break;
		}
	}

	// メニューの非表示処理(終了)
	private void eventEndAnimeMenuTitleOut ()
	{
		// A panel target becomes the new menu and reopens through managerScreenStart. The three
		// exits fade out the overlay and music and leave the scene change to managerSceneEnd,
		// which switches on the same toScreen. Any other value does nothing.
		switch (toScreen) {
			case MenuConst.MENU_MAIN:
			case MenuConst.MENU_STAGE:
			case MenuConst.MENU_HOWTO:
			case MenuConst.MENU_STAFF:
				menu = toScreen;
				managerScreenStart ();
				break;
			case MenuConst.MENU_TO_GAME:
			case MenuConst.MENU_TO_OPENING:
			case MenuConst.MENU_TO_END:
				gBlack.SendMessage ("startAnimeFadeOut");
				GetComponent<Animation> ().Play ("menu_bgm_out");
				break;
		}
	}

	public void managerSceneStart ()
	{
		managerScreenStart ();
		GetComponent<AudioSource> ().Play ();
	}

	public void managerSceneEnd ()
	{
		// Records the menu as the scene being left; this class reads forscreen only to open stage
		// select when it equals SCENE_GAME.
		common.forscreen = CommonConst.SCENE_MENU;

		GetComponent<AudioSource> ().Stop ();

		switch (toScreen) {
			case MenuConst.MENU_TO_GAME:
				// The stage highlighted in stage select becomes the stage to play before the game
				// scene loads.
				common.stage = common.dataMenu.selectStage;
				SceneManager.LoadScene ("game");
				break;
			case MenuConst.MENU_TO_OPENING:
				SceneManager.LoadScene ("opening");
				break;
			case MenuConst.MENU_TO_END:
				Application.Quit ();
				break;
		}
	}

}
