using UnityEngine;

/// <summary>
/// Clear panel that passes the clear food and clear count to its two children.
/// </summary>
public class GameClear : MonoBehaviour {

	private MainDataGame data;

	private GameObject gClearSweet;
	private GameObject gClearCount;

	// Use this for initialization
	void Awake () {

		data = null;

		// Both children must exist under these names, or Find returns null and Awake throws.
		gClearSweet = transform.Find("ClearSweet").gameObject;
		gClearCount = transform.Find("ClearCount").gameObject;

	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	// 初期化
	void init (MainDataGame d) {

		data = d;

		gClearSweet.SendMessage("init", data.clearsweet);
		gClearCount.SendMessage("init", data.clearcount);
	}

	// 数字
	void turnHalf () {
		// data is only set by init, so calling this first throws.
		gClearCount.SendMessage("turnHalf", data.clearcount);
	}
}
