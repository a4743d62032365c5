using UnityEngine;

public class MenuHowtoTitle : ImageMonoBehaviour
{
	public MenuHowtoTitle(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
