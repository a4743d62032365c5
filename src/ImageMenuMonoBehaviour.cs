/*
 * Base for menu-screen image scripts holding a MenuManager reference, which stays null until
 * setManager is called.
 */
using UnityEngine;

//////////////////////////
// 共通画面用
//////////////////////////
public class ImageMenuMonoBehaviour : ImageMonoBehaviour {

	// メニュー管理
	protected MenuManager		manager;

	/**
	 * 初期化
	 */
	public ImageMenuMonoBehaviour() {
		manager = null;
	}

	// メニュー管理の設定
	protected void setManager(MenuManager m) {
		manager = m;
	}
}
