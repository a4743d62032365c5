using UnityEngine;

public class MenuHowtoData : ImageMonoBehaviour
{
	public MenuHowtoData(){}

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
