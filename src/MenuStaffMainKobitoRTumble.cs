/*
 * Plays the tumble holder's out animation when sent startAnimeStaffKobitoOutTumble.
 */
using UnityEngine;

public class MenuStaffMainKobitoRTumble : MonoBehaviour
{
	public MenuStaffMainKobitoRTumble ()
	{
	}

	void Start ()
	{
	}
	
	void Update ()
	{
	}

	private void startAnimeStaffKobitoOutTumble ()
	{
		GetComponent<Animation> ().Play ("menu_staff_kobitomove_rt_out");
	}

}
