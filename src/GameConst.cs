/*
 * Holds the game screen's shared constants: volumes, sound-effect indices, scene and control
 * states, food and combo limits, sorting orders, score and time thresholds, helper and character
 * ids, and speed factors. Character scripts such as GameCharacterRu read the sorting orders and
 * character ids directly.
 */
using UnityEngine;

public class GameConst {

	/// <summary>
	/// VOLUME_BGM_STOP is half of VOLUME_BGM.
	/// </summary>
	public const float		VOLUME_BGM			= 0.2f;
	public const float		VOLUME_BGM_STOP		= 0.1f;

	// SE
	public const int		SE_GAME_BELT		= 0;
	/// <summary>
	/// The SE_GAME_ values run from 0 to 14 without gaps. The SE_STOP_ values restart at 0, so they
	/// form a separate numbering.
	/// </summary>
	public const int		SE_GAME_MOVE		= 1;
	public const int		SE_GAME_SELECT		= 2;
	public const int		SE_GAME_CHANGE		= 3;
	public const int		SE_GAME_CANCEL		= 4;
	public const int		SE_GAME_COOK_MAIN	= 5;
	public const int		SE_GAME_COOK		= 6;
	public const int		SE_GAME_TRABLE		= 7;
	public const int		SE_GAME_STOP		= 8;
	public const int		SE_GAME_CLEAR		= 9;
	public const int		SE_GAME_FAIL		= 10;
	public const int		SE_GAME_OPERATION_OVER
												= 11;
	public const int		SE_GAME_FRAME_CHANGE
												= 12;
	public const int		SE_GAME_END			= 13;
	public const int		SE_GAME_SPEED		= 14;

	public const int		SE_STOP_SELECT		= 0;
	public const int		SE_STOP_MOVE		= 1;

	// 画面
	public const int		SCENE_IN			= 0;
	/// <summary>
	/// The scene states run from 0 to 10 without gaps.
	/// </summary>
	public const int		SCENE_START			= 1;
	
	public const int		SCENE_GAME			= 2;
	public const int		SCENE_STOP			= 3;
	public const int		SCENE_RESTART		= 4;
	public const int		SCENE_OVER			= 5;

	public const int		SCENE_END			= 6;
	public const int		SCENE_END_AFTER		= 7;
	public const int		SCENE_OUT			= 8;

	public const int		SCENE_SAVE			= 9;
	public const int		SCENE_CHANGE		= 10;

	// 料理: 食材、特別料理のボーナス
	public const int		FOOD_NONE			= 0;		// 食材なし
	public const int		FOOD_HATENA			= -1;		// はてな
	public const int		FOOD_WITCH			= 37;		// 魔女の釜
	public const int		FOOD_NEXT			= 5;
	public const int		FOOD_BELT_X			= 7;
	public const int		FOOD_BELT_Y			= 5;		// 缶ベルト
	public const int		FOOD_STOCK			= 10;
	public const int		FOOD_LOST			= 5;
	public const int		FOOD_MIDDLE			= 10;
	public const int		FOOD_TRABLE			= 5;
	public const int		FOOD_JUDGE			= 15;		// はてな料理

	// 操作状態
	public const int		GAME_MAIN			= 0;		// 普通の操作状態
	public const int		GAME_TRABLE			= 1;		// でもぐるぐる操作状態
	public const int		GAME_RETRABLE		= 2;		// こねぐるぐる操作状態
	public const int		GAME_OVER			= 3;		// ゲームオーバー時の操作状態
	public const int		GAME_OVER_TRABLE	= 4;		// ゲームオーバー時の操作状態、でもぐるぐる

	// 料理
	public const int		MAX_COOK_COMBO		= 99;
	public const int		MAX_COOK_COMBO_COUNT= 99;
	public const int		MAX_RECIPE_COMBO	= 99;
	public const int		MAX_COOK_LOOP		= 10;

	// 画像オーダー
	public const int		INDEX_CLEAR_FOOD		=  3;

