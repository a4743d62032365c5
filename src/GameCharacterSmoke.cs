using UnityEngine;

/// <summary>
/// Smoke image; its drawing comes entirely from ImageMonoBehaviour.
/// </summary>
public class GameCharacterSmoke : ImageMonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
