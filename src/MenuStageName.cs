using UnityEngine;

// ＳｔａｇｅＮａｍｅ
public class MenuStageName : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
