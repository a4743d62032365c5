/*
 * Shows the normal and accelerated speed buttons, each using image index 2 when selected, 1 when
 * hovered and none otherwise. init, setSpeedNormal, setSpeedAccel and over set both buttons
 * together, while the hover methods change only one.
 */
using UnityEngine;

public class GameGuideSpeed : MonoBehaviour
{
	private GameObject gSpeedAccel;
	private GameObject gSpeedNormal;
	/// <summary>
	/// Never assigned, so it keeps its default of 0.
	/// </summary>
	private int none;
	
	void Awake()
	{
		// Both children must exist under these names, or .gameObject fails on the null Find
		// result.
		gSpeedNormal = transform.Find("SpeedNormal").gameObject;
		gSpeedAccel = transform.Find("SpeedAccel").gameObject;
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init() {
		gSpeedNormal.SendMessage("setImage", 2);
		gSpeedAccel.SendMessage("setImage", none);
	}
	
	void setMouseOverSpeedNormal() {
		gSpeedNormal.SendMessage("setImage", 1);
	}
	
	void setMouseOverSpeedAccel() {
		gSpeedAccel.SendMessage("setImage", 1);
	}
	
	void setMouseRemoveSpeedNormal() {
		gSpeedNormal.SendMessage("setImage", none);
	}
	
	void setMouseRemoveSpeedAccel() {
		gSpeedAccel.SendMessage("setImage", none);
	}
	
	void setSpeedNormal() {
		gSpeedNormal.SendMessage("setImage", 2);
		gSpeedAccel.SendMessage("setImage", none);
	}
	
	void setSpeedAccel() {
		gSpeedNormal.SendMessage("setImage", none);
		gSpeedAccel.SendMessage("setImage", 2);
	}
	
	void over() {
		gSpeedNormal.SendMessage("setImage", 2);
		gSpeedAccel.SendMessage("setImage", none);
	}
}
