/*
 * Holds one game session's state in public fields that other components read and write directly.
 * The constructor leaves fileStage and saveStage null and calls init, which resets everything
 * else. init sets counters to zero, scene to GAME_MAIN and the result to GAMEEND_NONE, and builds
 * fresh arrays sized from GameConst and CommonConst constants. Each StatusFood, StatusCard and
 * StatusFrame is a new object, so a caller still holding an element from before init no longer
 * sees the session's data.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;

public class MainDataGame {
	// GameManager's animation clips
	public const string ANIME_GAME_MANAGER_IN		= "game_manager_in";
	public const string ANIME_GAME_MANAGER_START	= "game_manager_start";
	public const string ANIME_GAME_MANAGER_OVER		= "game_manager_over";
	public const string ANIME_GAME_MANAGER_END		= "game_manager_end";
	public const string ANIME_GAME_MANAGER_STOP_OUT	= "game_manager_stop_out";
	public const string ANIME_GAME_MANAGER_OUT		= "game_manager_out";

	// user's data

	public DataFileStage[] fileStage;
	public DataSaveStage[] saveStage;

	public int scene;
	public int endresult;
	public Queue<int[]> dataNext;

	public int stage;
	public int clearsweet;
	public int clearcount;
	public int maxcookcombo;
	public int cookcombo;
	public int cookcount;
	public int score;
	public int scoreplus;
	public int time;
	public int timeelapse;
	public int timetrable;

	public StatusFood[] next;

	public int[,] belt;
	public StatusFood[] beltstock;
	public StatusFood[] beltcook;
	public StatusFood[] stock;
	public StatusFood[] stockcook;
	public int[] lost;
	public StatusFood[] cookmiddle;
	public StatusFood[] middle;
	public StatusFood catmiddle;
	public int[] trable;
	public StatusFood[] middlenext;

	public StatusFrame frame;
	public StatusCard[] card;

	// user's event
	public int scorehititle;
	public int scorehipoint;
	public int trableClean;
	public bool overGuide;
	public int selectStop;
	public int selectSpeed;
	public bool overSpeedNormal;
	public bool overSpeedAccel;

	public MainDataGame() {
		// These two are set only here and are left out of init, so calling init again for a new
		// round keeps them.
		fileStage	= null; // don't initialize!!
		saveStage	= null; // don't initialize!!

		init();
	}

	public void init() {
		scene			= GameConst.GAME_MAIN;
		endresult		= CommonConst.GAMEEND_NONE;
		// A new queue, so pending entries from a previous round are dropped.
		dataNext		= new Queue<int[]>();

		stage			= 0;
		clearsweet		= 0;
		clearcount		= 0;
		maxcookcombo	= 0;
		cookcombo		= 0;
		cookcount		= 0;
		score			= 0;
		scoreplus		= 0;
		time			= 0;
		timeelapse		= 0;
		timetrable		= 0;

		next			= new StatusFood[GameConst.FOOD_NEXT];
		for (int i = 0; i < next.Length; i++) {
			next[i]		= new StatusFood();
		}

		// belt is a FOOD_BELT_X by FOOD_BELT_Y grid of plain ints, zero-filled by the allocation;
		// beltstock and beltcook hold one StatusFood for each FOOD_BELT_Y index.
		belt			= new int[GameConst.FOOD_BELT_X,GameConst.FOOD_BELT_Y];
		beltstock		= new StatusFood[GameConst.FOOD_BELT_Y];
		beltcook		= new StatusFood[GameConst.FOOD_BELT_Y];
		for (int i = 0; i < beltstock.Length; i++) {
			beltstock[i]	= new StatusFood();
			beltcook[i]		= new StatusFood();
		}

		stock			= new StatusFood[GameConst.FOOD_STOCK];
		stockcook		= new StatusFood[GameConst.FOOD_STOCK];
		for (int i = 0; i < stock.Length; i++) {
			stock[i]		= new StatusFood();
			stockcook[i]	= new StatusFood();
		}

		// lost, and trable below, are int arrays, so they start at all zeros without a filling
		// loop.
		lost			= new int[GameConst.FOOD_LOST];
		cookmiddle		= new StatusFood[GameConst.FOOD_MIDDLE];
		middle			= new StatusFood[GameConst.FOOD_MIDDLE];
		for (int i = 0; i < cookmiddle.Length; i++) {
			cookmiddle[i]		= new StatusFood();
		}
		for (int i = 0; i < middle.Length; i++) {
			middle[i]		= new StatusFood();
		}
		catmiddle		= new StatusFood();

		trable			= new int[GameConst.FOOD_TRABLE];
		// middlenext is sized by FOOD_NEXT like next, not by FOOD_MIDDLE like middle.
		middlenext		= new StatusFood[GameConst.FOOD_NEXT];
		for (int i = 0; i < middlenext.Length; i++) {
			middlenext[i]	= new StatusFood();
		}

		frame			= new StatusFrame();
		card			= new StatusCard[CommonConst.ITEM_CARD];
		for (int i = 0; i < card.Length; i++) {
			card[i]	= new StatusCard();
		}

		scorehititle	= 0;
		scorehipoint	= 0;
		trableClean		= 0;
		overGuide		= false;
		selectStop		= GameConst.STOP_REGAME;
		selectSpeed		= GameConst.GUIDE_SPEED_NORMAL;
		overSpeedNormal	= false;
		overSpeedAccel	= false;
	}

}
