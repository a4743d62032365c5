/*
 * A speech balloon whose own image is picked by character, with a child image picked by message id
 * and character together. The balloon stays hidden after init until setMessage shows it.
 */
using UnityEngine;

public class GameCharacterBalloon : ImageMonoBehaviour {

	public const int MESSAGE_START		= 0;
	public const int MESSAGE_SUCCESS	= 1;
	public const int MESSAGE_HISCORE	= 2;
	public const int MESSAGE_FAILURE	= 3;

	private GameObject gMessage;
	private int character;

	public GameCharacterBalloon() {
	}

	void Awake() {
		base.Awake();
		character	= 0;
		gMessage	= transform.Find("CharacterMessage").gameObject;
	}

	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	}

	private void init(int c) {
		character	= c;
		setImage(character);
		setEnabled(false);
	}

	private void setMessage(int id) {
		setEnabled(true);
		// There are three images per message, one per character: MESSAGE_FAILURE (3) for character
		// 2 gives 3 * 3 + 2 = 11.
		gMessage.SendMessage("setImage", id * 3 + character);
	}

	private void setEnabled(bool b) {
		GetComponent<Renderer>().enabled	= b;
		gMessage.GetComponent<Renderer>().enabled	= b;
	}
}
