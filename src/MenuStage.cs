/*
 * Runs the stage select panel. init binds the handlers and the stand and info views to the menu
 * data with input off, and eventStartAfter shows the selection and turns input on. Each frame it
 * polls mouse, then keys, updates the views with a move sound when selectStage changes, and ends
 * with MENU_TO_GAME on OK or MENU_MAIN on cancel.
 */
using UnityEngine;

public class MenuStage : ManagerMenuMonoBehaviour
{
	private MainDataMenu data;

	private GameObject gStageStand;
	private GameObject gStageInfo;

	private MouseMenuStage mStage;
	private KeyMenuStage kStage;
	private bool bMouseEvent;
	private int bMoveSelect;

	private const int SOUND_SELECT = 0;
	private const int SOUND_MOVE = 1;
	private const int SOUND_CANCEL = 2;

	public AudioClip[] sound;


	void Awake ()
	{
		data = null;

		gStageStand = transform.Find ("StageStand").gameObject;
		gStageInfo = transform.Find ("StageInfo").gameObject;

		mStage = new MouseMenuStage ();
		kStage = new KeyMenuStage ();
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (bMouseEvent) {
			// The snapshot is taken before the handlers run, so a change by either one is caught
			// below. data stays null until init, which must come before eventStartAfter.
			bMoveSelect = data.selectStage;

			mStage.mouseAction ();
			mStage.mouseMoveSelect ();
			kStage.keyAction ();
			kStage.keyMoveSelect ();

			if (bMoveSelect != data.selectStage) {
				GetComponent<AudioSource> ().PlayOneShot (sound [SOUND_MOVE]);
				gStageStand.SendMessage ("changeSelect", data.selectStage);
				gStageInfo.SendMessage ("changeInfo", data.selectStage);
			}

			// OK is checked first, so if OK and cancel come in the same frame the game starts.
			if (mStage.mouseOK () || kStage.keyOK ()) {
				bMouseEvent = false;
				GetComponent<AudioSource> ().PlayOneShot (sound [SOUND_SELECT]);
				manager.managerScreenEnd (MenuConst.MENU_TO_GAME);
			} else if (mStage.mouseCancel () || kStage.keyCancel ()) {
				bMouseEvent = false;
				GetComponent<AudioSource> ().PlayOneShot (sound [SOUND_CANCEL]);
				manager.managerScreenEnd (MenuConst.MENU_MAIN);
			}
		}
	}

	private void init (CommonData d)
	{
		data = d.dataMenu;

		mStage.setData (d);
		kStage.setData (d);

		gStageStand.SendMessage ("init", data.fileStage);
		gStageInfo.SendMessage ("init", data);

		mStage.start ();		
		kStage.start ();

		bMouseEvent = false;
	}

	private void eventStartAfter ()
	{
		gStageStand.SendMessage ("setStartAfter", data.selectStage);
		gStageInfo.SendMessage ("setActive", true);

		bMouseEvent = true;
	}

	private void startAnimeMenuStageIn ()
	{
		gStageStand.SendMessage ("startAnimeStageStandIn");
		gStageInfo.SendMessage ("startAnimeStageInfoIn");
	}

	private void startAnimeMenuStageOut ()
	{
		gStageStand.SendMessage ("startAnimeStageStandOut");
		gStageInfo.SendMessage ("startAnimeStageInfoOut");
	}

}
