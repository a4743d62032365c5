/*
 * Plays a trouble movement animation on this object and drives a child built from the
 * preKobitoBlue prefab. It forwards init, stop and restart to the child so both pause and resume
 * together. preKobitoBlue must be assigned before Awake, which creates the child. stop records
 * whether the clip was playing and at what time, and restart resumes it only in that case.
 */
using UnityEngine;

public class GameKobitoTrable : MonoBehaviour {

	//--------------------------------------------------
	//	変数定義
	//--------------------------------------------------
	public GameObject preKobitoBlue;
	/// <summary>
	/// Created in Awake; every other method sends it messages, so none of them can run before
	/// Awake.
	/// </summary>
	private GameObject gKobitoBlue;

	private string ANIME_NAME;				//アニメーション名称
	
	private bool bAnime;		//アニメーション有無
	private float sTime;		//時間

	//--------------------------------------------------
	//	Awake関数
	//--------------------------------------------------
	void Awake() {
		//初期化
		gKobitoBlue = (GameObject)Instantiate(preKobitoBlue);
		// Parented at this object's origin so the child moves with this object's animated
		// transform.
		gKobitoBlue.transform.parent = transform;
		gKobitoBlue.transform.localPosition = Vector3.zero;

		//アニメーション名称
		ANIME_NAME = "game_kobito_move_trable";
		
		//アニメーション配列初期化
		bAnime = false;			//アニメーション有効無効
		sTime = 0.0f;		//時間を初期化
	}
	
	//--------------------------------------------------
	//	Start関数
	//--------------------------------------------------
	void Start() {
	}
	
	//--------------------------------------------------
	//	Update関数
	//--------------------------------------------------
	void Update() {
	}
	
	//--------------------------------------------------
	//	初期化処理
	//--------------------------------------------------
	void init() {
		gKobitoBlue.SendMessage("init");
	}

	//--------------------------------------------------
	//	アニメーションを実行
	//--------------------------------------------------
	void turnTrable() {
		//表示アニメーション実行
		CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME);
		// SendMessage by default requires a receiver, so the child needs a turnTrableClean handler
		// or Unity logs an error.
		gKobitoBlue.SendMessage("turnTrableClean");
	}

	//--------------------------------------------------
	//	アニメーションの開始と停止
	//--------------------------------------------------
	void stop() {
		if(transform.GetComponent<Animation>().IsPlaying(ANIME_NAME)) {
			bAnime = true;
			sTime = transform.GetComponent<Animation>()[ANIME_NAME].time;		//時間
			transform.GetComponent<Animation>().Stop(ANIME_NAME);
		}
		// The child is told to stop whether or not this clip was playing, and restart likewise
		// always forwards restart.
		gKobitoBlue.SendMessage("stop");
	}
	void restart() {
		if(bAnime) {
			bAnime = false;
			transform.GetComponent<Animation>()[ANIME_NAME].time = sTime;		//時間
			transform.GetComponent<Animation>().Play(ANIME_NAME);
		}
		gKobitoBlue.SendMessage("restart");
	}
}
