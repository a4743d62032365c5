using UnityEngine;

/// <summary>
/// Digit image for the clear count; behaviour comes from ImageMonoBehaviour.
/// </summary>
public class GameClearCountNumber : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
