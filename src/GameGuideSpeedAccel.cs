using UnityEngine;

/// <summary>
/// Image for the fast speed button.
/// </summary>
public class GameGuideSpeedAccel : ImageMonoBehaviour
{
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
}
