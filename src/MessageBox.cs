/*
 * Shows an error image chosen by init's argument, and swaps the button child between its normal
 * and mouse-over images.
 */
using UnityEngine;

public class MessageBox : MonoBehaviour {

	private GameObject	gMessageError;
	private GameObject	gMessageButton;

	private const int MESSAGE_BUTTON_NORMAL	= 0;
	private const int MESSAGE_BUTTON_OVER		= 1;

	/// <summary>
	/// Never assigned, so it stays 0, the same value as MESSAGE_BUTTON_NORMAL; init and
	/// setMouseRemove use it for the button's normal image.
	/// </summary>
	private int		normal;

	void Awake() {
		gMessageError	= transform.Find("MessageError").gameObject;
		gMessageButton	= transform.Find("MessageBoxButton").gameObject;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	private void init(int message) {
		gMessageError.SendMessage("setImage", message);
		gMessageButton.SendMessage("setImage", normal);
	}

	private void setMouseOver() {
		gMessageButton.SendMessage("setImage", MESSAGE_BUTTON_OVER);
	}

	private void setMouseRemove() {
		gMessageButton.SendMessage("setImage", normal);
	}
}
