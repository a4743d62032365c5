/*
 * Wraps one combo string sprite held by the child RecipeComboString. It forwards the image,
 * sorting order and visibility to that child, plays one of fourteen clips, and pauses and resumes
 * them by saving and restoring the clip time.
 */
using UnityEngine;

public class GameRecipeComboDataString : MonoBehaviour {
	
	GameObject gComboString;
	string [] ANIME_NAME;		// アニメーション名
	bool [] bAnime;				// アニメフラグ
	float [] sTime;				// アニメーション停止時間
	
	// 起動時のみ1回呼ばれ
	void Awake()
	{
		gComboString = transform.Find ("RecipeComboString").gameObject;
		// Fourteen names: playAnimeX reads entry i directly and playAnime reads entry i - 1, so
		// caller indices 0 to 14 stay inside the array. game_recipe_combo2 is not in this list; it
		// is the first name in the digit child's list.
		ANIME_NAME = new string[] {"game_recipe_combo1",  "game_recipe_combo3",  "game_recipe_combo4",  "game_recipe_combo5",  "game_recipe_combo6",
									"game_recipe_combo7",  "game_recipe_combo8", "game_recipe_combo9", "game_recipe_combo10", "game_recipe_combo11",
									"game_recipe_combo12", "game_recipe_combo13", "game_recipe_combo14", "game_recipe_combo15"};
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
		gComboString.GetComponent<Renderer>().sortingOrder = i;
	}
	
	/*
	 * アニメーションの開始(x座標movingアニメーション)
	 */
	void playAnimeX(int i)
	{
		CommonFunction.turnAnime(gComboString.GetComponent<Animation>(), ANIME_NAME[i]);
	}
	
	/*
	 * アニメーションの開始
	 */
	void playAnime(int i)
	{
		// Index 1 maps to the first name, the same clip that playAnimeX plays for index 0.
		CommonFunction.turnAnime(gComboString.GetComponent<Animation>(), ANIME_NAME[i-1]);
	}
	
	/*
	 * アニメーションの停止
	 */
	void stop()
	{
		for (int i = 0; i < ANIME_NAME.Length; i++) {
			if (gComboString.GetComponent<Animation>().IsPlaying(ANIME_NAME[i])) {
				bAnime[i] = true;
				// Saved before Stop rewinds the clip, so restart can resume from this time.
				sTime[i] = gComboString.GetComponent<Animation>()[ANIME_NAME[i]].time;
				gComboString.GetComponent<Animation>().Stop(ANIME_NAME[i]);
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
				gComboString.GetComponent<Animation>()[ANIME_NAME[i]].time = sTime[i];
				gComboString.GetComponent<Animation>().Play(ANIME_NAME[i]);
			}
		}
	}
	
	/*
	 * スプライトの有無
	 */
	void setEnabled(bool b)
	{
		gComboString.GetComponent<Renderer> ().enabled = b;
	}
	
	
	/*
	 * 数字の表示
	 */
	void setImage(int i)
	{
		gComboString.SendMessage ("setImage", i);
	}
	
}
