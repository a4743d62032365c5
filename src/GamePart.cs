/*
 * Relays each timeline command it receives, by message, to its child PartLine, which it finds once
 * in Awake; it keeps no state of its own.
 */
using UnityEngine;

public class GamePart : MonoBehaviour {

	// コンポーネント
	GameObject gLine;		// タイムライン

	// 起動時のみ1回呼ばれ
	void Awake()
	{
		// transform.Find with a plain name looks only at direct children.
		gLine = transform.Find ("PartLine").gameObject;
	}

	// 最初の1回だけ呼ばれる
	void Start()
	{
	}

	// 描画が呼ばれるたび呼ばれる
	void Update()
	{
	}


	/**
	 *  グループの回転
	 */
	void turn()
	{
		gLine.SendMessage ("turn");
	}


	/**
	 *  タイムグループの回転
	 */
	void turnTrable()
	{
		gLine.SendMessage ("turnTrable");
	}


	/**
	 *  アニメーションの停止
	 */
	void stop()
	{
		gLine.SendMessage ("stop");
	}


	/**
	 *  アニメーションの再開
	 */
	void restart()
	{
		gLine.SendMessage ("restart");
	}


	/**
	 *  アニメーションの終了
	 */
	void over()
	{
		gLine.SendMessage ("over");
	}
}
