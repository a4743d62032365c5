using UnityEngine;

// ＳｔａｇｅＣｏｏｋＣｏｍｂｏ
public class MenuStageCookCombo : MonoBehaviour {

	/// <summary>
	/// Holds one instance of the combo prefab, created in Awake.
	/// </summary>
	public	GameObject	preComboData;
	private GameObject	gComboData;

	void Awake() {
		// Object 分割
		gComboData = Instantiate(preComboData) as GameObject;
		gComboData.transform.parent			= this.transform;
		gComboData.transform.localPosition	= Vector3.zero;
	}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	// Setter
	void setData(int c) {
		// Passes the count on unchanged; the instance does the digit layout.
		gComboData.SendMessage("setData", c);
	}
}