	/// <summary>
	/// Higher sorting orders draw on top. Some pairs share a value (1100, 1200, 1410), so these
	/// numbers alone don't set which of the pair is drawn above the other.
	/// </summary>
	public const int		ORDER_FOOD_COOK_MIDDLE	= 1000;
	public const int		ORDER_FOOD_BLACKCAT		= 1010;
	public const int		ORDER_FOOD_MIDDLE		= 1020;
	public const int		ORDER_FOOD_MIDDLE_NEXT	= 1100;
	public const int		ORDER_FOOD_NEXT			= 1100;
	public const int		ORDER_FOOD_BELT			= 1150;
	public const int		ORDER_FOOD_BELT_STOCK	= 1200;
	public const int		ORDER_FOOD_BELT_COOK	= 1200;
	/// <summary>
	/// GameCharacterRu.setOrder computes this + 5t - 1 for t of 3 or 4, giving 1218 and 1223.
	/// </summary>
	public const int		ORDER_FOOD_TRABLE		= 1204;
	public const int		ORDER_FOOD_STOCK		= 1400;
	public const int		ORDER_FOOD_STOCK_COOK	= 1410;
	public const int		ORDER_FOOD_LOST			= 1410;

	/// <summary>
	/// Sits above the belt and trable food orders (up to 1204) and below the stock orders (1400 and
	/// up).
	/// </summary>
	public const int		ORDER_RU_TRABLE_INIT	= 1250;
	
	// スコア
	public const int		SCORE_HISCORE		= 0;		// ハイスコア
	public const int		SCORE_TARGET_POINT	= 1;		// 目標ポイント
	public const int		SCORE_HIGH_POINT	= 2;		// 高得点ポイント

	// 状態
	public const int		TIME_ATTENTION		= 30;		// 注意
	public const int		TIME_DANGER			= 10;		// 警告

	// 子人
	public const int		KOBITO_G			= 0;
	public const int		KOBITO_R			= 1;
	public const int		KOBITO_B			= 2;

	public const int		PERCENT_KOBITO_NEXT_TUMBLE
												= 1;		// %
	public const int		PERCENT_KOBITO_NEXT_SLEEP
												= 4;		// %
	public const int		PERCENT_KOBITO_MIDDLE_SLEEP
												= 10;		// %

	// 方向
	public const int		KOBITO_DIRECT_L		= 0;
	public const int		KOBITO_DIRECT_R		= 1;
	public const int		KOBITO_DIRECT_F		= 2;

	// キャラクター画像
	public const int		CHARACTER_PATI		= 0;
	/// <summary>
	/// setOrder switches on these ids. 0 gives order 805, and 1 or 2 give 815.
	/// </summary>
	public const int		CHARACTER_SIE		= 1;
	public const int		CHARACTER_RU		= 2;

	// キャラクター煙画像のオーダー
	public const int		ORDER_SMOKE_PATI	= 850;
	/// <summary>
	/// The smoke orders go up by one per character, and all of them are above GameCharacterRu's own
	/// order of 830.
	/// </summary>
	public const int		ORDER_SMOKE_SIE		= 851;
	public const int		ORDER_SMOKE_RU		= 852;

	// 途中停止
	public const int		STOP_REGAME			= 0;
	public const int		STOP_RESTART		= 1;
	public const int		STOP_REMENU			= 2;

	// 高速化
	public const int		SPEED_NONE			= 0;
	public const int		SPEED_OVER			= 1;
	public const int		SPEED_SELECT		= 2;

	// 加速
	public const int		GUIDE_SPEED_NORMAL	= 0;
	public const int		GUIDE_SPEED_ACCEL	= 1;

	/// <summary>
	/// TIME_SPEED is 1.75 times TIME_NORMAL.
	/// </summary>
	public const float		TIME_SPEED			= 1.75f;
	public const float		TIME_NORMAL			= 1.00f;

}
