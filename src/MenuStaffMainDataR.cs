/*
 * Builds the right staff column the same way as the left, at world x 8.4 with its own first
 * height. Start gives clone i image i + 5, so images 5 to 9, and clone 2 shows image 7. The in and
 * out calls play this column's own animations.
 */
using UnityEngine;

public class MenuStaffMainDataR : MonoBehaviour
{
	private const int ITEM_HOWTO_STAFF = 5;

	private float[] STAFF_Y;

	public GameObject preStaffData;

	private GameObject[] gStaffData;

	void Awake ()
	{
		STAFF_Y = new float[]{ -1.35f, -2.3f, -3.25f, -4.2f, -5.1499996f };

		gStaffData = new GameObject[ITEM_HOWTO_STAFF];

		for (int i = 0; i < ITEM_HOWTO_STAFF; i++) {
			gStaffData [i] = (GameObject)Instantiate (preStaffData);
			gStaffData [i].transform.parent = transform;
			gStaffData [i].transform.position = new Vector3 (8.4f, STAFF_Y [i], 0.0f);
		}
	}

	// Use this for initialization
	void Start ()
	{
		for (int i = 0; i < ITEM_HOWTO_STAFF; i++) {
			gStaffData [i].SendMessage ("setImage", i + ITEM_HOWTO_STAFF);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void startAnimeStaffDataIn ()
	{
		GetComponent<Animation> ().Play ("menu_staff_data_r_in");
	}

	private void startAnimeStaffDataOut ()
	{
		GetComponent<Animation> ().Play ("menu_staff_data_r_out");
	}

}
