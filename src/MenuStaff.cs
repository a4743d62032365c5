/*
 * Runs the staff credits panel. init binds the mouse and key handlers to the shared data, resets
 * the kobito group and keeps input off. Once eventStartAfter arrives, each frame polls both
 * handlers, and a cancel from either plays the cancel sound and asks the manager for the main
 * menu.
 */
using UnityEngine;

public class MenuStaff : ManagerMenuMonoBehaviour
{
	private GameObject gStaffData;
	private GameObject gStaffKobito;

	private MouseMenuStaff mStaff;
	private KeyMenuStaff kStaff;
	private bool bMouseEvent;

	public AudioClip soundCancel;


	void Awake ()
	{
		gStaffData = transform.Find ("StaffMainData").gameObject;
		gStaffKobito = transform.Find ("StaffMainKobito").gameObject;

		mStaff = new MouseMenuStaff ();
		kStaff = new KeyMenuStaff ();
	}
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (bMouseEvent) {
			mStaff.mouseAction ();
			kStaff.keyAction ();

			if (kStaff.keyCancel () || mStaff.mouseCancel ()) {
				// Cleared first so the cancel is acted on once and not again on later frames.
				bMouseEvent = false;
				GetComponent<AudioSource> ().PlayOneShot (soundCancel);
				manager.managerScreenEnd (MenuConst.MENU_MAIN);
			}
		}
	}

	private void init (CommonData d)
	{
		mStaff.setData (d);
		kStaff.setData (d.dataKeyMouse);

		gStaffKobito.SendMessage ("init");

		mStaff.start ();		
		kStaff.start ();

		bMouseEvent = false;
	}

	private void eventStartAfter ()
	{
		bMouseEvent = true;
	}

	private void startAnimeMenuStaffIn ()
	{
		gStaffData.SendMessage ("startAnimeStaffDataIn");
		gStaffKobito.SendMessage ("startAnimeStaffKobitoIn");
	}

	private void startAnimeMenuStaffOut ()
	{
		gStaffData.SendMessage ("startAnimeStaffDataOut");
		gStaffKobito.SendMessage ("startAnimeStaffKobitoOut");
	}

}
