using UnityEngine;

public class MenuMainTitle : ImageMonoBehaviour
{		
	public MenuMainTitle(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
