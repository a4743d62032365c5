using UnityEngine;

/// <summary>
/// Passes a stage's clear count to its digit display.
/// </summary>
public class MenuStageClear : MonoBehaviour
{

	private GameObject gClearNo;


	void Awake ()
	{
		gClearNo = transform.Find ("StageClearNo").gameObject;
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
		gClearNo.SendMessage ("setData", p);
	}
}
