/*
 * Collects the info panel's child objects by name and routes each game phase to the ones that
 * react to it. init must be sent first with the MainDataGame; the stage child gets only d.stage,
 * and the two guides get no argument. The other methods forward a phase to a fixed subset of
 * children, and the change methods turn a hover flag into the matching over or remove message.
 */
using UnityEngine;

public class GameInfo : MonoBehaviour
{
	private GameObject gStage;
	private GameObject gClear;
	private GameObject gCookCombo;
	private GameObject gScore;
	private GameObject gTime;
	private GameObject gGuide;
	private GameObject gGuideSpeed;
	
	void Awake()
	{
		gStage = transform.Find("GameStage").gameObject;
		gClear = transform.Find("GameClear").gameObject;
		gCookCombo = transform.Find("GameCookComboBonus").gameObject;
		gScore = transform.Find("GameScore").gameObject;
		gTime = transform.Find("GameTime").gameObject;
		gGuide = transform.Find("GameGuide").gameObject;
		gGuideSpeed = transform.Find("GameGuideSpeed").gameObject;
	}
	
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void init(MainDataGame d) {
		gStage.SendMessage("init", d.stage);
		gClear.SendMessage("init", d);
		gCookCombo.SendMessage("init", d);
		gScore.SendMessage("init", d);
		gTime.SendMessage("init", d);
		gGuide.SendMessage("init");
		gGuideSpeed.SendMessage("init");
	}
	
	void sync() {
		gScore.SendMessage("sync");
	}
	
	void turn() {
		gScore.SendMessage("turn");
		gTime.SendMessage("turn");
	}
	
	/// <summary>
	/// turnHalf reaches combo, clear and score but not time.
	/// </summary>
	void turnHalf() {
		gCookCombo.SendMessage("turnHalf");
		gClear.SendMessage("turnHalf");
		gScore.SendMessage("turnHalf");
	}
	
	/// <summary>
	/// Score gets its normal turn message, while time gets a separate trouble variant.
	/// </summary>
	void turnTrable() {
		gScore.SendMessage("turn");
		gTime.SendMessage("turnTrable");
	}
	
	void stop() {
		gScore.SendMessage("stop");
		gTime.SendMessage("stop");
	}
	
	void restart() {
		gScore.SendMessage("restart");
		gTime.SendMessage("restart");
	}
	
	void over() {
		// Score is sent turn here as well, and time gets nothing.
		gScore.SendMessage("turn");
		gGuide.SendMessage("over");
		gGuideSpeed.SendMessage("over");
	}
	
	void endAfter() {
		gGuide.SendMessage("endAfter");
	}
	
	void changeGuide(bool b) {
		if (b) {
			gGuide.SendMessage("setMouseOver");
		} else {
			gGuide.SendMessage("setMouseRemove");
		}
	}
	
	void changeGuideSpeedNormal(bool b) {
		if (b) {
			gGuideSpeed.SendMessage("setMouseOverSpeedNormal");
		} else {
			gGuideSpeed.SendMessage("setMouseRemoveSpeedNormal");
		}
	}
	
	void changeGuideSpeedAccel(bool b) {
		if (b) {
			gGuideSpeed.SendMessage("setMouseOverSpeedAccel");
		} else {
			gGuideSpeed.SendMessage("setMouseRemoveSpeedAccel");
		}
	}
	
	void setGuideSpeedNormal() {
		gGuideSpeed.SendMessage("setSpeedNormal");
	}
	
	void setGuideSpeedAccel() {
		gGuideSpeed.SendMessage("setSpeedAccel");
	}
}
