/*
 * Builds the left kobito column. Awake clones preStaffKobito five times at world x -3.17 and the
 * KOBITO_Y heights, and Start registers this column with each clone. It plays the column and clone
 * in and out animations and starts or stops one clone's loop by index 0 to 4.
 */
using UnityEngine;

public class MenuStaffMainKobitoL : MonoBehaviour
{
	private const int ITEM_HOWTO_KOBITO = 5;

	private float[] KOBITO_Y;

	public GameObject preStaffKobito;

	private GameObject[] gStaffKobito;

	private MenuStaffMainKobito mKobito;

	void Awake ()
	{
		KOBITO_Y = new float[]{ -1.0f, -2.35f, -3.3f, -4.25f, -5.2f };

		gStaffKobito = new GameObject[ITEM_HOWTO_KOBITO];

		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i] = (GameObject)Instantiate (preStaffKobito);
			gStaffKobito [i].transform.parent = transform;
			gStaffKobito [i].transform.position = new Vector3 (-3.17f, KOBITO_Y [i], 0.0f);
		}
	}

	// Use this for initialization
	void Start ()
	{
		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i].SendMessage ("setMainKobitoL", this);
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

	private void startAnimeStaffKobitoIn ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobitomove_l_in");

		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i].SendMessage ("startAnimeStaffKobitoInL");
		}
	}

	/// <summary>
	/// Starts the first random loop; the other callers of startAnimeStaffKobitoLoop only continue
	/// the chain when a loop ends.
	/// </summary>
	private void eventEndAnimeMenuStaffIn ()
	{
		mKobito.startAnimeStaffKobitoLoop ();
	}

	private void startAnimeStaffKobitoOut ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobitomove_l_out");

		for (int i = 0; i < ITEM_HOWTO_KOBITO; i++) {
			gStaffKobito [i].SendMessage ("startAnimeStaffKobitoOutL");
		}
	}

	private void startAnimeStaffKobitoLoop (int loop)
	{
		gStaffKobito [loop].SendMessage ("startAnimeStaffKobitoLoop");
	}

	/// <summary>
	/// Called by the clone whose loop ended; it asks the coordinator for the next random pick.
	/// </summary>
	public void eventEndAnimeStaffKobitoLoop ()
	{
		mKobito.startAnimeStaffKobitoLoop ();
	}

	private void stopAnimeStaffKobitoLoop (int loop)
	{
		gStaffKobito [loop].SendMessage ("stopAnimeStaffKobitoLoop");
	}

}
