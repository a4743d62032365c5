using UnityEngine;

/// <summary>
/// Digit image for the cook combo; behaviour comes from ImageMonoBehaviour.
/// </summary>
public class GameCookComboNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
