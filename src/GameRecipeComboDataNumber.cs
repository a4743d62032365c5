/*
 * Wraps one combo digit held by the child RecipeComboNumber. It forwards the image, sorting order
 * and visibility to that child, plays one of two clips, and pauses and resumes them by saving and
 * restoring the clip time.
 */
using UnityEngine;

public class GameRecipeComboDataNumber : MonoBehaviour {
	
	/// <summary>
	/// Found once in Awake; transform.Find with a plain name looks only at direct children.
	/// </summary>
	GameObject gComboNumber;
	string [] ANIME_NAME;		// アニメーション名
	bool [] bAnime;				// アニメフラグ
	float [] sTime;				// アニメーション停止時間
	
	// 起動時のみ1回呼ばれ
	void Awake()
	{
		gComboNumber = transform.Find ("RecipeComboNumber").gameObject;
		ANIME_NAME = new string[] {"game_recipe_combo2", "game_recipe_combo3"};
		bAnime = new bool[ANIME_NAME.Length];
		sTime = new float[ANIME_NAME.Length];
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			bAnime [i] = false;
			sTime [i] = 0.0f;
		}
	}
	
	// 最初の1回だけ呼ばれる
	void Start()
	{
	}
	
	// 描画が呼ばれるたび呼ばれる
	void Update()
	{
	}
	
	
	/*
	 * 数字の順番変更
	 */
	void setOrder(int i)
	{
		gComboNumber.GetComponent<Renderer>().sortingOrder = i;
	}
	
	/*
	 * アニメーションの開始
	 */
	void playAnime(int i)
	{
		// The index is 1-based: 1 plays the first clip name and 2 plays the second.
		CommonFunction.turnAnime(gComboNumber.GetComponent<Animation>(), ANIME_NAME[i-1]);
	}
	
	/*
	 * アニメーションの停止
	 */
	void stop()
	{
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (gComboNumber.GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				// The time is saved before Stop, which rewinds the clip; restart writes it back
				// before Play.
				sTime[i] = gComboNumber.GetComponent<Animation>()[ANIME_NAME[i]].time;
				gComboNumber.GetComponent<Animation>().Stop(ANIME_NAME[i]);
			}
		}
	}
	
	
	/*
	 * アニメーションの再開
	 */
	void restart()
	{
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (bAnime[i]) {
				bAnime[i] = false;
				gComboNumber.GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
				gComboNumber.GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
	}

	/*
	 * スプライトの有無
	 */
	void setEnabled(bool b)
	{
		gComboNumber.GetComponent<Renderer> ().enabled = b;
	}
	
	
	/*
	 * 数字の表示
	 */
	void setImage(int i)
	{
		gComboNumber.SendMessage ("setImage", i);
	}
	
}
