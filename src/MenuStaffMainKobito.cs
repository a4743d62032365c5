/*
 * Coordinates a left and a right column of five kobitos each, plus a tumble holder. It picks one
 * kobito at random to play its loop, and the columns call startAnimeStaffKobitoLoop back when that
 * loop ends, so a new random pick follows each loop. On exit one random right kobito tumbles while
 * the rest leave.
 */
using UnityEngine;

public class MenuStaffMainKobito : MonoBehaviour
{
	private const int ITEM_HOWTO_STAFF = 5;
	private const int ITEM_HOWTO_KOBITO = 10;
	private const int ITEM_HOWTO_KOBITO_L = 5;

	private GameObject gStaffKobitoL;
	private GameObject gStaffKobitoR;
	private GameObject gStaffKobitoRTumble;

	private int iLoop;


	void Awake ()
	{
		gStaffKobitoL = transform.Find ("StaffMainKobitoL").gameObject;
		gStaffKobitoR = transform.Find ("StaffMainKobitoR").gameObject;
		gStaffKobitoRTumble = transform.Find ("StaffMainKobitoRTumble").gameObject;

		iLoop = 0;
	}

	// Use this for initialization
	void Start ()
	{
		// Gives both columns this coordinator so they can call startAnimeStaffKobitoLoop.
		gStaffKobitoL.SendMessage ("setMainKobito", this);
		gStaffKobitoR.SendMessage ("setMainKobito", this);
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void init ()
	{
		gStaffKobitoR.SendMessage ("init");
	}

	private void startAnimeStaffKobitoIn ()
	{
		gStaffKobitoL.SendMessage ("startAnimeStaffKobitoIn");
		gStaffKobitoR.SendMessage ("startAnimeStaffKobitoIn");
	}

	private void startAnimeStaffKobitoOut ()
	{
		int wKobito;

		wKobito = Random.Range (0, ITEM_HOWTO_STAFF);

		stopAnimeStaffKobitoLoop ();

		gStaffKobitoL.SendMessage ("startAnimeStaffKobitoOut");
		gStaffKobitoR.SendMessage ("startAnimeStaffKobitoOut", wKobito);
		gStaffKobitoRTumble.SendMessage ("startAnimeStaffKobitoOutTumble", wKobito);
	}

	public void startAnimeStaffKobitoLoop ()
	{
		stopAnimeStaffKobitoLoop ();

		// Random.Range excludes its upper bound, so iLoop runs from 0 to 9. Values 0 to 4 pick
		// that left kobito and 5 to 9 pick the right kobito at iLoop - 5; for example, 7 gives
		// right kobito 2.
		iLoop = Random.Range (0, ITEM_HOWTO_KOBITO);

		if (iLoop < ITEM_HOWTO_KOBITO_L) {
			gStaffKobitoL.SendMessage ("startAnimeStaffKobitoLoop", iLoop);
		} else {
			gStaffKobitoR.SendMessage ("startAnimeStaffKobitoLoop", iLoop - ITEM_HOWTO_KOBITO_L);
		}
	}

	private void stopAnimeStaffKobitoLoop ()
	{
		// Uses the iLoop from the last pick, which starts at 0, to reach the kobito that is
		// looping now.
		if (iLoop < ITEM_HOWTO_KOBITO_L) {
			gStaffKobitoL.SendMessage ("stopAnimeStaffKobitoLoop", iLoop);
		} else {
			gStaffKobitoR.SendMessage ("stopAnimeStaffKobitoLoop", iLoop - ITEM_HOWTO_KOBITO_L);
		}
	}
}
