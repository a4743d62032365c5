/*
 * Sets up and relays the score display. init stores the game data, resets the point and bonus
 * children and picks the target shown beside the score; after that, each phase message is
 * forwarded to ScorePoint and, where it applies, to ScorePlus. init must run before turnHalf,
 * which reads data.scoreplus.
 */
using UnityEngine;


/// <summary>
/// ゲーム スコア
/// </summary>
public class GameScore : MonoBehaviour {
	private MainDataGame data = null;
	
	// Game Object
	private GameObject gScorePoint = null;
	private GameObject gScoreHiTitle = null;
	private GameObject gScoreHiPoint = null;
	private GameObject gScorePlus = null;
	
	// Use this for initialization
	void Awake () {

		data = null;

		gScorePoint = transform.Find("ScorePoint").gameObject;
		gScoreHiTitle = transform.Find("ScoreHiTitle").gameObject;
		gScoreHiPoint = transform.Find("ScoreHiPoint").gameObject;
		gScorePlus = transform.Find("ScorePlus").gameObject;
	}
	
	// Use this for initialization
	void Start () {
		// setScoreOver is public, so a holder of this reference can call it directly rather than
		// through SendMessage.
		gScorePoint.SendMessage("setParent",this);
	}
	
	// Update is called once per frame
	void Update () {
	}

// ----- preGame

	private void init(MainDataGame d) {
		data = d;
		gScorePoint.SendMessage("init");
		gScorePlus.SendMessage("init");
		initScoreHiTitle();
	}

	private void sync() {
		gScorePoint.SendMessage("sync");
	}

	private void turn() {
		gScorePoint.SendMessage("turn");
		gScorePlus.SendMessage("turn");
	}

	private void turnHalf() {
		gScorePoint.SendMessage("turnHalf", data.scoreplus);
		gScorePlus.SendMessage("turnHalf", data.scoreplus);
	}

	private void stop() {
		gScorePoint.SendMessage("stop");
	}

	private void restart() {
		gScorePoint.SendMessage("restart");
	}

	public void setScoreOver() {
		gScoreHiPoint.SendMessage("setScoreOver");
	}

	//--------------------------------------------------

	private void initScoreHiTitle() {
		// Once the saved high score reaches highpoint, the target is the saved score itself.
		if(data.saveStage[data.stage].hiScore >= data.fileStage[data.stage].highpoint) {
			data.scorehititle = GameConst.SCORE_HISCORE;
			data.scorehipoint = data.saveStage[data.stage].hiScore;
		}
		else if(data.saveStage[data.stage].hiScore >= data.fileStage[data.stage].cardpoint) {
			data.scorehititle = GameConst.SCORE_HIGH_POINT;
			data.scorehipoint = data.fileStage[data.stage].highpoint;
		}
		else {
			data.scorehititle = GameConst.SCORE_TARGET_POINT;
			data.scorehipoint = data.fileStage[data.stage].cardpoint;
		}
		// The chosen title and number are also kept in data. For example, with cardpoint 1000 and
		// highpoint 5000, a saved best of 6000 shows 6000 as the high score, a saved best of 2000
		// aims at 5000, and 0 aims at 1000.
		gScoreHiTitle.SendMessage("setImage",data.scorehititle);
		gScoreHiPoint.SendMessage("setScore",data.scorehipoint);
		gScorePoint.SendMessage("setHiTitle",data.scorehititle);
		gScorePoint.SendMessage("setHiPoint",data.scorehipoint);
	}
}
