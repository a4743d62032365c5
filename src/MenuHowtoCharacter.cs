using UnityEngine;

public class MenuHowtoCharacter : ImageMonoBehaviour
{
	public MenuHowtoCharacter(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
