/*
 * Builds the left staff column. Awake clones preStaffData five times under this object at world x
 * -2.8 and the STAFF_Y heights, and Start gives clone i image i, so images 0 to 4. The in and out
 * calls play this column's own animations.
 */
using UnityEngine;

public class MenuStaffMainDataL : MonoBehaviour
{
	private const int ITEM_HOWTO_STAFF = 5;

	private float[] STAFF_Y;

	public GameObject preStaffData;

	private GameObject[] gStaffData;


	void Awake ()
	{
		STAFF_Y = new float[]{ -0.95f, -2.3f, -3.25f, -4.2f, -5.1499996f };

		gStaffData = new GameObject[ITEM_HOWTO_STAFF];

		for (int i = 0; i < ITEM_HOWTO_STAFF; i++) {
			gStaffData [i] = (GameObject)Instantiate (preStaffData);
			gStaffData [i].transform.parent = transform;
			gStaffData [i].transform.position = new Vector3 (-2.8f, STAFF_Y [i], 0.0f);
		}
	}

	// Use this for initialization
	void Start ()
	{
		for (int i = 0; i < ITEM_HOWTO_STAFF; i++) {
			gStaffData [i].SendMessage ("setImage", i);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void startAnimeStaffDataIn ()
	{
		GetComponent<Animation> ().Play ("menu_staff_data_l_in");
	}

	private void startAnimeStaffDataOut ()
	{
		GetComponent<Animation> ().Play ("menu_staff_data_l_out");
	}

}
