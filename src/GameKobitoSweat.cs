/*
 * Shows a sweat effect on a character. turnSweat picks the heavier or lighter sweat animation from
 * a remaining time, or falls back to the no-sweat image. setDirect moves the effect to one of
 * three preset offsets and stores the direction that setImageData uses to pick an image index.
 * stop saves the playing time of each sweat clip and stops it, and restart resumes those clips
 * from the saved time. Awake must run first because it builds the arrays every other method
 * indexes.
 */
using UnityEngine;

public class GameKobitoSweat : ImageMonoBehaviour {

	//--------------------------------------------------
	//	列挙定義
	//--------------------------------------------------
	private const int ANIME_ATTENTION = 0;		//注意
	/// <summary>
	/// Both values index ANIME_NAME, so the order of that array must match them.
	/// </summary>
	private const int ANIME_DANGER = 1;			//危機

	/// <summary>
	/// Image index for no sweat; init, turnSweat and clearSweat all reset to it.
	/// </summary>
	private const int SWEAT_NONE = 0;			//汗無し

	//--------------------------------------------------
	//	変数定義
	//--------------------------------------------------
	private Vector3[] POSITION_KOBITO_SWEAT;				//KobitoSweat位置
	private string[] ANIME_NAME;							//アニメーション名称

	/// <summary>
	/// One flag and one saved time per entry of ANIME_NAME; stop fills them and restart consumes
	/// them.
	/// </summary>
	private bool[] bAnime;		//アニメーション有無
	private float[] sTime;		//時間

	private int direct;

	//--------------------------------------------------
	//	Awake関数
	//--------------------------------------------------
	void Awake() {
		//親
		base.Awake();

		//KobitoSweat位置を初期化
		POSITION_KOBITO_SWEAT = new Vector3[] {
			new Vector3(-0.17f,0.0f,0.0f),	//左
			new Vector3(0.27f,0.0F,0.0f),	//右
			new Vector3(0.31f,0.0f,0.0f),	//中央
		};

		//アニメーション名称
		ANIME_NAME = new string[] {
			"game_kobito_sweat",
			"game_kobito_sweat_pinch",
		};

		//アニメーション配列初期化
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];

		for(int i=0; i<ANIME_NAME.Length; i++) {
			bAnime[i] = false;		//アニメーション有効無効
			sTime[i] = 0.0f;		//時間を初期化
		}

		// While direct is 0, setImageData shifts every image index up by two.
		direct = 0;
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
		//初期値を設定
		setImage(SWEAT_NONE);
	}

	//--------------------------------------------------
	//	汗を切り替え
	//--------------------------------------------------
	void turnSweat(int time) {
		//締切間近、汗多め
		if(time <= GameConst.TIME_DANGER && time > 0) {
			// The danger band is tested first, so a time inside both bands gets the heavier sweat.
			// A time of zero or below gets no sweat.
			CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME[ANIME_DANGER]);
		}
		//締切前、汗小さめ
		else if(time <= GameConst.TIME_ATTENTION && time > 0) {
			CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME[ANIME_ATTENTION]);
		}
		//汗無し
		else {
			//初期値を設定
			setImage(SWEAT_NONE);
		}
	}

	//--------------------------------------------------
	//	汗を切り替え
	//--------------------------------------------------
	void turnTrableSweat() {
		//ここでは小さめの汗を表示
		CommonFunction.turnAnime(transform.GetComponent<Animation>(), ANIME_NAME[ANIME_ATTENTION]);
	}

	//--------------------------------------------------
	//	アニメーションの開始と停止
	//--------------------------------------------------
	void stop() {
		// Only clips still playing are flagged, so restart never starts a clip that was idle at
		// the pause.
		for(int i=0; i<ANIME_NAME.Length; i++) {
			if(transform.GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				sTime[i] = transform.GetComponent<Animation>()[ANIME_NAME[i]].time;		//時間
				transform.GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
	}
	/// <summary>
	/// Replays each flagged clip from its saved time and clears its flag, so a second restart
	/// without a new stop does nothing.
	/// </summary>
	void restart() {
		for(int i=0; i<ANIME_NAME.Length; i++) {
			if(bAnime[i]) {
				bAnime[i] = false;
				transform.GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];		//時間
				transform.GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
	}

	//--------------------------------------------------
	//	向きを設定
	//--------------------------------------------------
	void setDirect(int d) {
		// d indexes POSITION_KOBITO_SWEAT and must be 0, 1 or 2.
		direct = d;
		//向きに寄った位置に変更
		gameObject.transform.localPosition = POSITION_KOBITO_SWEAT[d];
	}

	//--------------------------------------------------
	//	panic解除
	//--------------------------------------------------
	void clearSweat() {
		//初期値を設定
		setImage(SWEAT_NONE);
	}

	//--------------------------------------------------
	//	汗画像設定
	//--------------------------------------------------
	void setImageData(int i) {
		//直線と後ろは同じ
		if(direct == 0) {
			//直線（後ろ）
			setImage(i+2);
		}
		else {
			//左右
			setImage(i);
		}
	}
}
