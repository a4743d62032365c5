/*
 * Base for game-screen image scripts that adds a GameManager reference, stored by setManager for
 * subclasses to use.
 */
using UnityEngine;

//////////////////////////
// ゲーム画面用
//////////////////////////
public class ImageGameMonoBehaviour : ImageMonoBehaviour {

	// ゲーム管理
	protected GameManager		manager;

	// ゲーム管理の設定
	protected void setManager(GameManager m) {
		manager = m;
	}
}
