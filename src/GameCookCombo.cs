using UnityEngine;

/// <summary>
/// Shows the cook combo, the turns in a row that cooked something, as up to two digit sprites,
/// ones digit first, with tens 0.2 to the left.
/// </summary>
public class GameCookCombo : MonoBehaviour {

	// 調理コンボの桁数
	const int ITEM_COOK_COMBO	= 2;

	Vector3[] POSITION_COOK_COMBO;

	// 調理コンボプレハブ
	public GameObject preCookCombo;
	private GameObject[] gCookCombo;

	private int wSuji;
	private int wKeta;

	// Use this for initialization
	void Awake () {

		POSITION_COOK_COMBO = new Vector3[] {
			new Vector3(0.0f, 0.0f, 0.0f),
			new Vector3(-0.2f, 0.0f, 0.0f)
		};

		gCookCombo = new GameObject[ITEM_COOK_COMBO];
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			gCookCombo[i] = Instantiate(preCookCombo) as GameObject;
			gCookCombo[i].transform.parent = transform;
			gCookCombo[i].transform.localPosition = POSITION_COOK_COMBO[i];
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
		setCookCombo(c);
		setEnabled(false);
	}

	// 数字
	void turnHalf (int c) {
		setCookCombo(c);
	}

	// 表示切り替え
	void setEnabled (bool b) {
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			gCookCombo[i].GetComponent<Renderer>().enabled = b;
		}
	}

	// 数字設定
	void setCookCombo (int c) {

		wSuji = c;
		wKeta = 0;

		// Counts stop at 99, so two digits always hold them; a leading zero is hidden.
		for (int i = 0; i < ITEM_COOK_COMBO; i++) {
			if (i > 0 && wSuji == 0) {
				gCookCombo[i].GetComponent<Renderer>().enabled = false;
			} else {
				wKeta = wSuji % 10;
				wSuji /= 10;
				gCookCombo[i].SendMessage("setImage", wKeta);
				gCookCombo[i].GetComponent<Renderer>().enabled = true;
			}
		}
	}

}
