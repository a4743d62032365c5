/*
 * Shows a recipe combo count as two digit sprites and thirteen string sprites, all instanced from
 * two prefabs under this object. turnHalf picks the digit images, layout and visibility for a
 * count. turn starts a staggered animation across the sprites when the count changes, and stop and
 * restart forward to every child. Children are driven only by SendMessage, so each must answer
 * setImage, setOrder, setEnabled, playAnime, stop and restart, and string slot 0 must also answer
 * playAnimeX.
 */
using UnityEngine;

public class GameRecipeCombo : MonoBehaviour {
	
	// 定数
	const int  ITEM_RECIPE_COMBO = 2;			// レジピのアイテム数
	const int  ITEM_COMBO_STRING = 13;		  // コンボ文字
	/// <summary>
	/// Lowest sorting order; Start hands out 150 through 164 across the fifteen sprites.
	/// </summary>
	const int RECIPE_COMBO_ORDER = 150;
	Vector3  [] POSITION_COMBO_NUMBER_1;		// レジピの表示座標
	Vector3  [] POSITION_COMBO_NUMBER_2;		// レジピの表示座標
	Vector3  [] POSITION_COMBO_STRING_1;	  // レジピの表示座標
	Vector3  [] POSITION_COMBO_STRING_2;  	// レジピの表示座標
	

	// リソース
	public GameObject  preRecipeComboNumber;								// インスペクターからの参照
	public GameObject  preRecipeComboString;								// インスペクターからの参照
	GameObject []  gRecipeComboNumber = new GameObject[ITEM_RECIPE_COMBO];			// レジピ配列数連結アニメ用
	GameObject []  gRecipeComboString = new GameObject[ITEM_COMBO_STRING];			// レジピ文字の配列連結アニメ用
	
	// recipe_conmbo.cs変数
	int wSuji;
	int wKeta;
	/// <summary>
	/// Running index that startAnimation hands to each child in turn.
	/// </summary>
	int animeIndex;
	/// <summary>
	/// Last count passed to turn, used to skip replaying the animation for an unchanged count.
	/// </summary>
	int wCombo;
	
