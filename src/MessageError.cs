using UnityEngine;

/// <summary>
/// Image switching comes entirely from ImageMonoBehaviour.
/// </summary>
public class MessageError : ImageMonoBehaviour {
	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}
}
