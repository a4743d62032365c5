using UnityEngine;

/// <summary>
/// Shows the cook count, the dishes cooked in the current combo, as up to two digit sprites, ones
/// digit first, with tens 0.2 to the left.
/// </summary>
public class GameCookCount : MonoBehaviour {

	// 調理数の桁数
	const int ITEM_COOK_COUNT	= 2;

	Vector3[] POSITION_COOK_COUNT;

	// 調理数プレハブ
	public GameObject preCookCount;
	private GameObject[] gCookCount;

	private int wSuji;
	private int wKeta;

	// Use this for initialization
	void Awake () {

		POSITION_COOK_COUNT = new Vector3[] {
			new Vector3(0.0f, 0.0f, 0.0f),
			new Vector3(-0.2f, 0.0f, 0.0f)
		};

		gCookCount = new GameObject[ITEM_COOK_COUNT];
		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			gCookCount[i] = Instantiate(preCookCount) as GameObject;
			gCookCount[i].transform.parent = transform;
			gCookCount[i].transform.localPosition = POSITION_COOK_COUNT[i];
		}

	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	// 初期化
	void init (int c) {
		// A game starts with no combo, so the digits stay hidden until turnHalf shows one.
		setCookCount(c);
		setEnabled(false);
	}

	// 数字
	void turnHalf (int c) {
		setCookCount(c);
	}

	// 表示切り替え
	void setEnabled (bool b) {
		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			gCookCount[i].GetComponent<Renderer>().enabled = b;
		}
	}

	// 数字設定
	void setCookCount (int c) {

		wSuji = c;
		wKeta = 0;

		// Counts stop at 99, so two digits always hold them; a leading zero is hidden.
		for (int i = 0; i < ITEM_COOK_COUNT; i++) {
			if (i > 0 && wSuji == 0) {
				gCookCount[i].GetComponent<Renderer>().enabled = false;
			} else {
				wKeta = wSuji % 10;
				wSuji /= 10;
				gCookCount[i].SendMessage("setImage", wKeta);
				gCookCount[i].GetComponent<Renderer>().enabled = true;
			}
		}
	}

}
