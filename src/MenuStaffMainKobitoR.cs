/*
 * Builds the right kobito column: five clones of preStaffKobito at the MENU_STAFF_KOBITO_INIT
 * positions, each registered with this column in Start. On exit it moves one clone under the
 * tumble holder and lets it tumble while the others play their normal out animation. init puts
 * every clone back under this column at its start position.
 */
using UnityEngine;

public class MenuStaffMainKobitoR : MonoBehaviour
{
	private const int ITEM_HOWTO_KOBITO = 5;

	private Vector3[] MENU_STAFF_KOBITO_INIT;
	private Vector3[] MENU_STAFF_KOBITO_TUMBLE;

	public GameObject preStaffKobito;

	private GameObject[] gStaffKobito;
	private GameObject gStaffKobitoTumble;

	private MenuStaffMainKobito mKobito;


	void Awake ()
	{
		MENU_STAFF_KOBITO_INIT = new Vector3[]{
			new Vector3 (8.03f, -1.4f, 0.0f), 
			new Vector3 (8.03f, -2.35f, 0.0f), 
			new Vector3 (8.03f, -3.3f, 0.0f), 
			new Vector3 (8.03f, -4.25f, 0.0f), 
			new Vector3 (8.03f, -5.2f, 0.0f)
		};

		// These have the same heights as the start positions, with x 0; the tumbling clone is
		// placed here after it moves under the holder.
		MENU_STAFF_KOBITO_TUMBLE = new Vector3[]{
			new Vector3 (0.0f, -1.4f, 0.0f), 
			new Vector3 (0.0f, -2.35f, 0.0f), 
			new Vector3 (0.0f, -3.3f, 0.0f), 
			new Vector3 (0.0f, -4.25f, 0.0f), 
			new Vector3 (0.0f, -5.2f, 0.0f)
		};

		gStaffKobito = new GameObject[ITEM_HOWTO_KOBITO];

		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i] = (GameObject)Instantiate (preStaffKobito);
			gStaffKobito [i].transform.parent = transform;
			gStaffKobito [i].transform.position = MENU_STAFF_KOBITO_INIT [i];
		}

		// GameObject.Find returns only active objects, so the holder must be active when this
		// Awake runs.
		gStaffKobitoTumble = GameObject.Find ("StaffMainKobitoRTumble");
	}

	// Use this for initialization
	void Start ()
	{
		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i].SendMessage ("setMainKobitoR", this);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void setMainKobito (MenuStaffMainKobito m)
	{
		mKobito = m;
	}

	private void init ()
	{
		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i].transform.parent = transform;
			gStaffKobito [i].transform.position = MENU_STAFF_KOBITO_INIT [i];
		}
	}

	private void startAnimeStaffKobitoIn ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobitomove_r_in");

		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i].SendMessage ("startAnimeStaffKobitoInR");
		}
	}

	private void startAnimeStaffKobitoOut (int index)
	{
		GetComponent<Animation> ().Play ("menu_staff_kobitomove_r_out");

		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			if (i != index) {
				gStaffKobito [i].SendMessage ("startAnimeStaffKobitoOutR");
			}
		}

		// For example, index 3 skips the normal exit, moves under the holder and is placed at (0,
		// -4.25, 0). After reparenting it no longer follows this column's transform. index must be
		// 0 to 4.
		gStaffKobitoTumble.transform.position = Vector3.zero;
		gStaffKobito [index].transform.parent = gStaffKobitoTumble.transform;
		gStaffKobito [index].transform.position = MENU_STAFF_KOBITO_TUMBLE [index];

		gStaffKobito [index].SendMessage ("startAnimeStaffKobitoOutTumble");
	}

	private void startAnimeStaffKobitoLoop (int loop)
	{
		gStaffKobito [loop].SendMessage ("startAnimeStaffKobitoLoop");
	}

	public void eventEndAnimeStaffKobitoLoop ()
	{
		mKobito.startAnimeStaffKobitoLoop ();
	}

	private void stopAnimeStaffKobitoLoop (int loop)
	{
		gStaffKobito [loop].SendMessage ("stopAnimeStaffKobitoLoop");
	}

}
