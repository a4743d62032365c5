/*
 * Forwards the staff data in and out calls to the StaffMainDataL and StaffMainDataR children so
 * both columns animate together.
 */
using UnityEngine;

public class MenuStaffMainData : MonoBehaviour
{

	private GameObject gStaffDataL;
	private GameObject gStaffDataR;


	void Awake ()
	{
		gStaffDataL = transform.Find ("StaffMainDataL").gameObject;
		gStaffDataR = transform.Find ("StaffMainDataR").gameObject;
	}

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	private void startAnimeStaffDataIn ()
	{
		gStaffDataL.SendMessage ("startAnimeStaffDataIn");
		gStaffDataR.SendMessage ("startAnimeStaffDataIn");
	}

	private void startAnimeStaffDataOut ()
	{
		gStaffDataL.SendMessage ("startAnimeStaffDataOut");
		gStaffDataR.SendMessage ("startAnimeStaffDataOut");
	}

}
