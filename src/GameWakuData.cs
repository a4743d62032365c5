/*
 * Per-frame sprite behaviour that plays one of three legacy animations (turn, in, out) on request
 * and can pause and resume each one separately. Each animation has its own slot in bAnime and
 * sTime, indexed by the ANIME_WAKU_* constants. A stop call therefore has to be matched by the
 * restart call of the same kind to resume it. The Trable handlers play nothing; they only assign
 * colorOn or colorOff to sr.
 */
using UnityEngine;

/// <summary>
/// 枠格納スクリプト
/// </summary>
public class GameWakuData : ImageMonoBehaviour {

	/** アニメーション枠回転 */
	private const int		ANIME_WAKU_TURN		= 0;
	/** アニメーション枠回転（IN） */
	private const int		ANIME_WAKU_IN		= 1;
	/** アニメーション枠回転（OUT） */
	private const int		ANIME_WAKU_OUT		= 2;
	/** アニメーション名称 */
	private	string[]		ANIME_NAME;
	/** 枠停止用の一次保管 */
	private bool[]			bAnime;
	/** 枠の時間停止中断時の時間 */
	private float[]			sTime;
	/** 表示色Waku表 */
	private	Color			colorOn;
	/** 非表示色Waku表 */
	private	Color			colorOff;

	/**
	 * 枠格納スクリプト初期化（Awake）
	 */
	private void Awake () {
		base.Awake();
		// The order matches ANIME_WAKU_TURN, _IN and _OUT (0, 1, 2). bAnime and sTime are sized
		// from this array so the three stay aligned.
		ANIME_NAME = new string[] {"game_waku_turn", "game_waku_in", "game_waku_out"};
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i=0; i<ANIME_NAME.Length; ++i) {
			bAnime[i] = false;
			sTime[i] = 0;
		}
		// Both colors are white and differ only in alpha: 1 to show, 0 to hide.
		colorOn = new Color(1, 1, 1, 1);
		colorOff = new Color(1, 1, 1, 0);
	}
	/** 枠格納スクリプト初期化（Update Start） */
	private void Start () {

	}
	/** 枠格納スクリプト（フレーム更新） */
	private void Update () {

	}

	/**
	 * 回転開始
	 */
	private void turn() {
		// 枠め回転開始
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[ANIME_WAKU_TURN]);
	}
	/**
	 * 回転開始（IN）
	 */
	private void turnIn() {
		// 枠め回転開始
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[ANIME_WAKU_IN]);
	}
	/**
	 * 回転開始（OUT）
	 */
	private void turnOut() {
		// 枠め回転開始
		CommonFunction.turnAnime(GetComponent<Animation>(), ANIME_NAME[ANIME_WAKU_OUT]);
	}
	/**
	 * 回転開始（回転台IN）
	 */
	private void turnInTrable() {
		// 枠め回転開始
		sr.color = colorOff;
	}
	/**
	 * 回転開始（回転台OUT）
	 */
	private void turnOutTrable() {
		// 枠め回転開始
		sr.color = colorOn;
	}
	/**
	 * ストップのとき
	 */
	private void stop() {
		// The clip time and the resume flag are saved only if the turn clip is playing; otherwise
		// any earlier saved time is kept.
		if (GetComponent<Animation>().IsPlaying(ANIME_NAME[ANIME_WAKU_TURN])) {
			bAnime[ANIME_WAKU_TURN] = true;
			sTime[ANIME_WAKU_TURN] = GetComponent<Animation>()[ANIME_NAME[ANIME_WAKU_TURN]].time;
			GetComponent<Animation>().Stop(ANIME_NAME[ANIME_WAKU_TURN]);
		}
	}
	/**
	 * ストップのとき（IN）
	 */
	private void stopIn() {
		if (GetComponent<Animation>().IsPlaying(ANIME_NAME[ANIME_WAKU_IN])) {
			bAnime[ANIME_WAKU_IN] = true;
			sTime[ANIME_WAKU_IN] = GetComponent<Animation>()[ANIME_NAME[ANIME_WAKU_IN]].time;
			GetComponent<Animation>().Stop(ANIME_NAME[ANIME_WAKU_IN]);
		}
	}
	/**
	 * ストップのとき（OUT）
	 */
	private void stopOut() {
		if (GetComponent<Animation>().IsPlaying(ANIME_NAME[ANIME_WAKU_OUT])) {
			bAnime[ANIME_WAKU_OUT] = true;
			sTime[ANIME_WAKU_OUT] = GetComponent<Animation>()[ANIME_NAME[ANIME_WAKU_OUT]].time;
			GetComponent<Animation>().Stop(ANIME_NAME[ANIME_WAKU_OUT]);
		}
	}
	/**
	 * リスタートのとき
	 */
	private void restart() {
		// アニメ再開
		if (bAnime[ANIME_WAKU_TURN]) {
			// The flag is cleared first so each pause is resumed at most once; restartIn and
			// restartOut do the same for their own slots.
			bAnime[ANIME_WAKU_TURN] = false;
			GetComponent<Animation>()[ANIME_NAME[ANIME_WAKU_TURN]].time = sTime[ANIME_WAKU_TURN];
			GetComponent<Animation>().Play(ANIME_NAME[ANIME_WAKU_TURN]);
		}
	}
	/**
	 * リスタートのとき（IN）
	 */
	private void restartIn() {
		// アニメ再開
		if (bAnime[ANIME_WAKU_IN]) {
			bAnime[ANIME_WAKU_IN] = false;
			GetComponent<Animation>()[ANIME_NAME[ANIME_WAKU_IN]].time = sTime[ANIME_WAKU_IN];
			GetComponent<Animation>().Play(ANIME_NAME[ANIME_WAKU_IN]);
		}
	}
	/**
	 * リスタートのとき（OUT）
	 */
	private void restartOut() {
		// アニメ再開
		if (bAnime[ANIME_WAKU_OUT]) {
			bAnime[ANIME_WAKU_OUT] = false;
			GetComponent<Animation>()[ANIME_NAME[ANIME_WAKU_OUT]].time = sTime[ANIME_WAKU_OUT];
			GetComponent<Animation>().Play(ANIME_NAME[ANIME_WAKU_OUT]);
		}
	}

}
