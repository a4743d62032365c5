using UnityEngine;

/// <summary>
/// Image for the normal speed button.
/// </summary>
public class GameGuideSpeedNormal : ImageMonoBehaviour
{
	// Use this for initialization
	void Start() {}
	// Update is called once per frame
	void Update() {}
}
