/*
 * Animates one staff kobito sprite: it plays its in, out, loop and tumble clips on request and
 * remembers which column, left or right, registered it. When its loop ends it returns to image 0
 * and tells that column, which asks the coordinator to start another random loop. setImageData
 * moves the sprite while it shows image 5.
 */
using UnityEngine;

public class MenuStaffKobito : ImageMonoBehaviour
{
	private const int KOBITO_RIGHT = 5;
	private const int KOBITO_IMAGE_TUMBLE = 5;
	private const int KOBITO_NORMAL = 0;

	private Vector3 MENU_STAFF_END_TUMBLE;

	private MenuStaffMainKobitoR mKobitoR;
	private MenuStaffMainKobitoL mKobitoL;
	private int imgIndex;


	void Awake ()
	{
		base.Awake ();

		MENU_STAFF_END_TUMBLE = Vector3.zero;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void setMainKobitoR (MenuStaffMainKobitoR m)
	{
		mKobitoR = m;
	}

	private void setMainKobitoL (MenuStaffMainKobitoL m)
	{
		mKobitoL = m;
	}

	private void startAnimeStaffKobitoInL ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobito_l_in");
	}

	private void startAnimeStaffKobitoInR ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobito_r_in");
	}

	private void startAnimeStaffKobitoOutL ()
	{
		stopAnimeStaffKobitoLoop ();

		GetComponent<Animation> ().Play ("menu_staff_kobito_l_out");
	}

	private void startAnimeStaffKobitoOutR ()
	{
		stopAnimeStaffKobitoLoop ();

		GetComponent<Animation> ().Play ("menu_staff_kobito_r_out");
	}

	private void startAnimeStaffKobitoOutTumble ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobito_rt_out");
	}

	private void startAnimeStaffKobitoLoop ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobito_loop");
	}

	private void eventEndAnimeStaffKobitoLoop ()
	{
		stopAnimeStaffKobitoLoop ();
		setImage (KOBITO_NORMAL);

		// Each sprite is registered by only one column, so a null left column means it belongs to
		// the right one.
		if (mKobitoL == null) {
			mKobitoR.eventEndAnimeStaffKobitoLoop ();
		} else {
			mKobitoL.eventEndAnimeStaffKobitoLoop ();
		}
	}

	private void stopAnimeStaffKobitoLoop ()
	{
		GetComponent<Animation> ().Stop ("menu_staff_kobito_loop");
	}

	private void setImageData (int i)
	{
		setImage (i);

		// Leaving image 5 undoes its offset, for example from (8.09, -1.55) back to (8.03, -1.4).
		// This test reads the old imgIndex, so it must come before imgIndex is updated.
		if (imgIndex == KOBITO_RIGHT && imgIndex != i) {
			// Only x and y are written, so z stays at 0 from Awake and each shift also puts the
			// sprite at z 0.
			MENU_STAFF_END_TUMBLE.x = transform.position.x - 0.06f;
			MENU_STAFF_END_TUMBLE.y = transform.position.y + 0.15f;
			transform.position = MENU_STAFF_END_TUMBLE;
		}

		// Image 5 is drawn with an offset of (+0.06, -0.15), added only on entering it, so the
		// offset is not applied twice while the image stays 5.
		if (i == KOBITO_RIGHT && imgIndex != i) {
			MENU_STAFF_END_TUMBLE.x = transform.position.x + 0.06f;
			MENU_STAFF_END_TUMBLE.y = transform.position.y - 0.15f;
			transform.position = MENU_STAFF_END_TUMBLE;
		}

		imgIndex = i;
	}

}
