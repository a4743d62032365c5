using UnityEngine;

/// <summary>
/// Lays out one recipe card per CommonConst.ITEM_CARD slot and forwards each command to all of
/// them.
/// </summary>
public class GameRecipe : MonoBehaviour {
	
	// 定数
	
	// ポジション
	Vector3  [] POSITION_RECIPE;			// レジピの表示座標
	
	
	// リソース
	public GameObject  preRecipe;								// インスペクターからの参照
	GameObject []  gRecipe = new GameObject[CommonConst.ITEM_CARD];			// レジピ
	
	
	
	// 起動時のみ1回呼ばれ
	void Awake()
	{
		// Cards are placed 1.48 apart; this holds four positions, so ITEM_CARD must not
		// exceed four.
		POSITION_RECIPE = new Vector3[] {new Vector3(0.0f, 0.0f, 0.0f), new Vector3(1.48f, 0.0f, 0.0f), 
			new Vector3(2.96f, 0.0f, 0.0f), new Vector3(4.44f, 0.0f, 0.0f)};
		
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe [i] = Instantiate(preRecipe) as GameObject;
			gRecipe [i].transform.parent = transform;
			gRecipe [i].transform.localPosition = POSITION_RECIPE [i];
		}
	}
	
	// 最初の1回だけ呼ばれる
	void Start()
	{

		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			// Sent in Start, after every card exists, so each card knows its slot number.
			gRecipe[i].SendMessage ("setIndex", i);
		}

	}
	
	// 描画が呼ばれるたび呼ばれる
	void Update()
	{
	}
	
	
	/*
	 * コンフィグの初期化
	 */
	void init(MainDataGame d)
	{
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe [i].SendMessage ("init", d);
		}
	}
	/*
	 * 下地読み込み
	 */
	void sync()
	{
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe [i].SendMessage ("sync");
		}
	}
	
	/*
	 * レジピの回転
	 */
	void turn()
	{
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe[i].SendMessage ("turn");
		}
	}
	/*
	 * レジピの回転(降ってくる前)
	 */
	void turnHalf()
	{
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe[i].SendMessage ("turnHalf");
		}
	}
	
	/*
	 * アニメーションの停止
	 */
	void stop()
	{
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe[i].SendMessage ("stop");
		}
	}
	
	/*
	 * アニメーションの再開
	 */
	void restart()
	{
		for (int i = 0; i < CommonConst.ITEM_CARD; i++) {
			gRecipe[i].SendMessage ("restart");
		}
	}

}