	// 起動時のみ1回呼ばれ
	void Awake()
	{
		// Layout 1 is used for single-digit counts and layout 2 for two digits; element 0 is the
		// ones digit, placed to the right of the tens digit.
		POSITION_COMBO_NUMBER_1 = new Vector3[] {new Vector3(0.14f, 0.0f, 0.0f), new Vector3(0.0f, 0.0f, 0.0f)};
		POSITION_COMBO_NUMBER_2 = new Vector3[] {new Vector3(0.20f, 0.0f, 0.0f), new Vector3(0.08f, 0.0f, 0.0f)};
		POSITION_COMBO_STRING_1 = new Vector3[] {new Vector3(0.03f, -0.03f, 0.0f), new Vector3(0.29f, -0.04f, 0.0f), new Vector3(0.39f, -0.04f, 0.0f),
												new Vector3(0.47f, -0.04f, 0.0f), new Vector3(0.55f, -0.04f, 0.0f), new Vector3(0.60f, -0.04f, 0.0f),
												new Vector3(0.67f, -0.04f, 0.0f), new Vector3(0.76f, -0.04f, 0.0f), new Vector3(0.87f, -0.04f, 0.0f),
												new Vector3(0.97f, -0.04f, 0.0f), new Vector3(1.09f, -0.04f, 0.0f), new Vector3(1.18f, -0.04f, 0.0f),
												new Vector3(1.28f, -0.04f, 0.0f)};
		// Compared with layout 1, layout 2 moves string slot 0 left by 0.01 and slots 1 to 12
		// right by 0.05.
		POSITION_COMBO_STRING_2 = new Vector3[] {new Vector3(0.02f, -0.03f, 0.0f), new Vector3(0.34f, -0.04f, 0.0f), new Vector3(0.44f, -0.04f, 0.0f),
												new Vector3(0.52f, -0.04f, 0.0f), new Vector3(0.60f, -0.04f, 0.0f), new Vector3(0.65f, -0.04f, 0.0f),
												new Vector3(0.72f, -0.04f, 0.0f), new Vector3(0.81f, -0.04f, 0.0f), new Vector3(0.92f, -0.04f, 0.0f),
												new Vector3(1.02f, -0.04f, 0.0f), new Vector3(1.14f, -0.04f, 0.0f), new Vector3(1.23f, -0.04f, 0.0f),
												new Vector3(1.33f, -0.04f, 0.0f)};
		
		for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
			gRecipeComboNumber[i] = Instantiate(preRecipeComboNumber) as GameObject;
			// No position is set here; setXPosition places the sprites the first time turnHalf
			// shows them.
			gRecipeComboNumber[i].transform.parent = transform;
		}
		for (int i = 0; i < ITEM_COMBO_STRING; i++) {
			gRecipeComboString[i] = Instantiate(preRecipeComboString) as GameObject;
			gRecipeComboString[i].transform.parent = transform;
		}
	}
	
	// 最初の1回だけ呼ばれる
	void Start()
	{
		int j;
		wCombo = 0;
		
		for (int i = 0; i < ITEM_COMBO_STRING; i++) {
			gRecipeComboString[i].SendMessage("setImage", i);
		}
		
		j = 0;
		// Order trace: string slots 12 down to 1 get 150 to 161, digit 1 gets 162, digit 0 gets
		// 163 and string slot 0 gets 164, so string slot 0 draws on top.
		for (int i = ITEM_COMBO_STRING - 1; i >= 1; i--) {
			gRecipeComboString[i].SendMessage("setOrder", RECIPE_COMBO_ORDER + j);
			j++;
		}
		for (int i = ITEM_RECIPE_COMBO - 1; i >= 0; i--) {
			gRecipeComboNumber[i].SendMessage("setOrder", RECIPE_COMBO_ORDER + j);
			j++;
		}
		gRecipeComboString[0].SendMessage ("setOrder", RECIPE_COMBO_ORDER + j);
	}
	
	// 描画が呼ばれるたび呼ばれる
	void Update()
	{
	}
	
	
	/*
	 * コンボの回転
	 */
	void turn(int c)
	{
		// Plays only when the count has changed and is above RECIPE_COMBO_IMAGE; the animation
		// gets the value capped at MAX_RECIPE_COMBO.
		if (wCombo != c && c > MainData.RECIPE_COMBO_IMAGE) {
			startAnimation(c > GameConst.MAX_RECIPE_COMBO ? GameConst.MAX_RECIPE_COMBO : c);
		}
		// The stored count updates whether or not the animation played.
		wCombo = c;
	}
	
	/*
	 * コンボの回転(降ってくる前)
	 */
	void turnHalf(int c)
	{
		if (c > MainData.RECIPE_COMBO_IMAGE) {
			setCombo(c);
			setXPosition(c);
			gRecipeComboNumber[0].SendMessage("setEnabled", true);
			// c / 10 == 0 means a single digit: a count of 7 shows only digit 0, while 12 shows
			// both digits.
			if (c/10 == 0) {
				gRecipeComboNumber[1].SendMessage("setEnabled", false);
			} else {
				gRecipeComboNumber[1].SendMessage("setEnabled", true);
			}
			for (int i = 0; i < ITEM_COMBO_STRING; i++) {
				gRecipeComboString [i].SendMessage ("setEnabled", true);
			}
		} else {
			// Counts at or below the threshold hide all fifteen sprites.
			setEnabled(false);
		}
	}

	
	/*
	 * アニメーションの停止
	 */
	void stop()
	{
		stopAnimation();
	}

	
	/*
	 * アニメーション再開
	 */
	void restart()
	{
		restartAnimation();
	}
	
	
	/*
	 * GameObjectのオンオフ (コンボを表示しないときに呼ばれる)
	 */
	void setEnabled(bool b)
	{
		for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
			gRecipeComboNumber[i].SendMessage("setEnabled", false);
		}
		for (int i = 0; i < ITEM_COMBO_STRING; i++) {
			gRecipeComboString[i].SendMessage("setEnabled", false);
		}
	}
	
	/*
	 * コンボ数字の画像を設定
	 */
	void setCombo(int c)
	{
		wSuji = c;
		wKeta = 0;
		
		// Trace for 37: the first pass takes 7 for digit 0 and leaves 3, and the second takes 3
		// for digit 1 and leaves 0. For 7 the loop stops after one pass, so digit 1 keeps its old
		// image.
		for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
			if (wSuji == 0) {
				break;	// コンボが2桁だったら配列2まで、3桁は来ない
			}
			wKeta = wSuji % 10;
			wSuji = wSuji / 10;
			
			gRecipeComboNumber[i].SendMessage ("setImage", wKeta);
		}
	}
	
	
	/*
	 * スプライトのx座標を指定
	 */
	void setXPosition(int c)
	{
		if (c / 10 == 0) {
			for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
				gRecipeComboNumber [i].transform.localPosition = POSITION_COMBO_NUMBER_1 [i];
			}
			for (int i = 0; i < ITEM_COMBO_STRING; i++) {
				gRecipeComboString [i].transform.localPosition = POSITION_COMBO_STRING_1 [i];
			}
		} else {
			for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
				gRecipeComboNumber [i].transform.localPosition = POSITION_COMBO_NUMBER_2 [i];
			}
			for (int i = 0; i < ITEM_COMBO_STRING; i++) {
				gRecipeComboString [i].transform.localPosition = POSITION_COMBO_STRING_2 [i];
			}
			
		}
	}
	
	
	/*
	 * コンボアニメーションの再生
	 */
	void startAnimation(int c)
	{
		// For a two-digit count the indices run string 0 = 0, digit 1 = 1, digit 0 = 2 and strings
		// 1 to 12 = 3 to 14. For one digit they run digit 0 = 1 and strings 1 to 12 = 2 to 13. The
		// receivers subtract 1 in playAnime but not in playAnimeX.
		animeIndex = 0;
		gRecipeComboString [0].SendMessage ("playAnimeX", animeIndex); animeIndex++;		// アニメーション開始でX座標を変える
		if (c / 10 > 0) {
			gRecipeComboNumber [1].SendMessage ("playAnime", animeIndex); animeIndex++;
		}
		gRecipeComboNumber [0].SendMessage ("playAnime", animeIndex); animeIndex++;
		for (int i = 1; i < ITEM_COMBO_STRING; i++) {
			gRecipeComboString [i].SendMessage ("playAnime", animeIndex); animeIndex++;
		}
	}
	
	
	/*
	 * 停止
	 */
	void stopAnimation()
	{
		for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
			gRecipeComboNumber [i].SendMessage ("stop");
		}
		for (int i = 0; i < ITEM_COMBO_STRING; i++) {
			gRecipeComboString [i].SendMessage ("stop");
		}
	}
	
	
	/*
	 * アニメーション再開
	 */
	void restartAnimation()
	{
		for (int i = 0; i < ITEM_RECIPE_COMBO; i++) {
			gRecipeComboNumber [i].SendMessage ("restart");
		}

        for (int i = 0; i < ITEM_COMBO_STRING; i++) {
			gRecipeComboString [i].SendMessage ("restart");
		}

	}
	
}
