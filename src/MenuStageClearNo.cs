/*
 * Shows a number of up to two digits with two cloned digit sprites, the ones digit at local x 0
 * and the tens digit at x -0.3.
 */
using UnityEngine;

public class MenuStageClearNo : MonoBehaviour
{
	private const int ITEM_CLEAR_NUMBER = 2;

	private Vector3[] POSITION_CLEAR_NUMBER;

	public GameObject preClearNumber;

	private GameObject[] gClearNumber;

	private int wSuji;
	private int wKeta;


	void Awake ()
	{
		POSITION_CLEAR_NUMBER = new Vector3[]{ new Vector3 (0.0f, 0.0f, 0.0f), new Vector3 (-0.3f, 0.0f, 0.0f) };

		gClearNumber = new GameObject[ITEM_CLEAR_NUMBER];

		for (int i = 0; i < ITEM_CLEAR_NUMBER; i++) {
			gClearNumber [i] = (GameObject)Instantiate (preClearNumber);
			gClearNumber [i].transform.parent = transform;
			gClearNumber [i].transform.localPosition = POSITION_CLEAR_NUMBER [i];
		}
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void setData (int p)
	{
		wSuji = p;
		wKeta = 0;

		for (int i = 0; i < ITEM_CLEAR_NUMBER; i++) {
			// Once the remaining value is 0 the slot is hidden, so 5 shows one digit and 0 shows
			// none. For 100 or more only the last two digits appear, so 100 shows 00.
			if (wSuji == 0) {
				gClearNumber [i].GetComponent<Renderer> ().enabled = false;
				continue;
			}

			// For example, 37 gives 7, then 3.
			wKeta = wSuji % 10;
			wSuji /= 10;

			gClearNumber [i].SendMessage ("setImage", wKeta);
			gClearNumber [i].GetComponent<Renderer> ().enabled = true;
		}
	}
}
