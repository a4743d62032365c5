using UnityEngine;

/// <summary>
/// The sweet that clears the stage, drawn by a GameSweet sprite indexed by its food id.
/// </summary>
public class GameClearSweet : MonoBehaviour {

	// Prefab
	public GameObject preGameSweet = null;

	// Game Object
	private GameObject gGameSweet = null;

	// Use this for initialization
	void Awake () {
		// Sweet
		gGameSweet = Instantiate(preGameSweet) as GameObject;
		gGameSweet.transform.parent = transform;
		gGameSweet.transform.localPosition = new Vector3 (0, 0, 0);
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	// 初期化
	private void init(int food) {
		gGameSweet.SendMessage("setImage",food);
	}
}
