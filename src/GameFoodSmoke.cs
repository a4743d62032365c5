using UnityEngine;

/// <summary>
/// Smoke sprite that can be shown or hidden.
/// </summary>
public class GameFoodSmoke : ImageMonoBehaviour
{
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
	
	void setEnabled(bool b) {
		GetComponent<Renderer>().enabled = b;
	}
}
