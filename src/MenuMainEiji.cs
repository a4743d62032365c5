using UnityEngine;

public class MenuMainEiji : ImageMonoBehaviour
{		
	public MenuMainEiji(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
