/*
 * Places the StageComboKeta child for the combo value and forwards the value to it.
 */
using UnityEngine;

public class MenuStageComboData : MonoBehaviour
{
	private GameObject gComboKeta;

	private Vector3[] POSITION_COMBO_KETA;


	void Awake ()
	{
		POSITION_COMBO_KETA = new Vector3[]{ new Vector3 (0.0f, 0.0f, 0.0f), new Vector3 (0.09f, 0.0f, 0.0f) };

		gComboKeta = transform.Find ("StageComboKeta").gameObject;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void setData (int c)
	{
		// 0 and values of 10 or more use the 0.09 offset, and single digits 1 to 9 use the origin;
		// so 7 sits at x 0, while 12 and 0 sit at x 0.09.
		if (c == 0 || c / 10 > 0) {
			gComboKeta.transform.localPosition = POSITION_COMBO_KETA [1];
		} else {
			gComboKeta.transform.localPosition = POSITION_COMBO_KETA [0];
		}

		gComboKeta.SendMessage ("setData", c);
	}
}
