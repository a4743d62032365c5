using UnityEngine;

// ＳｔａｇｅＳｗｅｅｔ
public class MenuStageSweet : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
