using UnityEngine;

/// <summary>
/// Digit image for the cook count; behaviour comes from ImageMonoBehaviour.
/// </summary>
public class GameCookCountNumber : ImageMonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
