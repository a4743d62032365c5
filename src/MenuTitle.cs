using UnityEngine;

// ＭｅｎｕＴｉｔｌｅ
public class MenuTitle : ImageMenuMonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
