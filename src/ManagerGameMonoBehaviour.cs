/*
 * Plain MonoBehaviour base for scripts on the manager object; it holds the GameManager passed to
 * setManager for subclasses.
 */
using UnityEngine;

///////////////////////////////////
// ゲーム画面MonoBehaviour継承
// / Managerオブジェクトにアタッチ
///////////////////////////////////
public class ManagerGameMonoBehaviour : MonoBehaviour {

	// ゲーム管理
	protected GameManager		manager;

	// ゲーム管理の設定
	protected void setManager(GameManager m) {
		manager = m;
	}

}
